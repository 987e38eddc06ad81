/*
 * Holds every dependency a command document needs, so new CommandDocVM instances can be made on
 * demand without the caller supplying them. Each call to Create returns a new document, but every
 * document receives the same repository, service, preferences and appearance instances stored
 * here. Settings changed through Appearance are therefore shared by every document it creates.
 */
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.ControlHeads;
using BradaVan.Radius.Client.Main.Ptt;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Sites;

namespace BradaVan.Radius.Client.Main.Channels;

internal class CommandDocVMFactory
{
    private readonly ISiteRepository _siteRepository;
    private readonly IChannelRepository _channelRepository;
    private readonly IAssetRepository _assetRepository;
    private readonly IDeviceRepository _deviceRepository;

    private readonly PttController _pttController;
    private readonly ChannelsPreferences _channelsPreferences;
    private readonly IUserIdProvider _myUserIdProvider;
    private readonly IMediaPttHandler _mediaPttHandler;
    private readonly UserProfileVM _myUserProfileVM;
    private readonly ControlHeadManager _controlHeadManager;
    private readonly ISessionProvider _sessionProvider;

    /// <summary>
    /// Exposed so callers can reach the appearance that all created documents share.
    /// </summary>
    public CommandDocAppearance Appearance { get; }

    internal CommandDocVMFactory(ISiteRepository siteRepository, IChannelRepository channelRepository, IAssetRepository assetRepository, ChannelsPreferences channelsPreferences, IUserIdProvider myUserIdProvider, CommandDocAppearance appearance, IMediaPttHandler mediaPttHandler, UserProfileVM myUserProfileVM, ControlHeadManager controlHeadManager, ISessionProvider sessionProvider, IDeviceRepository deviceRepository, PttController pttController)
    {
        Appearance = appearance;
        _siteRepository = siteRepository;
        _channelRepository = channelRepository;
        _assetRepository = assetRepository;
        _channelsPreferences = channelsPreferences;
        _myUserIdProvider = myUserIdProvider;
        _mediaPttHandler = mediaPttHandler;
        _myUserProfileVM = myUserProfileVM;
        _controlHeadManager = controlHeadManager;
        _sessionProvider = sessionProvider;
        _deviceRepository = deviceRepository;
        _pttController = pttController;
    }

    /// <summary>
    /// Builds a fresh document on each call; nothing here tracks or disposes the documents it
    /// returns.
    /// </summary>
    internal CommandDocVM Create()
    {
        return new CommandDocVM(_siteRepository, _channelRepository, _assetRepository, _channelsPreferences,
            _myUserIdProvider, Appearance, _mediaPttHandler, _myUserProfileVM, _controlHeadManager, _sessionProvider, _deviceRepository, _pttController);
    }
}
