/*
 * Edits the single device chosen in the device list. SetSelected fetches the device from the
 * repository and spreads its data across a DeviceVM, the credentials editor, the chosen profile, a
 * text dump of the configuration items and the tabbed CfgItemsVM. Edits in any of these set
 * Modified. Apply gathers them back into a device object, waits for the control head to close and
 * sends the update to the repository. A _selfSet flag tells loading apart from a user's choice:
 * picking a profile by hand replaces the configuration with that profile's defaults, while loading
 * does not. Repository updates to the shown device reload it through Reset.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Devices.Profiles;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Main.ControlHeads;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Users.UserEditor.Credentials;

namespace BradaVan.Radius.Client.Main.Devices.Editor
{
    public class DeviceEditorVM : DetailEditorVM
    {
        private readonly IDeviceRepository _deviceRepository;
        private readonly ControlHeadManager _controlHeadManager;

        private DeviceVM _selectedDevice;

        /// <summary>
        /// Display texts for the priority choice. A position in this list is the value
        /// SelectedPriority works with, and "No Priority" sits at index 9.
        /// </summary>
        public List<string> PriorityNames { get; } = new List<string>(new string[] { "1 - Highest Priority", "2", "3", "4", "5", "6", "7", "8", "9 - Lowest Priority", "No Priority" });
        private string _deviceProfileItemsString;
        private DeviceProfileVM _selectedDeviceProfile;
        private bool _isCredentialsVisible;
        
        public DeviceEditorVM(IDeviceRepository deviceRepository, IChannelRepository channelRepository, ControlHeadManager controlHeadManager, ISessionProvider sessionProvider)
        {
            _deviceRepository = deviceRepository;
            _controlHeadManager = controlHeadManager;

            _deviceRepository.ItemUpdated += _deviceRepository_ItemUpdated;

            // The profiles stay null until the repository's first load; the choices are then empty.
            SupportedDeviceProfileChoices = new ObservableCollection<DeviceProfileVM>(_deviceRepository.DeviceProfiles ?? new DeviceProfileVM[0]);
            
            ShowCredentialsCommand = new RelayCommand(ShowCredentials);
            CredentialsVM = new CredentialsVM();
            CredentialsVM.Modified += delegate { Modified = true; };
            CfgItemsVM = new CfgItemsVM(channelRepository, sessionProvider);
            CfgItemsVM.Modified += delegate { Modified = true; };
        }

        private void _deviceRepository_ItemUpdated(object sender, DeviceUpdatedEventArgs e)
        {
            // Only an update to the device being edited triggers a reload, and the reload
            // overwrites any unsaved edits in the editor.
            if (_selectedDevice?.Id == e.Item.Id)
            {
                Reset();
            }
        }
        
        private void ShowCredentials(object c)
        {
            IsCredentialsVisible = true;
        }

        /// <summary>
        /// Reloads through SetSelected with the same id, so the editor is rebuilt from the
        /// repository's current copy. With nothing selected, only the modified flag is cleared.
        /// </summary>
        protected override void Reset()
        {
            Modified = false;
            if (_selectedDevice == null)
            {
                return;
            }
            SetSelected(_selectedDevice.Id);
        }
        
        protected override async void Apply()
        {
            
            // A failed password check stops the save before anything is built or sent.
            if (!CredentialsVM.ValidatePassword())
            {
                return;
            }

            var device = _selectedDevice.GetDtoClone();
            // Without a selected profile the device is saved with kind 0.
            device.DeviceKind = SelectedDeviceProfile?.ProfileId ?? 0;
            device.LogonId = CredentialsVM.LogonId;
            device.Password = CredentialsVM.Password;
            // Pages run their BeforeSave first, then the device's item list is replaced wholesale
            // by Cis.All.
            CfgItemsVM.BeforeSave();
            device.CfgItem.Clear();
            foreach (var item in CfgItemsVM.Cis.All)
            {
                device.CfgItem.Add(item);
            }
            // Awaited, so the update is sent only after closing the control head has finished.
            await _controlHeadManager.CloseControlHead(_selectedDevice.Id, true);
            var error = await _deviceRepository.Update(device);
            // A non-empty string from the repository is an error. The message is shown and
            // Modified stays set, so the edits remain and can be applied again.
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(error);
                return;
            }
            // Rebuilds the text dump from the items just sent, so it matches the saved state.
            PopulateDeviceProfileItemsString(device.CfgItem);
            Modified = false;
            
        } 

        private void ParseCfgItemsFromText(Device device)
        {
            var split = DeviceProfileItemsString.Split(new[] { '\n','\r' }, System.StringSplitOptions.RemoveEmptyEntries);
            device.CfgItem.Clear();
            foreach (var row in split)
            {
                var ci = new CfgItem
                {
                    Ciid = System.Convert.ToInt32("0x" + row.Substring(0, 8), 16),
                    Value = row.Length > 9 ? row.Substring(9).Trim() : "",
                };
                device.CfgItem.Add(ci);
            }
        }
        /// <summary>
        /// Set while SetSelected assigns the profile, so the SelectedDeviceProfile setter does not
        /// load profile defaults over the device's own items.
        /// </summary>
        private bool _selfSet;
        public void SetSelected(DeviceId id)
        {
            var device = _deviceRepository.GetById(id);
            // Detaches the handler from the previous view model, which would otherwise keep
            // marking this editor modified.
            if (SelectedDevice != null)
            {
                SelectedDevice.PropertyChanged -= SelectedDevice_PropertyChanged;
            }
            // A device the repository does not return clears the editor.
            if (device == null)
            {
                SelectedDevice = null;
            }
            else
            {
                SelectedDevice = new DeviceVM(device.GetDtoClone());
                SelectedDevice.PropertyChanged += SelectedDevice_PropertyChanged;
                CredentialsVM.LogonId = _selectedDevice.Dto.LogonId;
                CredentialsVM.Password = _selectedDevice.Dto.Password;
                // Both password fields start out equal to the stored password.
                CredentialsVM.PasswordRetyped= _selectedDevice.Dto.Password;
                _selfSet = true;
                // The lookup gives null when profiles are not loaded yet or none matches the
                // device kind; PopulateDeviceProfileItemsString then clears the text.
                SelectedDeviceProfile = _deviceRepository.DeviceProfiles?.FirstOrDefault(x=>  x.ProfileId == _selectedDevice.Dto.DeviceKind);
                PopulateDeviceProfileItemsString(_selectedDevice.Dto.CfgItem);
                CfgItemsVM.Reset(_selectedDevice.Dto.CfgItem);
                // SelectedPriority is derived from SelectedDevice.Priority and has no field of its
                // own, so its change is raised by hand for the new device.
                OnPropertyChanged(nameof(SelectedPriority));
                _selfSet = false;
            }
            // Set last, because the assignments above mark the editor modified through setters and
            // handlers.
            Modified = false;
        }

        public DeviceVM SelectedDevice
        {
            get => _selectedDevice;
            private set
            {
                _selectedDevice = value;
                OnPropertyChanged(nameof(SelectedDevice));
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public int SelectedPriority
        {
            // Maps the stored priority to a list index. Stored 0 means no priority and shows index
            // 9; stored 1 to 9 show indices 0 to 8. Example: stored 3 shows index 2, the "3"
            // entry. The setter reverses this, so index 9 stores 0 and index 2 stores 3.
            get => (SelectedDevice?.Priority ?? 0) == 0 ? 9 : SelectedDevice.Priority - 1;
            set
            {
                if (SelectedDevice != null)
                {
                    SelectedDevice.Priority = value == 9 ? 0 : value + 1;
                }
                OnPropertyChanged(nameof(SelectedPriority));
            }
        }
        /// <summary>
        /// Any property change on the shown device counts as an edit.
        /// </summary>
        private void SelectedDevice_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Modified = true;
        }
        
        public ObservableCollection<DeviceProfileVM> SupportedDeviceProfileChoices { get; }

        public string DeviceProfileItemsString
        {
            get => _deviceProfileItemsString;
            set
            {
                _deviceProfileItemsString = value;
                OnPropertyChanged(nameof(DeviceProfileItemsString));
                Modified = true;
            }
        }

        public DeviceProfileVM SelectedDeviceProfile
        {
            get => _selectedDeviceProfile;
            set
            {
                _selectedDeviceProfile = value;
                OnPropertyChanged(nameof(SelectedDeviceProfile));
                // While SetSelected is loading, the profile only mirrors the device's kind, so the
                // default-item load below is skipped.
                if (_selfSet) return;

                CfgItem[] cfgItems = null;
                // Fetches the chosen profile's default items on the GUI thread. When the
                // repository returns some, they replace both the text dump and the tab pages and
                // mark the editor modified; a null result leaves the current items in place.
                Application.Current.SynchronizeToGuiThread(async () =>
                {
                    cfgItems = await _deviceRepository.GetDefaultProfileItems(_selectedDeviceProfile.ProfileId);
                    if (cfgItems != null)
                    {
                        PopulateDeviceProfileItemsString(cfgItems ?? new CfgItem[0]);
                        CfgItemsVM.Reset(cfgItems ?? new CfgItem[0]);
                        Modified = true;
                    }
                });
            }
        }

        public bool IsCredentialsVisible
        {
            get => _isCredentialsVisible;
            set
            {
                _isCredentialsVisible = value;
                OnPropertyChanged(nameof(IsCredentialsVisible));
            }
        }

        private void PopulateDeviceProfileItemsString(IEnumerable<CfgItem> items)
        {
            // Without a selected profile the text is cleared; like every set of this property,
            // that also marks the editor modified.
            if (_selectedDeviceProfile == null)
            {
                DeviceProfileItemsString = "";
                return;
            }
            var sb = new StringBuilder();
            foreach (var x in items.OrderBy(x => x.Ciid))
            {
                // Writes one line per item, sorted by id, as 8 lowercase hex digits, a space and
                // the value. For example, id 26 with value 80 gives "0000001a 80".
                sb.Append(x.Ciid.ToString("x8")).Append(" ").Append(x.Value).Append(System.Environment.NewLine);
            }
            DeviceProfileItemsString = sb.ToString();
        }

        public RelayCommand ShowCredentialsCommand { get; }
        public CredentialsVM CredentialsVM { get; }
        public CfgItemsVM CfgItemsVM { get; }

        /// <summary>
        /// Hides the editor while no device is selected; the SelectedDevice setter raises the
        /// change.
        /// </summary>
        public bool IsVisible => SelectedDevice != null;
        public bool DebugItemsVisible => false;
    }
}
