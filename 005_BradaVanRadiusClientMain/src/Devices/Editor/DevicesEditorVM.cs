/*
 * Backs the device list screen. It shows the repository's devices in a sorted view, offers add,
 * delete and rename commands, and hands the first selected device to one shared DeviceEditorVM.
 * Whatever the change to SelectedItems, the detail editor is set to the first entry, or to
 * DeviceId 0 when the selection is empty. Add and delete go straight to the repository and show
 * its error strings; this class never edits the device list itself. Dispose detaches the handlers
 * subscribed in the constructor.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Main.ControlHeads;

namespace BradaVan.Radius.Client.Main.Devices.Editor
{
    public class DevicesEditorVM : ViewModelBase, IDisposable
    {
        private readonly IDeviceRepository _deviceRepository;
        
        /// <summary>
        /// Its changes drive the detail editor, and its count enables Delete (one or more rows) and
        /// Rename (exactly one row).
        /// </summary>
        public ObservableCollection<DeviceVM> SelectedItems { get; } = new ObservableCollection<DeviceVM>();
        public DevicesEditorVM(IDeviceRepository deviceRepository, IChannelRepository channelRepository, ControlHeadManager controlHeadManager, ISessionProvider sessionProvider)
        {
            _deviceRepository = deviceRepository;
            _deviceRepository.ItemUpdated += _deviceRepository_ItemUpdated;

            AddCommand = new GUIAction(Add, "Add Device", "/Resources/add_device.png");
            // Delete can also be triggered with Ctrl+Delete.
            DeleteCommand = new GUIAction(Delete, x=> SelectedItems.Count>0, s => true,  "Delete", "/Resources/delete.png", "CTRL+DEL", System.Windows.Input.Key.Delete, System.Windows.Input.ModifierKeys.Control);
            RenameCommand = new GUIAction(Rename, x => SelectedItems.Count == 1, "Rename", "/Resources/rename.png");

            // Rows come straight from the repository's collection and are ordered by
            // PhysicalIdDeviceComparer, with live sorting switched on.
            Devices = new ListCollectionView(deviceRepository.Items) { CustomSort = new PhysicalIdDeviceComparer(), IsLiveSorting = true };

            DeviceEditorVM = new DeviceEditorVM(deviceRepository, channelRepository, controlHeadManager, sessionProvider);
            SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
        }

        public void Dispose()
        {
            _deviceRepository.ItemUpdated -= _deviceRepository_ItemUpdated;
            SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
        }

        private void _deviceRepository_ItemUpdated(object sender, DeviceUpdatedEventArgs e)
        {

        }
        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every action type takes the same path. The editor always shows SelectedItems[0], so
            // with several rows selected only the first is edited.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    if (SelectedItems.Count > 0)
                    {
                        DeviceEditorVM.SetSelected(SelectedItems[0].Id);
                    }
                    else
                    {
                        // An empty selection is passed on as DeviceId 0.
                        DeviceEditorVM.SetSelected(new DeviceId(0));
                    }
                    break;
            }
        }
        
        private async void Add(object c)
        {
            // Creates a device named "new device". Success needs no further step here, and a
            // non-empty result is an error text.
            var error = await _deviceRepository.Create("new device");
            if (!String.IsNullOrEmpty(error))
            {
                Io.ShowErrorMessage(error);
            }
        }

        private void Rename(object c)
        {

        }
        
        private async void Delete(object c)
        {
            var deviceName = "device";
            if (SelectedItems.Count > 1)
            {
                deviceName = "devices";
            }
            // Lists the selected names in alphabetical order. "No" is the default button, so only
            // an explicit Yes goes on.
            var result = MessageBox.Show("Do you really want to remove the following " + deviceName + "?\r\n" + String.Join(", ", SelectedItems.Select(x => x.Name).OrderBy(x => x)), "", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
            var errors = new System.Collections.Generic.List<string>();
            // Loops over a copy, so the loop is not broken if the selection changes while a delete
            // is awaited. Deletes run one after another, and a failure does not stop the rest.
            foreach (var item in SelectedItems.ToArray())
            {
                var error = await _deviceRepository.Delete(item.Id);
                if (!String.IsNullOrEmpty(error))
                {
                    errors.Add(error);
                }
            }
            if (errors.Count > 0)
            {
                // All collected errors are shown together in one message.
                Io.ShowErrorMessage("Error removing device:" + Environment.NewLine + String.Join(Environment.NewLine, errors));
            }
        }

        public GUIAction AddCommand { get; }
        public GUIAction DeleteCommand { get; }

        public GUIAction RenameCommand { get; }
        public ListCollectionView Devices { get; }
        public DeviceEditorVM DeviceEditorVM { get; }
    }
}
