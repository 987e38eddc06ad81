/*
 * Keeps one dashboard item for each device whose control head is open. Opening a control head adds
 * an item unless that device id already has one. Closing the control head, or removing the device
 * from the repository, closes and disposes the item. The only state is the inherited id lookup,
 * keyed by DeviceId.
 */
using System.Collections.Specialized;
using System.Linq;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Main.ControlHeads;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.VchDashboardItem
{
    public class VchDashboardController : DashboardController<VchDashboardItemVM, DeviceId>
    {
        private readonly ControlHeadManager _controlHeadManager;
        private readonly DashboardDocVM _dashBoard;
        private readonly IDeviceRepository _deviceRepository;
        private readonly IMediaPttHandler _mediaPttHandler;

        public VchDashboardController(ControlHeadManager controlHeadManager, DashboardDocVM dashBoard, IDeviceRepository deviceRepository, IMediaPttHandler mediaPttHandler) : base(dashBoard)
        {
            _controlHeadManager = controlHeadManager;
            _dashBoard = dashBoard;
            _deviceRepository = deviceRepository;
            _mediaPttHandler = mediaPttHandler;

            _controlHeadManager.ControlHeadOpened += _controlHeadManager_ControlHeadOpened;
            _controlHeadManager.ControlHeadClosed += _controlHeadManager_ControlHeadClosed;
            _deviceRepository.Items.CollectionChangedEvent += Items_CollectionChangedEvent;
        }

        private void Items_CollectionChangedEvent(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only removals matter here; adds, resets and other actions are ignored, so items
            // appear only through ControlHeadOpened.
            if (e.Action != NotifyCollectionChangedAction.Remove)
                return;
            
            if (e.OldItems != null)
            {
                // OfType skips entries that are not DeviceVM, and TryGetValue skips removed
                // devices that never had an item.
                foreach (var deviceVM in e.OldItems.OfType<DeviceVM>())
                {
                    if (DashboardItems.TryGetValue(deviceVM.Id, out var di))
                    {
                        CloseDashboardItem(di);
                    }
                }
            }
        }

        private void _controlHeadManager_ControlHeadClosed(object sender, ControlHeadManagerEventArgs e)
        {
            // A close for a device without an item is ignored.
            if (!DashboardItems.TryGetValue(e.VM.DeviceId, out var di)) return;

            CloseDashboardItem(di);
        }

        private void _controlHeadManager_ControlHeadOpened(object sender, ControlHeadManagerEventArgs e)
        {
            // This guard stops a second open event for the same device from adding a duplicate,
            // which would make the dictionary Add throw.
            if (DashboardItems.TryGetValue(e.VM.DeviceId, out var _))
                return;

            CreateDashboardItem(e.VM);
        }

        private VchDashboardItemVM CreateDashboardItem(ControlHeadVM chvm)
        {
            var vm = new VchDashboardItemVM(chvm);
            AddDashboardItem(vm);
            return vm;
        }

        public override void Dispose()
        {
            _controlHeadManager.ControlHeadOpened -= _controlHeadManager_ControlHeadOpened;
            _controlHeadManager.ControlHeadClosed -= _controlHeadManager_ControlHeadClosed;
        }
    }
}
