/*
 * Parses an IPv4 or IPv6 header out of a byte buffer at a given offset, reading the version nibble
 * first and passing control to a version-specific parser. Both parsers fill HeaderSize,
 * PayloadOffset, PayloadSize, Protocol and the two addresses, so callers can find the payload
 * without branching on version, while the other version's fields stay at their defaults. An empty
 * buffer or truncated IPv4 input raises NotEnoughDataException, whereas IPv6 shortfalls and
 * malformed values raise a plain Exception. For IPv4 it also recomputes the header checksum and
 * records whether it matches.
 */
using System;
using System.Net;

namespace BradaVan.Global.TCPIP.ProtocolUnits.New
{
    public class IpHeader
    {
        private const int IpV6HeaderLength = 40;

        public IpHeader(byte[] data) : this(data, 0, data.Length)
        {
        }

        /// <summary>
        /// Only a size below 1 is rejected up front; each version parser then checks that size
        /// covers its own fields.
        /// </summary>
        public IpHeader(byte[] data, int offset, int size)
        {
            if (size < 1)
            {
                throw new NotEnoughDataException("incomplete header");
            }
            // The top four bits of the first byte hold the version, so 0x45 gives 4 and 0x60 gives
            // 6.
            Version = (IPVersion)(data[offset] >> 4);

            switch (Version)
            {
                case IPVersion.V4:
                    ParseIPV4(data, offset, size);
                    break;
                case IPVersion.V6:
                    ParseIPV6(data, offset, size);
                    break;
                default:
                    throw new Exception("unknown IP version: " + Version);
            }
        }

        private void ParseIPV4(byte[] data, int offset, int size)
        {
            var offs = offset;
            // The low nibble is the header length in 32-bit words: 5 means 20 bytes, the smallest
            // legal header, and 15 means 60 bytes with options.
            var helper = (byte)(data[offs++] & 0x0f);
            HeaderSize = helper * 4;
            if (HeaderSize < 20)
            {
                throw new Exception("invalid header length indicator");
            }
            if (HeaderSize > size)
            {
                throw new NotEnoughDataException("incomplete header");
            }

            PayloadOffset = offset + HeaderSize;

            IHL = helper;
            // The whole second byte is stored, so DSCP here also includes the two ECN bits.
            DSCP = data[offs++];
            // Total length is read big-endian from bytes 2 and 3, so 0x01 0x2C gives 300.
            PacketSize = data[offs++] * 256 | data[offs++];
            if (PacketSize < HeaderSize)
            {
                // A zero total length is treated as an unfilled field, and the captured size is
                // used instead.
                if (PacketSize == 0)
                {
                    PacketSize = size;
                }
                else
                {
                    throw new Exception("invalid ip packet size indicator");
                }
            }
            if (PacketSize > size)
            {
                throw new NotEnoughDataException("incomplete payload");
            }
            PayloadSize = PacketSize - HeaderSize;
            ID = (ushort)(data[offs++] * 256 | data[offs++]);
            helper = data[offs++];
            // The top three bits of byte 6 are the flags, kept in their original position by the
            // 0xe0 mask; the other 13 bits across bytes 6 and 7 form the fragment offset.
            Flags = (IPFlags)(helper & 0xe0);
            FragmentOffset = (ushort)((helper & 0x1f) * 256 | data[offs++]);
            TTL = data[offs++];
            Protocol = (IPProtocol)data[offs++];
            ChkSum = (ushort)(data[offs++] * 256 | data[offs++]);
            var saddr = new byte[4];
            var daddr = new byte[4];
            Array.Copy(data, offs, saddr, 0, 4);
            offs += 4;
            Array.Copy(data, offs, daddr, 0, 4);
            offs += 4;

            SourceIP = new IPAddress(saddr);
            DestinationIP = new IPAddress(daddr);

            // compute checksum
            // sum all 16-bit words of the header, then carry over
            // and finally invert result.
            uint chksum = 0;
            // The sum covers every 16-bit word, including the stored checksum, so an intact header
            // sums to 0xffff and its inverse is zero.
            for (var i = 0; i < HeaderSize / 2; i++)
            {
                chksum += ((uint)data[offset + i * 2] * 256 | data[offset + i * 2 + 1]);
            }
            // Carries are folded back into the low 16 bits until none remain; for example, 0x2fffe
            // becomes 0xfffe + 0x2 = 0x10000, and that becomes 0x0001.
            while ((chksum >> 16) > 0)
            {
                chksum = (chksum & 0xffff) | (chksum >> 16);
            }
            ChkSumValid = (ushort)~chksum == 0;
        }
        private void ParseIPV6(byte[] data, int offset, int size)
        {
            var offs = offset;
            // The fixed 40-byte header must be present before any field is read.
            if (size < IpV6HeaderLength)
            {
                throw new Exception("not enough data for IPv6 header.");
            }

            var helper = data[offs++];
            var helper2 = data[offs++];
            // The traffic class spans the low nibble of byte 0 and the high nibble of byte 1, so
            // 0x6A 0xB0 gives 0xAB.
            TrafficClass = ((helper & 0x0f) << 4) | (helper2 >> 4);
            // The flow label is the remaining 20 bits: the low nibble of byte 1 followed by bytes
            // 2 and 3.
            FlowLabel = ((helper2 & 0x0f) << 16) + (data[offs++] << 8) + data[offs++];
            HeaderSize = IpV6HeaderLength;
            PayloadOffset = offset + IpV6HeaderLength;
            // The payload length comes from bytes 4 and 5; it counts any extension headers but not
            // the fixed 40 bytes.
            PayloadSize = (data[offs++] << 8) + data[offs++];
            if (size < PayloadSize + IpV6HeaderLength)
            {
                throw new Exception("not enough data for IPv6 packet.");
            }
            
            NextHeader = data[offs++];
            // Protocol is copied straight from Next Header, so when an extension header follows,
            // Protocol names that header rather than the transport protocol.
            Protocol = (IPProtocol)NextHeader;
            HopLimit = data[offs++];
            var saddr = new byte[16];
            var daddr = new byte[16];
            Array.Copy(data, offs, saddr, 0, 16);
            offs += 16;
            Array.Copy(data, offs, daddr, 0, 16);
            offs += 16;

            SourceIP = new IPAddress(saddr);
            DestinationIP = new IPAddress(daddr);

            if (PayloadSize == 0)
            {
                /* quote (from https://tools.ietf.org/html/rfc2460) :
                 *      A 16-bit unsigned integer.  The length of the IPv6 payload,
                 *      i.e., the rest of the packet following the IPv6 header, in
                 *      octets.  (Note that any extension headers [section 4] present are
                 *      considered part of the payload, i.e., included in the length
                 *      count.)
                 * 
                 * this means that only packet that has extension headers AND has
                 * payload size of exactly zero.
                 *
                 * so PayloadSizeInOctets should = total packet size - IPV6 header size(40).
                 */
                PayloadSize = size - IpV6HeaderLength;
            }

        }

        /// <summary>
        /// These four properties are set for both versions; PayloadOffset is an absolute index into
        /// the buffer that was parsed.
        /// </summary>
        public IPVersion Version { get; private set; }
        public int HeaderSize { get; private set; }
        public int PayloadOffset { get; private set; }
        public int PayloadSize { get; private set; }

        #region IP V4 specific
        public byte IHL { get; private set; }
        public byte DSCP { get; private set; }
        public int PacketSize { get; private set; }
        public ushort ID { get; private set; }
        public IPFlags Flags { get; private set; }
        public ushort FragmentOffset { get; private set; }
        public byte TTL { get; private set; }
        /// <summary>
        /// Protocol and both addresses are filled for IPv6 as well, even though they sit in this
        /// region.
        /// </summary>
        public IPProtocol Protocol { get; private set; }
        public IPAddress SourceIP { get; private set; }
        public IPAddress DestinationIP { get; private set; }
        public ushort ChkSum { get; private set; }
        public bool ChkSumValid { get; private set; }
        #endregion

        #region IP V6 specific
        public int TrafficClass { get; private set; }
        public int FlowLabel { get; private set; }
        public int NextHeader { get; private set; }
        public int HopLimit { get; private set; }
        #endregion
    }
}
