/*
 * Wraps a PatchesVM as a standalone document titled "Patches", passing every constructor argument
 * straight through. Disposing the document disposes the wrapped view model before the base
 * document.
 */
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.ControlHeads;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Sites;

namespace BradaVan.Radius.Client.Main.Channels.Patches;

public class PatchesDocVM : DocVM
{
    public PatchesVM PatchesVM { get; }

    public PatchesDocVM(ISiteRepository siteRepository, IChannelRepository channelRepository, IAssetRepository assetRepository,
        PatchesAppearance patchesAppearance, IMediaPttHandler mediaPttHandler, UserProfileVM userProfile, ISessionProvider sessionProvider, ControlHeadManager controlHeadManager)
    {
        PatchesVM = new PatchesVM(siteRepository, channelRepository, assetRepository,
            patchesAppearance, mediaPttHandler, userProfile, sessionProvider, controlHeadManager);

        Title = "Patches";
    }

    public override void Dispose()
    {
        // The child is disposed first and the base last, the reverse of construction order.
        PatchesVM.Dispose();

        base.Dispose();
    }
}
