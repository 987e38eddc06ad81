/*
 * Builds the client's shared services for one uplink session and runs the main window until the
 * user shuts down or logs off. The constructor wires audio, PTT triggers, the channels API proxy,
 * the repositories and the media controller into one object graph. It then hands the same
 * instances to the control head manager and the document factories. Run lets the user pick a
 * profile, applies license limits, opens the Gui and waits on a TaskCompletionSource that the
 * Gui's Shutdown or LogOff event completes. Session events keep the profile view model current and
 * close control heads, and IsRefusedByNetId filters incoming RTP by net id.
 */
using BradaVan.Common.Audio;
using BradaVan.Common.Audio.Player;
using BradaVan.Common.Audio.Recorder;
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Main.Channels;
using BradaVan.Radius.Client.Main.Channels.FootPedal;
using BradaVan.Radius.Client.Main.Users;
using BradaVan.Radius.Client.Common.Uplink;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Admin;
using BradaVan.Radius.Client.Common.Sites;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.ZoneSites;
using BradaVan.Radius.Client.Main.ControlHeads;
using BradaVan.Radius.Client.Main.Configuration;
using BradaVan.Radius.Client.Main.Devices;
using BradaVan.Radius.Client.Main.Ptt;
using BradaVan.Radius.Client.Main.Users.UserProfileSelector;
using BradaVan.Radius.Client.Main.ZoneSites;
using BradaVan.Common.Ssi;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Users.Profiles;

namespace BradaVan.Radius.Client.Main.GuiFramework
{
	internal class GuiController : ISsiObject, IDisposable, IRtpFilter
	{
		private static readonly LogSource Ls = LogSource.CreateDefault();

		private readonly UplinkController _uplinkController;
		private readonly ChannelsPreferences _prefs;
		private readonly ChannelsApiProxy _channelsApiProxy;
		private readonly AdminService _adminService;
		private readonly AssetRepository _assetRepository;
		private readonly ChannelRepository _channelRepository;
		private readonly DeviceRepository _deviceRepository;
		private readonly ZoneSiteRepository _zoneSiteRepository;
		private readonly UserRepository _userRepository;
		private readonly SiteRepository _siteRepository;

		private readonly MediaController _mediaController;
		private readonly IChannelMixingLevelProvider _channelMixingLevelStore;

		private readonly ControlHeadManager _controlHeadManager;
		private readonly NAudioPlayer _audioPlayer;
		private readonly NAudioRecorder _audioRecorder;
		/// <summary>
		/// Combines the foot pedal and, once Run has started, the Gui's Ctrl+Space trigger, so both
		/// key the same PTT handlers.
		/// </summary>
		private readonly PttTriggerSource _selectedChannelPttTrigger;
		private readonly FootPedalPttTrigger _footPedalPttTrigger;
		private readonly UserProfileVM _myUserProfileVM;

		/// <summary>
		/// The same object as _uplinkController.Session, kept under a shorter name.
		/// </summary>
		private readonly ISessionProvider _session;
		
		private readonly CommandDocVMFactory _commandDocFactory;
		private readonly UsersDocVMFactory _userDocFactory;
		private readonly DeviceDocVMFactory _deviceDocFactory;
		private readonly ZoneSitesDocVMFactory _zoneSiteDocFactory;
		private readonly UserProfilesDocVMFactory _userProfileDocFactory;

		private readonly PttController _pttController;
		
		public string DisplayName => "GUI";

		public void FillSsiNode(ISsiNode node)
		{
		}

		public Guid SsiObjectId { get; } = Guid.NewGuid();

		internal GuiController(UplinkController uplinkController, RadiusClientConfig config)
		{
			this._prefs = new ChannelsPreferences();
			// The config's top-most flag is copied into the preferences, which the PTT controller,
			// the control head manager and the command document factory all receive.
			this._prefs.Preferences.ShowControlHeadWindowsTopMost = config.ShowControlHeadsTopMost;
			
			this._uplinkController = uplinkController;
			// Subscribed here, so a connect that happens after construction already updates the
			// profile view model and closes control heads.
			this._uplinkController.Session.Connected += Session_Connected;
			this._uplinkController.Session.Connecting += Session_Connecting;

			this._footPedalPttTrigger = new FootPedalPttTrigger(config.FootPedalPttTrigger);

			this._selectedChannelPttTrigger = new PttTriggerSource();
			this._selectedChannelPttTrigger.AddTrigger(_footPedalPttTrigger);

			this._audioPlayer = new NAudioPlayer();
			this._audioRecorder = new NAudioRecorder();

			// The player takes 20 ms frames with a buffer length read from config in milliseconds,
			// and the recorder uses the 5 ms variant of the same 16 kHz 16-bit format.
			this._audioPlayer.Initialize(ContentFormat.RadiusPcm16Khz16Bit20Ms, TimeSpan.FromMilliseconds(config.PlaybackBufferSizeMs));
			this._audioRecorder.Initialize(ContentFormat.RadiusPcm16Khz16Bit5Ms);

			this._session = uplinkController.Session;

			this._pttController = new PttController(this._prefs);

			this._adminService = new AdminService(_session);
			// The proxy needs the session's router. The asset repository is built on it, and the
			// channel and site repositories take the asset repository, so these lines must stay in
			// this order.
			this._channelsApiProxy = new ChannelsApiProxy(_session.Router, _session);
			this._assetRepository = new AssetRepository(_channelsApiProxy);
			this._channelRepository = new ChannelRepository(_session, _channelsApiProxy, _assetRepository);
			_channelMixingLevelStore = new ChannelMixingLevelStore(_channelRepository);
			this._siteRepository = new SiteRepository(_channelsApiProxy, _assetRepository);

			// This controller is passed in as the media controller's IRtpFilter, together with the
			// mixing level store built from the channel repository.
			this._mediaController = new MediaController(
				_session, 
				_audioPlayer, 
				_audioRecorder, 
				config.AudioCodec, 
				_channelMixingLevelStore,
				this,
				config.TlsEnabled);

			// Ctrl+Space and the foot pedal key the channel or control head selected for PTT.
			_selectedChannelPttTrigger.PttPushed += (_, _) => _mediaController.PttDown(_pttController.SelectedItem.MediaNetId);
			_selectedChannelPttTrigger.PttReleased += (_, _) => _mediaController.PttUp(_pttController.SelectedItem.MediaNetId);
			
			this._deviceRepository = new DeviceRepository(_session);
			this._zoneSiteRepository = new ZoneSiteRepository(_session);
			this._userRepository = new UserRepository(_session);

			// Only updates to the session's active profile are pushed. A clone of the item's DTO
			// goes through ApplyLicence, so license limits survive server-side edits. The handler
			// reads _myUserProfileVM when an update arrives, not when it is subscribed, so it uses
			// the instance created below.
			_userRepository.UserProfiles.ItemUpdated += (s, e) =>
			{
				if (e.Item.Id.InternalId == _session.SessionInfo.ActiveUserProfile.UserProfileId)
				{
					this._myUserProfileVM.Update(ApplyLicence(e.Item.GetDtoClone(), _session.SessionInfo.LicenseInfo));	
				}
			};

			this._myUserProfileVM = new UserProfileVM();
			// The control head manager shares the mixing level store, media controller,
			// preferences, session and PTT controller with the command document factory below.
			this._controlHeadManager = new ControlHeadManager(_deviceRepository, _channelMixingLevelStore, _mediaController, this._prefs, _session, _pttController);
			this._commandDocFactory = new CommandDocVMFactory(_siteRepository,_channelRepository, _assetRepository, _prefs, _session, _prefs.Preferences.Profile.CommandDocAppearance, _mediaController, _myUserProfileVM, _controlHeadManager, _session, _deviceRepository, _pttController);
			this._userDocFactory = new UsersDocVMFactory(_userRepository);
			this._deviceDocFactory = new DeviceDocVMFactory(_deviceRepository, _channelRepository, _controlHeadManager, _session);
			this._zoneSiteDocFactory = new ZoneSitesDocVMFactory(_zoneSiteRepository, _session);
			this._userProfileDocFactory = new UserProfilesDocVMFactory(_userRepository, _channelRepository, _session);
		}

		private void Session_Connecting(object sender, EventArgs e)
		{
			// On every connect attempt, open control heads are closed on the GUI thread without
			// being deregistered.
			Application.Current.SynchronizeToGuiThread(async () => { await _controlHeadManager.CloseAllControlHeadsDontDeregister(); });
		}

		private void Session_Connected(object sender, EventArgs e)
		{
			// Without an active profile, a message box is shown and the view model keeps whatever
			// values it had before.
			if (_session.SessionInfo.ActiveUserProfile == null)
			{
				System.Windows.MessageBox.Show("Error: no active user profile. Please update your server first.");
				return;
			}

			Application.Current.SynchronizeToGuiThread(() =>
			{
				_myUserProfileVM.Update(ApplyLicence(_session.SessionInfo.ActiveUserProfile, _session.SessionInfo.LicenseInfo));
			});
		}


        /// <summary>
        /// Reached only through LogOffRequested. It closes control heads on the GUI thread and
        /// clears the manager's LoadAppearance flag.
        /// </summary>
        private void Session_LoggedOff()
        {
			Application.Current.SynchronizeToGuiThread(async () =>
			{
                await _controlHeadManager.CloseAllControlHeadsDontDeregister();
            });
			_controlHeadManager.LoadAppearance = false;
        }
        
		/// <summary>
		/// Consumers are disposed before what they use: the repositories go before the asset
		/// repository and the proxy, and the media controller goes before the recorder and player
		/// it was given.
		/// </summary>
		public void Dispose()
		{
			this._prefs.Dispose();
			this._userRepository.Dispose();
			this._deviceRepository.Dispose();
			this._siteRepository.Dispose();
			this._channelRepository.Dispose();
			this._assetRepository.Dispose();
			this._channelsApiProxy.Dispose();
			this._adminService.Dispose();
			this._mediaController.Dispose();
			this._audioRecorder.Dispose();
			this._audioPlayer.Dispose();
			this._selectedChannelPttTrigger.Dispose();
			this._footPedalPttTrigger.Dispose();
			
			// The session is passed in from outside, so unsubscribing stops it from calling into
			// this controller after disposal.
			_uplinkController.Session.Connected -= Session_Connected;
			_uplinkController.Session.Connecting -= Session_Connecting;
		}

		/// <summary>
		/// Created anew on each Run. The Gui's Shutdown event completes it with true and LogOff
		/// completes it with false.
		/// </summary>
		private TaskCompletionSource<bool> _tcs;

		public async Task<bool> Run()
		{
			// The choices are ordered by name through StringWithTrailingNumberComparer. With one
			// choice or none, no selection dialog is shown.
			var userProfileChoices = _uplinkController.Session.SessionInfo.UserProfileChoice.OrderBy(x => x.Name, new StringWithTrailingNumberComparer()).ToArray();
		    if (userProfileChoices.Length > 1)
		    {
                var newProfileId = UserProfileSelectorWindow.GetUserProfileSelection(userProfileChoices);
		        // The server is asked to switch only when a different profile was chosen, so
		        // choosing the current one, or cancelling (id 0), costs no round trip.
		        if (newProfileId.InternalId != 0 && newProfileId != _myUserProfileVM.Id)
		        {
		            await _uplinkController.Session.SwitchProfile(newProfileId);
		            _myUserProfileVM.Update(ApplyLicence(_session.SessionInfo.ActiveUserProfile, _session.SessionInfo.LicenseInfo));
                }
		    }
			
			_controlHeadManager.LoadWindowAppearances();

			// Every update of the profile goes through ApplyLicence, so a reconnect or a profile
			// change keeps the rights cleared.
			if (string.IsNullOrEmpty(_session.SessionInfo.LicenseInfo))
			{
				System.Windows.MessageBox.Show(
					"The system you connected to has no valid license installed!",
					"Error",
					MessageBoxButton.OK,
					MessageBoxImage.Error);

				_myUserProfileVM.Update(ApplyLicence(_session.SessionInfo.ActiveUserProfile, _session.SessionInfo.LicenseInfo));
			}
			
			
			// A fresh source per Run means each log on waits only on the events of its own Gui.
			this._tcs = new TaskCompletionSource<bool>();

			var gui = new Gui(
				_session, 
				_myUserProfileVM, 
				_userDocFactory, 
				_deviceDocFactory, 
				_zoneSiteDocFactory,
				_commandDocFactory, 
				_userProfileDocFactory,
				_prefs.Preferences.Profile,
				_adminService,
				_siteRepository);

			gui.Shutdown += (_, _) =>
			{
				_tcs.SetResult(true);
			};

			gui.LogOff += (_, _) =>
			{
				_tcs.SetResult(false);
			};
			// LogOff has two handlers: the lambda above ends Run with false, and this one closes
			// the control heads.
			gui.LogOff += LogOffRequested;

			// From here on, Ctrl+Space in the Gui and the foot pedal both key the channel selected
			// in the PTT controller.
			_selectedChannelPttTrigger.AddTrigger(gui.GlobalCtrlSpaceTrigger);

			// If the command document cannot be built, the exception is logged and the Gui still
			// runs without that tab.
			try
			{
				var channelDoc = this._commandDocFactory.Create();
                gui.AddTab(channelDoc);
			}
			catch (Exception e)
			{
				Ls.WriteException(e);
			}
			

			// Waits until Shutdown or LogOff fires, then disposes the Gui before returning the
			// result to the caller.
			var shouldContinue = await this._tcs.Task;

			gui.Dispose();

			return shouldContinue;
		}

		
		private void LogOffRequested(object sender, EventArgs e)
		{
			Session_LoggedOff();
		}

		/// <summary>
		/// A non-empty license returns the profile itself. Otherwise a clone is returned with every
		/// bool access right cleared except CanPerformAppimgUpdates, which keeps its value. For
		/// example, with CanConfigureUsers and CanPerformAppimgUpdates both true and an empty
		/// license, the clone has CanConfigureUsers false and CanPerformAppimgUpdates true. That
		/// keeps MainVM's software update and server settings commands usable.
		/// </summary>
		internal static UserProfile ApplyLicence(UserProfile profile, string licenseInfo)
		{
			if (!string.IsNullOrEmpty(licenseInfo))
				return profile;
			var profileWithoutAppimgUpdates = profile.Clone();
			var canPerformAppimgUpdateSetting = profileWithoutAppimgUpdates.AccessRights.CanPerformAppimgUpdates;
			SetAllBoolsFalse(profileWithoutAppimgUpdates.AccessRights);
			profileWithoutAppimgUpdates.AccessRights.CanPerformAppimgUpdates = canPerformAppimgUpdateSetting;
			return profileWithoutAppimgUpdates;
		}

		/// <summary>
		/// Sets every public property whose type is exactly bool to false. bool? properties are
		/// left untouched, and each matching property must have a setter for SetValue to succeed.
		/// </summary>
		private static void SetAllBoolsFalse(object obj)
		{
			foreach (var boolProperty in obj.GetType().GetProperties().Where(x => x.PropertyType == typeof(bool)))
			{
				boolProperty.SetValue(obj, false);
			}
		}

		/// <summary>
		/// Returns true to refuse. No profile view model, or an unknown channel, means refused. A
		/// device net or a monitor channel is accepted. Otherwise the net is refused only when it
		/// belongs to this client's own site and is not assigned to the user.
		/// </summary>
		public bool IsRefusedByNetId(long netId)
		{
			if (_myUserProfileVM == null)
				return true;

			if (_deviceRepository.HasDeviceNet(netId))
				return false;

			var channelId = new ChannelId(netId);
			var channel = _channelRepository.GetById(channelId);

			if (channel == null)
			{
				return true;
			}

			if (channel.IsMonitorChannel)
				return false;

			// Example: a channel on site MyUsid that is missing from AssignedChannelIds is
			// refused, while an unassigned channel on any other site is accepted.
			return
				!_myUserProfileVM.AssignedChannelIds.Contains(channelId)
				&& channelId.SiteId == _session.SessionInfo.MyUsid;
		}
	}
}
