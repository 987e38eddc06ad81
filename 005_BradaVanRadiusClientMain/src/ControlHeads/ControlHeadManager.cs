/*
 * Keeps at most one control head window per device open and opens or closes it on each request.
 * Opening builds a view model and a user control picked by control head id, shows them in a
 * ControlHeadWindow, registers the head with the device repository and replays the returned
 * states. Closing leaves the device net, may deregister, and drops both map entries. Configuration
 * updates from the repository are moved to the GUI thread and handed to the matching open view
 * model. Pinned heads are reopened from the saved appearance once LoadAppearance is true, which
 * the first call of LoadWindowAppearances sets.
 */
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Main.Channels;
using BradaVan.Radius.Client.Main.Ptt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace BradaVan.Radius.Client.Main.ControlHeads
{
    public class ControlHeadManager
    {
        private readonly IDeviceRepository _deviceRepository;
        private readonly IChannelMixingLevelProvider _channelMixingLevelStore;
        private readonly IMediaPttHandler _mediaPttHandler;
        /// <summary>
        /// This map decides whether a device's head counts as open, and OpenControlHead treats a
        /// present key as a request to close.
        /// </summary>
        private readonly Dictionary<DeviceId, ControlHeadVM> _controlHeadVms = new Dictionary<DeviceId, ControlHeadVM>();
        /// <summary>
        /// Windows are kept in their own map and CloseControlHead clears each map separately, so a
        /// device can briefly be in one map and not the other.
        /// </summary>
        private readonly Dictionary<DeviceId, Window> _controlHeadWindows = new Dictionary<DeviceId, Window>();
        /// <summary>
        /// Read once from the preferences in the constructor; OpenPinnedWindows looks up each
        /// device's saved entry for the current user profile in it.
        /// </summary>
        private ControlHeadWindowAppearance _appearance;
        private readonly ChannelsPreferences _prefs;
        private readonly IUserIdProvider _userIdProvider;
        private readonly PttController _pttController;

        /// <summary>
        /// While false, the next LoadWindowAppearances call opens nothing and only sets it to true.
        /// </summary>
        public bool LoadAppearance { get; set; } = false;

        public event EventHandler<ControlHeadManagerEventArgs> ControlHeadOpened;
        public event EventHandler<ControlHeadManagerEventArgs> ControlHeadClosed;

        public ControlHeadManager(
            IDeviceRepository deviceRepository,
            IChannelMixingLevelProvider channelMixingLevelStore,
            IMediaPttHandler mediaPttHandler,
            ChannelsPreferences prefs,
            IUserIdProvider userIdProvider,
            PttController pttController)
        {
            _deviceRepository = deviceRepository;
            _channelMixingLevelStore = channelMixingLevelStore;
            _mediaPttHandler = mediaPttHandler;

            _deviceRepository.CfgItemUpdated += _deviceRepository_CfgItemUpdated;
            _deviceRepository.Loaded += _deviceRepository_Loaded;

            _appearance = prefs.Preferences.Profile.CommandDocAppearance.ControlHeadWindowAppearance;
            _prefs = prefs;

            _userIdProvider = userIdProvider;
            _pttController = pttController;
        }

        /// <summary>
        /// Example: with LoadAppearance false, the first Loaded event from the repository only sets
        /// the flag, and the second one opens the pinned heads. The opening runs on the GUI thread
        /// after a 500 ms delay.
        /// </summary>
        public void LoadWindowAppearances()
        {
            if (LoadAppearance)
            {
                Application.Current.SynchronizeToGuiThread(async () =>
                {
                    await Task.Delay(500);
                    await OpenPinnedWindows();
                });
            }
            LoadAppearance = true;
        }

        private void _deviceRepository_Loaded(object sender, EventArgs e)
        {
            LoadWindowAppearances();
        }

        private async Task OpenPinnedWindows()
        {
            foreach (var d in _deviceRepository.Items)
            {
                // The head type comes from the device's ControlHeadId config item, or is an empty
                // string when the device has none.
                var name = d.Dto.CfgItem.FirstOrDefault(x => x.Ciid == Ciid.ControlHeadId)?.Value ?? "";
                var app = _appearance.GetControlHeadAppearance(_userIdProvider.UserProfileId, d.Id);
                if (app != null)
                {
                    if (app.IsPinned)
                    {
                        // Because OpenControlHead opens or closes, a device whose head is already
                        // open is closed and deregistered by this call.
                        await OpenControlHead(app.DeviceId, name);
                    }
                }
            }
        }

        private void _deviceRepository_CfgItemUpdated(object sender, CfgItemUpdatedEventArgs e)
        {
            // Runs on the GUI thread, where the view models are created and set as window
            // DataContext; updates for devices with no open head are dropped.
            Application.Current.SynchronizeToGuiThread(() =>
            {
                if (!_controlHeadVms.TryGetValue(e.DeviceId, out var vm))
                {
                    return;
                }
                vm.CfgItemUpdate(e.Item);
            });
        }

        /// <summary>
        /// The Closed event is raised before BeforeClose leaves the device net, so handlers still
        /// get the view model while it is open. Deregistration is awaited, and a non-null result is
        /// shown to the user as text. The view model entry is removed before the window is closed,
        /// so the nested close that the window's Closing handler starts finds no view model and
        /// does not deregister a second time.
        /// </summary>
        public async Task CloseControlHead(DeviceId deviceId, bool deregister)
        {
            if (_controlHeadVms.TryGetValue(deviceId, out var vm))
            {
                ControlHeadClosed?.Invoke(this, new ControlHeadManagerEventArgs(vm));
                vm.BeforeClose();
                if (deregister)
                {
                    var result = await _deviceRepository.DeregisterControlHead(deviceId);
                    if (result != null)
                    {

                        MessageBox.Show(result);
                    }
                }
                _controlHeadVms.Remove(deviceId);
            }
            if (_controlHeadWindows.TryGetValue(deviceId, out var window))
            {
                // The window may already be hidden by its own Closing handler, while it is closing;
                // such a window is only dropped from the map.
                if (window.IsVisible)
                {
                    window.Close();
                }
                _controlHeadWindows.Remove(deviceId);
            }
        }

        public async Task ToggleControlHead(AssetVM asset)
        {
            await OpenControlHead(asset.AssetDto.DeviceId, asset.AssetDto.ControlHead);
        }

        /// <summary>
        /// If the device already has an open head, that head is closed with deregistration.
        /// Otherwise the view model enters the map before the window is built, the window is shown,
        /// and only then is the head registered. Each returned state is replayed through
        /// CfgItemUpdate so the panel starts from the device's current state. When registration
        /// returns null, a message is shown and the window stays open without initial state.
        /// </summary>
        public async Task OpenControlHead(long devId, string controlHeadType)
        {
            var deviceId = new DeviceId(devId);
            if (_controlHeadVms.ContainsKey(deviceId))
            {
                await CloseControlHead(deviceId, true);
                return;
            }
            var chtype = controlHeadType;
            // Returns null when no view model type carries a matching ControlHeadAttribute id;
            // such a device gets no panel.
            var newVm = ControlHeadVM.CreateByControlHeadId(chtype, _deviceRepository, _channelMixingLevelStore, deviceId, _mediaPttHandler, _prefs, _userIdProvider, _pttController);
            if (newVm == null)
            {
                return;
            }
            _controlHeadVms.Add(deviceId, newVm);
            // The view model's close button reaches Session_Aborting through
            // Window_CloseRequested, so it closes with deregistration.
            newVm.CloseRequested += Window_CloseRequested;
            var uc = ControlHeadUserControl.CreateByControlHeadId(chtype);
            var dev = _deviceRepository.GetById(deviceId);
            var window = new ControlHeadWindow(this, dev)
            {
                Content = uc,
                DataContext = newVm,
                Topmost = _prefs.Preferences.ShowControlHeadWindowsTopMost
            };
            // Only a window that is not topmost is owned by the main window, which in WPF keeps it
            // above its owner and minimises it with the owner.
            if (!window.Topmost)
            {
                window.Owner = Application.Current.MainWindow;
            }
            window.Show();
            _controlHeadWindows.Add(deviceId, window);
            ControlHeadOpened?.Invoke(this, new ControlHeadManagerEventArgs(newVm));

            var states = await _deviceRepository.RegisterControlHead(deviceId);

            if (states == null)
            {
                MessageBox.Show("Error getting control head data.");
                return;
            }

            foreach (var item in states)
            {
                newVm.CfgItemUpdate(item);
            }
        }


        /// <summary>
        /// The keys are copied first because CloseControlHead removes entries, and changing a
        /// Dictionary while enumerating it throws. Heads are closed one after another without
        /// calling DeregisterControlHead.
        /// </summary>
        public async Task CloseAllControlHeadsDontDeregister()
        {
            foreach (var deviceId in _controlHeadVms.Keys.ToArray())
            {
                await CloseControlHead(deviceId, false);
            }
        }

        /// <summary>
        /// Moves a close with deregistration onto the GUI thread; the view model close button and
        /// the window's Closing handler both end here.
        /// </summary>
        public void Session_Aborting(DeviceId devId)
        {
            Application.Current.SynchronizeToGuiThread(async () =>
            {
                await CloseControlHead(devId, true);
            });
        }

        private void Window_CloseRequested(object sender, DeviceId e)
        {
            Session_Aborting(e);
        }



    }

}
