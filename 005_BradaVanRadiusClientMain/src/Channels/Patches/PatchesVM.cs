/*
 * Builds the patches screen: one site selection feeds both the asset picker and the cluster area.
 * The patch menu is created last, over the cluster area and picker, so its idle state can
 * configure them. When the selected site changes, Reset refreshes the picker's assets and then
 * resets the menu's current state.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker;
using BradaVan.Radius.Client.Main.Channels.Patches.Cluster;
using BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu;
using System;
using BradaVan.Radius.Client.Common.Sites;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Main.ControlHeads;
using BradaVan.Radius.Client.Main.Sites;

namespace BradaVan.Radius.Client.Main.Channels.Patches
{
    public class PatchesVM : ViewModelBase, IDisposable
    {
        public bool ShowBonus { get; } = true;

        public PatchesVM(
             ISiteRepository siteRepository,
             IChannelRepository channelRepository,
             IAssetRepository assetRepository,
             PatchesAppearance patchesAppearance,
             IMediaPttHandler mediaPttHandler,
             UserProfileVM userProfile,
             ISessionProvider sessionProvider,
             ControlHeadManager controlHeadManager)
        {
            UserProfile = userProfile;

            // Created first because the picker and the cluster area take it as a constructor
            // argument.
            PatchesSiteSelectionVM = new SiteSelectionVM(
                "Assets",
                siteRepository,
                patchesAppearance.SiteSelectionAppearance,
                sessionProvider);
            PatchesSiteSelectionVM.SelectedSiteChanged += PatchesSiteSelectionVM_SelectedSiteChanged;

            AssetPickerVM = new AssetPickerVM(assetRepository, PatchesSiteSelectionVM);

            ClusterAreaVM = new ClusterAreaVM(
                channelRepository,
                assetRepository,
                PatchesSiteSelectionVM,
                patchesAppearance.ClusterAreaAppearance,
                mediaPttHandler,
                userProfile,
                sessionProvider);

            // Must come after ClusterAreaVM and AssetPickerVM, since its constructor initialises
            // the idle state, which configures both.
            PatchMenuVM = new PatchMenuVM(
                channelRepository,
                ClusterAreaVM,
                AssetPickerVM,
                UserProfile,
                sessionProvider,
                controlHeadManager);
        }

        private void PatchesSiteSelectionVM_SelectedSiteChanged(object sender, SiteVM e)
        {
            Reset();
        }

        public void Reset()
        {
            AssetPickerVM.RefreshAssets();

            PatchMenuVM.HandleSiteChange();
        }

        public void Dispose()
        {
            PatchesSiteSelectionVM.Dispose();
        }

        public UserProfileVM UserProfile { get; }
        public ClusterAreaVM ClusterAreaVM { get; }
        public PatchMenuVM PatchMenuVM { get; }
        public AssetPickerVM AssetPickerVM { get; }
        public SiteSelectionVM PatchesSiteSelectionVM { get; }
    }
}
