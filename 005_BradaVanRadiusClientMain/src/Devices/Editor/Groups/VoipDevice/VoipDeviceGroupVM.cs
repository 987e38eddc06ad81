/*
 * Groups the VoIP device configuration items, each created on the shared Cis with its identifier
 * and a default value. They cover the device and server endpoint strings, the multicast TTL and
 * the keep-alive settings. The editor gets them as read-only properties.
 */
namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.VoipDevice;

using Common.Devices;
using Common.Devices.Profiles;

#region Comment

public class VoipDeviceGroupVM : CfgItemsGroupVM
{
    #region Constructor

    public VoipDeviceGroupVM(Cis cis)
    {
        this.VoipDeviceAddress =
            new StringCi(cis, Ciid.VoipDeviceAddress, "10.0.0.1:10001", 100);
        this.VoipServerAddress =
            new StringCi(cis, Ciid.VoipServerAddress, "0.0.0.0:10001", 100);
        // Following the default, minimum, maximum order used for the gain items, TTL defaults to
        // 10 within 1 to 255.
        this.VoipMulticastTtl = new IntCi(cis, Ciid.VoipMulticastTtl, 10, 1, 255);

        // Both keep-alive intervals default to their minimum of 40, with 60000 as the upper bound.
        this.VoipKeepAliveInterval = new IntCi(cis, Ciid.VoipKeepAliveInterval, 40, 40, 60000);
        this.VoipKeepAliveResumeInterval = new IntCi(cis, Ciid.VoipKeepAliveResumeInterval, 40, 40, 60000);
        // Packet size defaults to 0, its minimum, and keep-alive starts disabled.
        this.VoipKeepAlivePacketSize = new IntCi(cis, Ciid.VoipKeepAlivePacketSize, 0, 0, 5000);
        this.VoipKeepAliveEnabled = new BoolCi(cis, Ciid.VoipKeepAliveEnabled, false);
    }

    #endregion Constructor

    #region Properties

    public override string Header => "VoIP Device";

    public StringCi VoipDeviceAddress { get; }
    public StringCi VoipServerAddress { get; }
    public IntCi VoipMulticastTtl { get; }

    public IntCi VoipKeepAliveInterval { get; }

    public IntCi VoipKeepAliveResumeInterval { get; }

    public IntCi VoipKeepAlivePacketSize { get; }

    public BoolCi VoipKeepAliveEnabled { get; }

    #endregion Properties
}
#endregion Comment
