/*
 * Wraps an AssetVM in the shared asset base view model and adds nothing of its own.
 */
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;

namespace BradaVan.Radius.Client.Main.Channels.Assets
{
    public class TopAssetVM : AssetBaseVM
    {
        public TopAssetVM(AssetVM assetVM)
            : base(assetVM)
        {
        }
    }
}
