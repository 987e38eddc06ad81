/*
 * Dashboard item that wraps a control head view model and is keyed by that control head's device
 * id. It is always visible and has nothing to release on dispose.
 */
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Main.ControlHeads;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.VchDashboardItem
{
    public class VchDashboardItemVM : DashboardItemVM<DeviceId>
    {
        public ControlHeadVM ControlHeadVM { get; }

        public override bool VisibilityIsAuthorized()
        {
            return true;
        }

        /// <summary>
        /// DeviceId is read in the base call, so a null argument throws there.
        /// </summary>
        public VchDashboardItemVM(ControlHeadVM controlHeadVm): base(controlHeadVm.DeviceId)
        {
            ControlHeadVM = controlHeadVm;
        }

        public override void Dispose()
        {
        }
    }
}
