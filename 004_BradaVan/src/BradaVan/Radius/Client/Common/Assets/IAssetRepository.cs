/*
 * Asset repository keyed by UserId, adding name lookup, a drag-mode flag and per-asset monitoring
 * to the generic events, items, delete and rename.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Admin.Firmware;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Common.Assets
{
    public interface IAssetRepository : IGenericRepository<AssetUpdatedEventArgs, AssetVM, UserId>
    {
        string GetAssetName(UserId id);
        bool AssetDragModeEnabled { get; set; }
        void SetMonitoring(UserId id, bool enabled);
    }
}
