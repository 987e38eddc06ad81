using System;
using System.Diagnostics;

namespace BradaVan.Radius.Client.Common.Devices
{
    /// <summary>
    /// Describes a change made to a device (an update, add, or delete).
    /// </summary>
    [DebuggerStepThrough]
    public class DeviceUpdatedEventArgs : ItemUpdatedEventArgs<DeviceVM>
    {
        public DeviceUpdatedEventArgs(DeviceVM item): base(item)
        {
        }
    }

    /// <summary>
    /// Carries one changed config item and the device it belongs to; DebuggerStepThrough keeps the
    /// debugger from stepping in.
    /// </summary>
    [DebuggerStepThrough]
    public class CfgItemUpdatedEventArgs:EventArgs
    {
        public CfgItemUpdatedEventArgs(CfgItem cfgItem,DeviceId deviceId)
        {
            Item = cfgItem;
            DeviceId = deviceId;
        }

        public CfgItem Item { get;  }
        public DeviceId DeviceId { get;  }
    }
}
