/*
 * Wraps a parsed UDP header together with a copy of the payload bytes, taken from the same buffer
 * directly after the 8-byte header.
 */
using System;

namespace BradaVan.Global.TCPIP.ProtocolUnits.New
{
    [Obsolete("Use replacements in BradaVan.ProtocolParsing.Common.ProtocolUnits")]
    class UdpPacket
    {
        public UdpPacket(byte[] data) : this(data, 0, data.Length) { }

        public UdpPacket(byte[] data, int offset, int size)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (offset < 0 || size < 8 || offset + size > data.Length)
            {
                throw new ArgumentOutOfRangeException();
            }

            Header = new UdpHeader(data, offset, size);
            // The copy spans the rest of size rather than Header.PayloadSize, so it also includes
            // any bytes past the UDP length field.
            Payload = new byte[size - 8];
            Array.Copy(data, offset + 8, Payload, 0, Payload.Length);
        }

        public UdpHeader Header { get; private set; }
        public byte[] Payload { get; private set; }
    }
}
