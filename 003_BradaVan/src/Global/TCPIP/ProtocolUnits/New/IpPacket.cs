/*
 * Splits a buffer into a parsed IP header and a separate copy of the payload bytes, after checking
 * that offset and size lie within the buffer.
 */
using System;

namespace BradaVan.Global.TCPIP.ProtocolUnits.New
{
    [Obsolete("Use replacements in BradaVan.ProtocolParsing.Common.ProtocolUnits")]
    public class IpPacket
    {
        public IpPacket(byte[] data) : this(data, 0, data.Length) { }

        public IpPacket(byte[] data, int offset, int size)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (offset < 0 || size < 1 || offset + size > data.Length)
            {
                throw new ArgumentOutOfRangeException();
            }

            Header = new IpHeader(data, offset, size);
            // Payload length uses the captured size, not PacketSize.
            Payload = new byte[size - Header.HeaderSize];
            // The copy starts right after the header, so IPv6 extension headers, and for IPv4 any
            // captured bytes past PacketSize, end up in Payload.
            Array.Copy(data, offset + Header.HeaderSize, Payload, 0, Payload.Length);
        }

        public IpHeader Header { get; private set; }
        public byte[] Payload { get; private set; }
    }
}
