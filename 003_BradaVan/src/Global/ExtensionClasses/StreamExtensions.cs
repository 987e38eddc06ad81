/*
 * Writes and reads values straight to the stream in order; each decoder consumes exactly the bytes
 * its encoder wrote and throws when the stream ends early.
 */
using System;
using System.IO;
using System.Text;

namespace BradaVan.Global.ExtensionClasses
{
    /// <summary>
    /// Binary encoding helpers for streams: big-endian integers, UTF-8 strings with a 32-bit length
    /// prefix and 16-byte GUIDs.
    /// </summary>
    public static class StreamExtensions
    {
        public static void EncodeUint8(this Stream s, int value)
        {
            // Only the low 8 bits are kept, so 300 is written as 44.
            s.WriteByte((byte)value);
        }

        public static void EncodeUint16B(this Stream s, int value)
        {
            s.WriteByte((byte)(value >> 8));
            s.WriteByte((byte)value);
        }

        public static void EncodeUint32B(this Stream s, uint value)
        {
            s.WriteByte((byte)(value >> 24));
            s.WriteByte((byte)(value >> 16));
            s.WriteByte((byte)(value >> 8));
            s.WriteByte((byte)value);
        }

        public static uint DecodeUint32B(this Stream s)
        {
            var b = s.ReadExactly(4);
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }

        public static void EncodeString(this Stream s, string value)
        {
            // A null string is written as length 0, so it decodes as the empty string, not null.
            var bytes = Encoding.UTF8.GetBytes(value ?? "");
            s.EncodeUint32B((uint)bytes.Length);
            s.Write(bytes, 0, bytes.Length);
        }

        public static string DecodeString(this Stream s)
        {
            var length = s.DecodeUint32B();
            // Uses Length and Position, so the stream must be seekable; the check stops a corrupt
            // length from allocating more than the data holds.
            if (length > s.Length - s.Position)
                throw new InvalidDataException("String length exceeds the remaining data.");
            return Encoding.UTF8.GetString(s.ReadExactly((int)length));
        }

        public static void EncodeGuid(this Stream s, Guid value)
        {
            // ToByteArray keeps the first three fields in little-endian order, unlike the integers
            // here; DecodeGuid reads the same order back.
            s.Write(value.ToByteArray(), 0, 16);
        }

        public static Guid DecodeGuid(this Stream s)
        {
            return new Guid(s.ReadExactly(16));
        }

        public static bool AtEof(this Stream s)
        {
            return s.Position >= s.Length;
        }

        private static byte[] ReadExactly(this Stream s, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                // Read may return fewer bytes than asked, so the loop repeats until count bytes
                // are in; 0 means the stream ended.
                var n = s.Read(buffer, read, count - read);
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }
    }
}
