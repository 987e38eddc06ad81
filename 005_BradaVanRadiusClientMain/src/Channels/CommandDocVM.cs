/*
 * Builds the command document by wiring the channel editor, site selection, patches, dashboard and
 * both dashboard controllers from the injected repositories and services. The channel editor's
 * show requests go to the channel dashboard controller, and each load of the channel repository
 * resets both the patches and the channel dashboard. Dispose removes the event subscriptions and
 * disposes the child view models it created.
 */
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.Channels.ChannelsEditor;
using BradaVan.Radius.Client.Main.Channels.Dashboard;
using BradaVan.Radius.Client.Main.Channels.Patches;
using BradaVan.Radius.Client.Main.ControlHeads;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Sites;
using System;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Sites;
using BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem;
using BradaVan.Radius.Client.Main.Channels.Dashboard.VchDashboardItem;
using BradaVan.Radius.Client.Main.Ptt;

namespace BradaVan.Radius.Client.Main.Channels;

public class CommandDocVM : DocVM
{
    public UserProfileVM UserProfile { get; }
    
    public CommandDocAppearance Appearance { get; }

    public ChannelsEditorVM ChannelsEditorVM { get; }
    public SiteSelectionVM ChannelsSiteSelectionVM { get; }

    public PatchesVM PatchesVM { get; }

    private readonly IChannelRepository _channelRepository;
    private readonly ChannelDashboardController _channelDashboardController;
    private readonly VchDashboardController _vchDashboardController;

    public DashboardDocVM DashboardDocVM { get; }


    public CommandDocVM(ISiteRepository siteRepository, IChannelRepository channelRepository, IAssetRepository assetRepository,
        ChannelsPreferences channelsPref, IUserIdProvider myUserIdProvider, CommandDocAppearance appearance,
        IMediaPttHandler mediaPttHandler, UserProfileVM userProfile, ControlHeadManager controlHeadManager,
        ISessionProvider sessionProvider, IDeviceRepository deviceRepository, PttController pttController)
    {
        Appearance = appearance;
        // The site selection is created first because the channel editor takes it as a constructor
        // argument.
        ChannelsSiteSelectionVM = new SiteSelectionVM("Channels", siteRepository, appearance.SiteSelectionAppearance, sessionProvider);
        ChannelsEditorVM = new ChannelsEditorVM(channelRepository, assetRepository, channelsPref, myUserIdProvider, ChannelsSiteSelectionVM, userProfile, sessionProvider); 
        ChannelsEditorVM.ShowRequested += ChannelsEditorVM_ShowRequested;

        // DashboardDocVM must exist before both dashboard controllers, which receive it.
        DashboardDocVM = new DashboardDocVM(appearance.DashboardAppearance, userProfile);
        _vchDashboardController = new VchDashboardController(controlHeadManager, DashboardDocVM, deviceRepository,
            mediaPttHandler);

        PatchesVM = new PatchesVM(siteRepository, channelRepository, assetRepository, appearance.PatchesAppearance,
            mediaPttHandler, userProfile, sessionProvider, controlHeadManager);

        _channelRepository = channelRepository;
        _channelDashboardController = new ChannelDashboardController(channelRepository, sessionProvider, channelsPref, mediaPttHandler, userProfile,
            DashboardDocVM, pttController);
        // Subscribed only after the controllers exist, because the handler resets them.
        _channelRepository.Loaded += ChannelRepository_Loaded;

        UserProfile = userProfile;

        Title = "Command";
        // Resets once at construction so the patches and dashboard reflect what the repository
        // already holds before any Loaded event.
        Reset();
    }

    public override void Dispose()
    {
        _vchDashboardController.Dispose();

        // Detaches both subscriptions made in the constructor before disposing the children that
        // raise them.
        _channelRepository.Loaded -= ChannelRepository_Loaded;
        ChannelsEditorVM.ShowRequested -= ChannelsEditorVM_ShowRequested;
        ChannelsEditorVM.Dispose();
        ChannelsSiteSelectionVM.Dispose();
        PatchesVM.Dispose();

        base.Dispose();
    }

    private void Reset()
    {
        PatchesVM.Reset();
        _channelDashboardController.Reset();
    }

    private void ChannelRepository_Loaded(object? sender, EventArgs e)
    {
        Reset();
    }

    /// <summary>
    /// Passes the channel the editor asked to show on to the channel dashboard controller.
    /// </summary>
    private void ChannelsEditorVM_ShowRequested(object? sender, ChannelVM channelVm)
    {
        _channelDashboardController.ShowRequested(channelVm);
    }
}
