/*
 * Connects a KDU control head to its device's KduPdu config item. SendPdu writes each outgoing
 * unit there as hex through the device repository. A mouse-down on a keypad button becomes a
 * KeyPdu. Each non-empty KduPdu update is decoded and raised as DisplayPduReceived.
 */
using System;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Main.Channels;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;
using BradaVan.Radius.Client.Main.Ptt;

namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu;

/// <summary>
/// The KDU control head. KDU protocol units travel in the device's KduPdu config item as hex:
/// display commands come in, keys and results go out.
/// </summary>
[ControlHead("HARRIS-KDU-1")]
[ControlHead("HARRIS-KDU-1-FULL")]
public class HarrisKduControlHeadVM : ControlHeadVM
{
    private readonly IDeviceRepository _deviceRepository;

    /// <summary>
    /// Subscribers get the parsed unit, which is an ExperimentalPdu when the opcode is unknown.
    /// </summary>
    public event EventHandler<HarrisKduPdu> DisplayPduReceived;

    public HarrisKduControlHeadVM(
        IDeviceRepository deviceRepository,
        IChannelMixingLevelProvider channelMixingLevelStore,
        DeviceId deviceId,
        IMediaPttHandler mediaPttHandler,
        ChannelsPreferences prefs,
        IUserIdProvider userIdProvider,
        PttController pttController)
        : base(deviceRepository, channelMixingLevelStore, deviceId, mediaPttHandler, prefs, userIdProvider, pttController)
    {
        _deviceRepository = deviceRepository;
    }

    public void SendPdu(HarrisKduPdu pdu)
    {
        // Convert.ToHexString gives two uppercase characters a byte, so a KeyPdu's value starts
        // with its opcode as 0125.
        _deviceRepository.UpdateCfgItem(DeviceId, new CfgItem { Ciid = Ciid.KduPdu, Value = Convert.ToHexString(pdu.GetBytes()) });
    }

    protected override void OnMouseDown(int buttonCode)
    {
        // The cast keeps any int, so a code with no HarrisKduKey member is sent as it is.
        SendPdu(new KeyPdu { KeyCode = (HarrisKduKey)buttonCode });
    }

    protected override void OnCfgItemUpdated(CfgItem cfgItem)
    {
        // An empty value is skipped because it would parse as a unit of opcode 0. A value of odd
        // length or with a non-hex character makes FromHexString throw.
        if (Ciid.IsInstanceOf(cfgItem.Ciid, Ciid.KduPdu) && !string.IsNullOrEmpty(cfgItem.Value))
        {
            DisplayPduReceived?.Invoke(this, HarrisKduPdu.Parse(Convert.FromHexString(cfgItem.Value)));
        }
    }
}
