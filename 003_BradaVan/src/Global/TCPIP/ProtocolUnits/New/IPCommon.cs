/*
 * Defines IP version numbers, fragmentation flag bits and protocol numbers as carried in IP
 * headers.
 */
using System;


namespace BradaVan.Global.TCPIP.ProtocolUnits.New
{
    public enum IPVersion
    {
        V4 = 4,
        V6 = 6
    }

    [Flags]
    public enum IPFlags
    {
        /// <summary>
        /// The flag values sit in the top three bits of a byte: 0x20, 0x40 and 0x80.
        /// </summary>
        More = 0x20, 
        DontFragment = 0x40, 
        Unused = 0x80
    }

    public enum IPProtocol
    {
        INVALID = 0,
        ICMP = 1,
        IGMP = 2,
        GGP = 3,
        IPinIP = 4,
        TCP = 6,
        EGP = 8,
        UDP = 17,
        ESP = 50,
        AH = 51
    }
}
