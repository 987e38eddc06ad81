/*
 * Parses an RTP header from a buffer: version, flags, sequence number, timestamp, SSRC, the CSRC
 * list and an optional extension block, and from these works out where the payload starts and how
 * long it is. Padding is validated before the other fields are read, and its length is later
 * subtracted from PayloadSize. PayloadOffset is an absolute index into data, while HeaderSize
 * counts from offset. Truncated input raises NotEnoughDataException, and bad values raise a plain
 * Exception.
 */
using System;

namespace BradaVan.Global.TCPIP.ProtocolUnits.New
{
    public class RtpHeader
    {
        public RtpHeader(byte[] data) : this(data, 0, data.Length)
        {
        }

        public RtpHeader(byte[] data, int offset, int size)
        {
            HeaderOffset = offset;
            // Twelve bytes is the fixed header without CSRCs: two flag bytes, a 2-byte sequence
            // number, a 4-byte timestamp and a 4-byte SSRC.
            if (size < 12)
            {
                throw new NotEnoughDataException("header too short");
            }
            var offs = offset;
            var helper = data[offs++];
            // The top two bits of the first byte must equal 2, so 0x80 passes and 0x40 fails.
            if ((helper >> 6) != 2)
            {
                throw new Exception("wrong version");
            }
            Version = 2;
            PaddingPresent = ((helper >> 5) & 1) > 0;
            if (PaddingPresent)
            {
                CheckPadding(data, offset, size);
            }
            HeaderExtensionPresent = ((helper >> 4) & 1) > 0;
            var numCsrc = (byte)(helper & 0xf);
            // Each CSRC takes 4 bytes, so with 3 CSRCs the header needs at least 24 bytes.
            if (size < numCsrc * 4 + 12)
            {
                throw new NotEnoughDataException("header too short (CSRC portion)");
            }

            helper = data[offs++];
            // The top bit of the second byte is the marker, and the low seven bits are the payload
            // type.
            MarkerSet = ((helper >> 7) & 1) > 0;
            PayloadType = (RTPPayloadType)(helper & 127);
            SequenceNumber = (ushort)(data[offs++] * 256 | data[offs++]);
            TimeStamp = (uint)((data[offs++] << 24) + (data[offs++] << 16) + (data[offs++] << 8) + data[offs++]);
            Ssrc = (uint)((data[offs++] << 24) + (data[offs++] << 16) + (data[offs++] << 8) + data[offs++]);

            Csrc = new uint[numCsrc];
            for (var i = 0; i < numCsrc; i++)
            {
                Csrc[i] = (uint)(data[offs++] << 24 | data[offs++] << 16 | data[offs++] << 8 | data[offs++]);
            }

            if (HeaderExtensionPresent)
            {
                if ((size - (offs - offset)) < 4)
                {
                    throw new NotEnoughDataException("header too short (extension header)");
                }
                // This skips the 16-bit profile field to read the extension length, which counts
                // 32-bit words and excludes the 4-byte extension header itself.
                offs += 2;                
                var numX = (ushort)(data[offs++] * 256 | data[offs++]);
                if ((size - (offs - offset)) < numX * 4)
                {
                    throw new Exception("invalid extension header size");
                }
                // Stepping back keeps the profile and length fields in HeaderExtension; for
                // example, numX 2 copies (2+1)*4 = 12 bytes.
                offs -= 4;
                var hxSize = (numX + 1) * 4;
                HeaderExtension = new byte[hxSize];
                Array.Copy(data, offs, HeaderExtension, 0, hxSize);
                offs += hxSize;
            }

            HeaderSize = offs - offset;
            PayloadOffset = offs;
            // PayloadSize first runs to the end of size, and any padding is removed below.
            PayloadSize = size - HeaderSize;

            if (PaddingPresent)
            {
                // The last byte of the packet gives the padding count, and that count includes the
                // byte itself.
                PaddingBytes = data[offset + size - 1];
                PayloadSize -= PaddingBytes;
                if (PayloadSize < 0)
                {
                    throw new Exception("Padding: invalid padding octet count");
                }
            }
        }

        /// <summary>
        /// Checks the padding trailer: the count byte at the end must be nonzero, must leave at
        /// least the 12-byte fixed header, and every pad byte before it must be zero; for example,
        /// size 20 with a last byte of 4 checks bytes 16 to 18.
        /// </summary>
        private void CheckPadding(byte[] data, int offset, int size)
        {
            if (size < 13)
            {
                throw new Exception("Padding: payload too short");
            }
            var offs = offset + size - 1;
            var pad = data[offs];
            if (pad == 0)
            {
                throw new Exception("Padding: invalid size");
            }
            if (size - pad < 12)
            {
                throw new Exception("Padding: invalid padding octet count");
            }
            for (var i = size - pad; i < size - 1; i++)
            {
                if (data[offset + i] != 0)
                {
                    throw new Exception("Padding: non-zero pad octet found.");
                }
            }
        }

        public byte Version { get; private set; }
        public bool PaddingPresent { get; private set; }
        public int PaddingBytes { get; private set; }
        public bool MarkerSet { get; private set; }
        public bool HeaderExtensionPresent { get; private set; }
        public ushort SequenceNumber { get; private set; }
        public uint TimeStamp { get; private set; }
        public uint Ssrc { get; private set; }
        public uint[] Csrc { get; private set; }
        public RTPPayloadType PayloadType { get; private set; }
        public byte[] HeaderExtension { get; private set; }
        /// <summary>
        /// HeaderOffset is the offset passed to the constructor, unchanged.
        /// </summary>
        public int HeaderOffset { get; private set; }
        public int HeaderSize { get; private set; }
        public int PayloadOffset { get; private set; }

        /// <summary>
        /// payload size excludes padding bytes, if present
        /// </summary>
        public int PayloadSize { get; private set; }

        /// <summary>
        /// Produces a one-line summary with fixed-width columns, the SSRC and payload type in hex,
        /// M when the marker is set and HX when an extension is present.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ssrc:{0:X8} sq:{1,5} ts:{2,10} pt:{3:X2} siz:{4,5} {5} {6}", Ssrc, SequenceNumber, TimeStamp, (int)PayloadType, PayloadSize, MarkerSet ? "M" : " ", HeaderExtensionPresent ? "HX" : "  ");
        }
    }
}
