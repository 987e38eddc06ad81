/*
 * Converts 16- and 32-bit integers to and from byte arrays in a fixed little- or big-endian order
 * by masking and shifting, so the result doesn't depend on the machine's own byte order. Strings
 * are converted with Encoding.Default.
 */
using System.Text;

namespace BradaVan.Global.Tools
{
    public class BinEncoder
    {
        public static byte[] Encode_LE(int value)
        {
            // Least significant byte comes first: 0x12345678 gives {0x78, 0x56, 0x34, 0x12}.
            return new byte[] {(byte) (value & 0xff), (byte) ((value >> 8) & 0xff), (byte) ((value >> 16) & 0xff), (byte) ((value >> 24) & 0xff)};
        }
        
        public static byte[] Encode_LE(short value)
        {
            return new byte[] {(byte) (value & 0xff), (byte) ((value >> 8) & 0xff)};
        }

        /// <summary>
        /// Most significant byte comes first: 0x12345678 gives {0x12, 0x34, 0x56, 0x78}.
        /// </summary>
        public static byte[] Encode_BE(int value)
        {
            var buffer = new byte[] {0, 0, 0, (byte) (value & 0xff)};
            buffer[2] = (byte) ((value >> 8) & 0xff);
            buffer[1] = (byte) ((value >> 16) & 0xff);
            buffer[0] = (byte) ((value >> 24) & 0xff);
            return buffer;
        }
        
        public static byte[] Encode_BE(short value)
        {
            var buffer = new byte[] {0, (byte) (value & 0xff)};
            buffer[0] = (byte) ((value >> 8) & 0xff);
            return buffer;
        }

        /// <summary>
        /// Writes into the caller's buffer, which needs at least offset + 2 bytes, or the indexing
        /// throws.
        /// </summary>
        public static void Encode_BE(byte[] buffer, int offset, short value)
        {
            buffer[offset+1] = (byte)(value & 0xff);
            buffer[offset] = (byte)((value >> 8) & 0xff);
        }
        
        public static void Encode_BE(byte[] buffer, int offset, int value)
        {
            buffer[offset+3] = (byte)(value & 0xff);
            buffer[offset+2] = (byte)((value >> 8) & 0xff);
            buffer[offset+1] = (byte)((value >> 16) & 0xff);
            buffer[offset] = (byte)((value >> 24) & 0xff);
        }

        /// <summary>
        /// Encoding.Default differs between runtimes and machines, so the encoding and decoding
        /// sides must agree on it.
        /// </summary>
        public static byte[] Encode(string value)
        {
            return Encoding.Default.GetBytes(value);
        }

        public static int Decode32_LE(byte[] buffer, int offset)
        {
            // Bytes are promoted to int before shifting, and the top byte shifted by 24 lands in
            // the sign bit, so {0xFF, 0xFF, 0xFF, 0xFF} decodes to -1.
            return buffer[offset] + (buffer[offset + 1] << 8) + (buffer[offset + 2] << 16) + (buffer[offset + 3] << 24);
        }

        public static short Decode16_LE(byte[] buffer, int offset)
        {
            // The sum is at most 65535, and the cast reinterprets it, so {0xFF, 0xFF} becomes -1.
            return (short) (buffer[offset] + (buffer[offset + 1] << 8));
        }

        public static int Decode32_BE(byte[] buffer, int offset)
        {
            return buffer[offset + 3] + (buffer[offset + 2] << 8) + (buffer[offset + 1] << 16) + (buffer[offset + 0] << 24);
        }

        public static short Decode16_BE(byte[] buffer, int offset)
        {
            return (short)(buffer[offset + 1] + (buffer[offset + 0] << 8));
        }
        
        public static string DecodeString(byte[] buffer, int offset, int size)
        {
            return Encoding.Default.GetString(buffer, offset, size);
        }

        /// <summary>
        /// Swaps each adjacent byte pair in place. A trailing odd byte is left alone: {1, 2, 3}
        /// becomes {2, 1, 3}.
        /// </summary>
        public static void SwapEndianness(byte[] buffer16)
        {
            for (var i = 0; i < buffer16.Length / 2; i++)
            {
                var tmp = buffer16[i * 2];
                buffer16[i * 2] = buffer16[i * 2 + 1];
                buffer16[i * 2 + 1] = tmp;
            }
        }
    }
}
