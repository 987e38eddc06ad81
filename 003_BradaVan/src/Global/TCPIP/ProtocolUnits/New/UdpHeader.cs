/*
 * Parses the 8-byte UDP header from a buffer and locates the payload. The three-argument
 * constructor only reads fields and leaves ChkSumValid false. The five-argument constructor runs
 * the three-argument one first and then verifies the checksum over a pseudo header built from the
 * first four bytes of each address, protocol 17 and the UDP length field.
 */
using System;
using System.Net;

namespace BradaVan.Global.TCPIP.ProtocolUnits.New
{
    public class UdpHeader
    {
        public UdpHeader(byte[] data, int offset, int size, IPAddress sourceIp, IPAddress destinationIp)
            : this(data, offset, size)
        {
            // pseudo header
            // srcip - destip - 0 - UDP packet length - UDPheader - data

            ulong chkSum = 0;

            // payload
            for (var i = 0; i < size / 2; i++)
            {
                // Sums the segment as big-endian 16-bit words, including the stored checksum, so
                // an intact segment folds to 0xffff.
                var val = (ushort)(data[offset + i * 2] << 8 | data[offset + i * 2 + 1]);
                chkSum += val;
            }
            if ((size & 1) > 0)
            {
                // An odd trailing byte is padded with a zero low byte, so 0xAB counts as 0xAB00.
                chkSum += (ulong)(data[offset + size - 1] * 0x100);
            }

            // ip addresses
            var sourceBytes = sourceIp.GetAddressBytes();
            var destinationBytes = destinationIp.GetAddressBytes();
            chkSum += (ulong)(sourceBytes[0] * 0x100 + sourceBytes[1]);
            chkSum += (ulong)(sourceBytes[2] * 0x100 + sourceBytes[3]);
            chkSum += (ulong)(destinationBytes[0] * 0x100 + destinationBytes[1]);
            chkSum += (ulong)(destinationBytes[2] * 0x100 + destinationBytes[3]);

            // protocol
            chkSum += 17;
            
            // udp packet length
            chkSum += UdpPacketSize;

            // carry over
            while ((chkSum >> 16) > 0)
            {
                // Folds carries back into 16 bits until none remain, the same as the IP header
                // check.
                chkSum = (chkSum & 0xffff) + (chkSum >> 16);
            }

            ChkSumValid = (ushort)(~chkSum & 0xffff) == 0;
        }
        public UdpHeader(byte[] data, int offset, int size)
        {
            ChkSumValid = false;
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (offset < 0 || size < 8 || offset + size > data.Length)
            {
                throw new ArgumentOutOfRangeException();
            }

            var offs = offset;
            SourcePortNumber = (ushort)(data[offs++] * 256 | data[offs++]);
            DestinationPortNumber = (ushort)(data[offs++] * 256 | data[offs++]);
            UdpPacketSize = (ushort)(data[offs++] * 256 | data[offs++]);
            ChkSum = (ushort)(data[offs++] * 256 | data[offs++]);

            if (UdpPacketSize == 0)
            {
                // skype sends zero as packet size!
                UdpPacketSize = (ushort)size;
            }

            // The length must cover at least the 8 header bytes; once the zero case above is
            // handled, values from 1 to 7 fail here.
            if (UdpPacketSize < 8)
            {
                throw new Exception("invalid size");
            }

            if (UdpPacketSize > size)
            {
                throw new NotEnoughDataException("payload too small");
            }

            // PayloadOffset is absolute in data, which makes it offset plus 8.
            PayloadOffset = offs;
            // The payload size comes from the length field, so captured bytes beyond it are left
            // out.
            PayloadSize = UdpPacketSize - 8;
        }

        public ushort SourcePortNumber { get; private set; }
        public ushort DestinationPortNumber { get; private set; }
        public ushort UdpPacketSize { get; private set; }
        public ushort ChkSum { get; private set; }
        public bool ChkSumValid { get; private set; }
        public int PayloadOffset { get; private set; }
        public int PayloadSize { get; private set; }
    }
}
