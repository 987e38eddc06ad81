/*
 * Base view model for one device's control head panel. ControlHeadManager creates the subclass
 * whose ControlHeadAttribute id matches through CreateByControlHeadId, then feeds it config items
 * through CfgItemUpdate until BeforeClose. Device state items set Connected and StateError, and
 * button presses go back to the device as push-button config items. Talker changes on this
 * device's net drive PttIsDown, IsReceiving and a flasher that sets Flashing. Volume, balance,
 * keypad visibility, pin state and window location live in a per-user, per-device
 * ControlHeadAppearance held in the preferences, so changes are kept there.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Media.Ptt;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Main.Channels;
using BradaVan.Radius.Client.Main.Ptt;
using BradaVan.Radius.Client.Main.Utils;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace BradaVan.Radius.Client.Main.ControlHeads
{
    public abstract class ControlHeadVM : ViewModelBase, IDisposable, IHasWindowDimensionsTracked, IPttControllableItem
    {
        private readonly IDeviceRepository _deviceRepository;
        private readonly IChannelMixingLevelProvider _channelMixingLevelStore;
        private readonly IMediaPttHandler _mediaPttHandler;
        private readonly IUserIdProvider _userIdProvider;
        /// <summary>
        /// Sets Flashing true and false through its two callbacks. TalkerChanged kicks it when the
        /// talker id drops to 0 while receiving, and setting PttIsDown or IsReceiving to true stops
        /// it.
        /// </summary>
        private readonly KickableFlasher _pttFlasher;
        private string _controlHeadId;
        private bool _connected;
        private string _stateError;
        private UserId _currentTalker;
        private bool _pttIsDown;
        private bool _flashing;
        private bool _isReceiving;
        private bool _isSelectedForPtt;
        public ControlHeadAppearance Appearance { get; }

        public event EventHandler<DeviceId> CloseRequested;
        public string Title => DeviceVm.Name;
        public DeviceId DeviceId { get; }
        public DeviceVM DeviceVm { get; }
        /// <summary>
        /// Resolved once from the subclass's own ControlHeadAttribute and cached; it is null if the
        /// subclass has none.
        /// </summary>
        public string ControlHeadId => _controlHeadId ??= GetType().GetCustomAttributes().OfType<ControlHeadAttribute>().FirstOrDefault()?.Id;
        public bool Connected { get => _connected; set { _connected = value; OnPropertyChanged(); } }
        public string StateError { get => _stateError; set { _stateError = value; OnPropertyChanged(); } }

        public ChannelId DeviceNetId { get; }
        private double _volumeLevel = 1.0;
        private double _leftToRightBalance = 1.0;
        /// <summary>
        /// Display scale; ScaleValue keeps it between 0.2 and 5.0.
        /// </summary>
        private double _scale = 1.0;
        private static readonly LogSource LS = LogSource.CreateDefault();

        protected ControlHeadVM(
            IDeviceRepository deviceRepository,
            IChannelMixingLevelProvider channelMixingLevelStore,
            DeviceId deviceId,
            IMediaPttHandler mediaPttHandler,
            ChannelsPreferences prefs,
            IUserIdProvider userIdProvider,
            PttController pttController)
        {
            _pttFlasher = new KickableFlasher(() => Flashing = true, () => Flashing = false, 250, 8);

            _mediaPttHandler = mediaPttHandler;
            _userIdProvider = userIdProvider;
            _mediaPttHandler.MediaNetUpdated += MediaPttHandler_MediaNetUpdated;
            _mediaPttHandler.TalkerChanged += _mediaPttHandler_TalkerChanged;

            _deviceRepository = deviceRepository;
            _channelMixingLevelStore = channelMixingLevelStore;
            // DeviceVm must be looked up before DeviceNetId, which is taken from its DTO.
            DeviceVm = _deviceRepository.GetById(deviceId);
            DeviceId = deviceId;
            DeviceNetId = new ChannelId(DeviceVm.Dto.DeviceNetId);
            PttSelectedCommand = new RelayCommand(_ =>
            {
                pttController.SelectForPtt(this);
            });
            PttDownCommand = new RelayCommand((_) =>
            {
                PttDown();
            });
            PttUpCommand = new RelayCommand((_) =>
            {
                PttUp();
            });
            ToggleMonitoringCommand = new RelayCommand((_) =>
            {
                MonitoringEnabled = !MonitoringEnabled;
            });
            ToggleKeyPadVisibleCommand = new RelayCommand((_) =>
            {
                KeyPadVisible = !KeyPadVisible;
            });
            ToggleWindowPinCommand = new RelayCommand((_) =>
            {
                WindowPinStatus = !WindowPinStatus;
            });
            Appearance = prefs.Preferences.Profile.CommandDocAppearance.ControlHeadWindowAppearance.GetControlHeadAppearance(userIdProvider.UserProfileId, deviceId);
            // If the saved PTT channel is this device's net, the head becomes the PTT target as
            // soon as it is created.
            if (prefs.Preferences.PttSelectedChannelId == DeviceNetId.InternalId)
            {
                pttController.SelectForPtt(this);
            }
            // With no saved appearance for this user and device, a default one is created and
            // added to the preferences list, so later changes made through the properties are kept
            // there. Only a device of kind 6 starts with the keypad shown.
            if (Appearance == null)
            {
                Appearance = new ControlHeadAppearance() { DeviceId = deviceId.InternalId, Location = new WindowLocation(), VolumeLevel = 1.0, LeftToRightBalance = 1.0, KeyPadVisibility = DeviceVm.Dto.DeviceKind == 6, UserProfileId = _userIdProvider.UserProfileId.InternalId, IsPinned = false };
                prefs.Preferences.Profile.CommandDocAppearance.ControlHeadWindowAppearance.ControlHeadAppearances.Add(Appearance);
                WindowPinStatus = false;
            }
            // These go through the setters, so the saved levels also reach the channel mixing
            // level for the net. They must come after Appearance is set, because the setters write
            // to it.
            VolumeLevel = Appearance.VolumeLevel;
            LeftToRightBalance = Appearance.LeftToRightBalance;
            // Expects the mouse event itself as parameter, with the clicked element's Tag holding
            // the button code as an integer. For example, Tag "12" sends button 12; anything else
            // is logged and ignored.
            ButtonMouseDownCommand = new RelayCommand((btn) =>
            {
                if (btn is MouseButtonEventArgs args)
                {
                    var src = args.Source as FrameworkElement;
                    if (src != null)
                    {
                        if (int.TryParse(src.Tag.ToString(), out var btnCode))
                        {
                            OnMouseDown(btnCode);
                        }
                        else
                        {
                            LS.WriteError("Invalid Tag for control head button code");
                        }
                    }
                    else
                    {
                        LS.WriteError("Internal error, event source is not framework element");
                    }
                }
                else
                {
                    LS.WriteError("Internal error, non-event signaled for MouseDown command");
                }
            });
            CloseButtonPressed = new RelayCommand((btn) =>
            {
                CloseRequested.Invoke(this, DeviceId);
            });
        }

        /// <summary>
        /// Only events for this device's net count. Example: while another user talks, IsReceiving
        /// is true. An event with user id 0 then kicks the flasher, because IsReceiving is checked
        /// before it is recomputed, and IsReceiving becomes false. When the new talker is the
        /// current user, PttIsDown turns true, which stops the flasher.
        /// </summary>
        private void _mediaPttHandler_TalkerChanged(object sender, MediaNetTalkerChangedEventArgs e)
        {
            if (e.NetId != DeviceNetId.InternalId)
            {
                return;
            }
            PttIsDown = e.UserId == _userIdProvider.UserId;
            if (IsReceiving)
            {
                if (e.UserId.InternalId == 0)
                {
                    _pttFlasher.Kick();
                }
            }
            _currentTalker = e.UserId;
            IsReceiving = e.UserId != _userIdProvider.UserId && e.UserId.InternalId != 0;

            LS.WriteDebug($"{e.NetId}-{e.UserDisplayName}");
        }

        public void Dispose()
        {
            _mediaPttHandler.MediaNetUpdated -= MediaPttHandler_MediaNetUpdated;
        }

        /// <summary>
        /// MonitoringEnabled has no backing field, so its change is announced here when the media
        /// handler reports an update to this device's net.
        /// </summary>
        private void MediaPttHandler_MediaNetUpdated(object sender, MediaMediaNetUpdatedEvt e)
        {
            if (e.UpdatedMediaNet.NetId == DeviceNetId.InternalId)
            {
                OnPropertyChanged(nameof(MonitoringEnabled));
            }
        }

        /// <summary>
        /// Subclasses can override this to handle a button locally instead of, or besides, sending
        /// it to the device.
        /// </summary>
        protected virtual void OnMouseDown(int buttonCode)
        {
            SendButton(buttonCode);
        }

        /// <summary>
        /// The config item id is PushButton offset by the button code, so code 3 sends PushButton +
        /// 3, with no value set.
        /// </summary>
        protected void SendButton(int buttonCode)
        {
            var cfgItem = new CfgItem()
            {
                Ciid = Ciid.PushButton + buttonCode
            };
            _deviceRepository.UpdateCfgItem(DeviceId, cfgItem);
        }

        /// <summary>
        /// Hook for subclasses; it is called for every incoming config item, after device state
        /// items have been applied.
        /// </summary>
        protected virtual void OnCfgItemUpdated(CfgItem cfgItem)
        {

        }

        protected virtual void OnBeforeClose()
        {

        }

        /// <summary>
        /// The manager calls this on the GUI thread, both for live updates and for the states
        /// returned when the head is registered.
        /// </summary>
        internal void CfgItemUpdate(CfgItem cfgItem)
        {
            if (Ciid.IsInstanceOf(cfgItem.Ciid, Ciid.DeviceState))
            {
                DeviceStateUpdated(cfgItem.Value);
            }
            OnCfgItemUpdated(cfgItem);
        }

        /// <summary>
        /// Example: "CONNECTED" or any text starting with it sets Connected. "ERROR:no link" clears
        /// Connected and sets StateError to "no link". Any other value clears both.
        /// </summary>
        private void DeviceStateUpdated(string state)
        {
            Connected = state.StartsWith("CONNECTED");
            StateError = state.StartsWith("ERROR:") ? state.Substring(6) : "";
        }

        /// <summary>
        /// The subclass hook runs first, while the device net is still joined, and then the net is
        /// left.
        /// </summary>
        internal void BeforeClose()
        {
            OnBeforeClose();
            _deviceRepository.LeaveDeviceNet(DeviceNetId.InternalId);
        }


        /// <summary>
        /// Example: a wheel notch with delta 120 adds 0.12 to the scale and -120 removes it, within
        /// the limits ScaleValue enforces.
        /// </summary>
        public void Zoom(int eDelta)
        {
            ScaleValue += eDelta / 1000.0;
        }

        /// <summary>
        /// Values above 5.0 or below 0.2 are clamped to those limits before being stored and
        /// announced.
        /// </summary>
        public double ScaleValue
        {
            get => _scale;
            set
            {
                var newScale = value;
                if (newScale > 5.0)
                {
                    newScale = 5.0;
                }
                if (newScale < 0.2)
                {
                    newScale = 0.2;
                }
                _scale = newScale;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each set is applied to the live mixing level for this device's net and saved in
        /// Appearance.
        /// </summary>
        public double VolumeLevel
        {
            get => _volumeLevel;
            set
            {
                _volumeLevel = value;
                _channelMixingLevelStore.GetChannelMixingLevel(DeviceNetId).VolumeLevel = value;
                Appearance.VolumeLevel = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Same pattern as VolumeLevel: the live mixing level and the saved appearance are both
        /// updated.
        /// </summary>
        public double LeftToRightBalance
        {
            get => _leftToRightBalance;
            set
            {
                _leftToRightBalance = value;
                _channelMixingLevelStore.GetChannelMixingLevel(DeviceNetId).LeftToRightBalance = value;
                Appearance.LeftToRightBalance = value;
                OnPropertyChanged();
            }
        }

        public ICommand ButtonMouseDownCommand { get; private set; }
        public ICommand CloseButtonPressed { get; private set; }

        /// <summary>
        /// Returns an instance of the first type in this assembly that derives from ControlHeadVM
        /// and carries a ControlHeadAttribute with this id, or null. The instance is created with
        /// the seven arguments in this order, so a matching subclass needs a constructor with
        /// exactly these parameter types, or Activator throws.
        /// </summary>
        public static ControlHeadVM CreateByControlHeadId(string controlHeadId,
            IDeviceRepository deviceRepository,
            IChannelMixingLevelProvider channelMixingLevelStore,
            DeviceId deviceId,
            IMediaPttHandler mediaPttHandler,
            ChannelsPreferences prefs,
            IUserIdProvider userIdProvider,
            PttController pttController)
        {
            var type = typeof(ControlHeadVM).Assembly.GetTypes()
                .Where(x => x.IsAssignableTo(typeof(ControlHeadVM)))
                .FirstOrDefault(x => x.GetCustomAttributes().OfType<ControlHeadAttribute>().Any(y => y.Id == controlHeadId));
            if (type == null)
            {
                return null;
            }
            return (ControlHeadVM)Activator.CreateInstance(type, deviceRepository, channelMixingLevelStore, deviceId, mediaPttHandler, prefs, userIdProvider, pttController);
        }

        /// <summary>
        /// Monitoring is switched on before keying, so after PttDown the device net is joined.
        /// </summary>
        private void PttDown()
        {
            LS.CatchAndLog(() =>
            {
                PttIsDown = true;
                if (!MonitoringEnabled)
                {
                    MonitoringEnabled = true;
                }
                _mediaPttHandler.PttDown(DeviceNetId.InternalId);
            });
        }

        private void PttUp()
        {
            LS.CatchAndLog(() =>
            {
                PttIsDown = false;
                _mediaPttHandler.PttUp(DeviceNetId.InternalId);
            });
        }

        public RelayCommand ToggleWindowPinCommand { get; }

        public RelayCommand ToggleKeyPadVisibleCommand { get; }

        public RelayCommand ToggleMonitoringCommand { get; }
        public RelayCommand PttDownCommand { get; }

        public RelayCommand PttUpCommand { get; }
        public RelayCommand PttSelectedCommand { get; }

        public bool KeyPadVisible
        {
            get => Appearance.KeyPadVisibility;
            set
            {
                Appearance.KeyPadVisibility = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Setting it to true stops the flasher; setting it to false leaves the flasher as it is.
        /// </summary>
        public bool PttIsDown
        {
            get => _pttIsDown;
            set
            {
                _pttIsDown = value;
                if (value)
                {
                    _pttFlasher.Stop();
                }
                OnPropertyChanged();
            }
        }

        public bool Flashing
        {
            get => _flashing;
            set
            {
                _flashing = value;
                OnPropertyChanged();
            }
        }

        public bool IsReceiving
        {
            get => _isReceiving;
            set
            {
                _isReceiving = value;
                if (value)
                {
                    _pttFlasher.Stop();
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Always false for a control head.
        /// </summary>
        public bool MyAssetIsReceiving => false;

        /// <summary>
        /// Membership is read from the media handler, while the setter only asks the repository to
        /// join or leave. The change notification comes later from MediaPttHandler_MediaNetUpdated.
        /// </summary>
        public bool MonitoringEnabled
        {
            get => _mediaPttHandler.IsMember(DeviceNetId.InternalId);
            set
            {
                if (value)
                {
                    _deviceRepository.JoinDeviceNet(DeviceNetId.InternalId);
                }
                else
                {
                    _deviceRepository.LeaveDeviceNet(DeviceNetId.InternalId);
                }
            }
        }


        /// <summary>
        /// Saved in Appearance; OpenPinnedWindows reopens heads that have this set.
        /// </summary>
        public bool WindowPinStatus
        {
            get => Appearance.IsPinned;
            set
            {
                Appearance.IsPinned = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This is the same object the window reads on start and writes on move and resize.
        /// </summary>
        public WindowLocation Location => Appearance.Location;
        public bool IsSelectedForPtt
        {
            get => _isSelectedForPtt;
            set { _isSelectedForPtt = value; OnPropertyChanged(); }
        }

        public long MediaNetId => DeviceNetId.InternalId;
    }
}
