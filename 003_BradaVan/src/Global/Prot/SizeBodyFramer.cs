using System;
using System.Collections.Generic;
using System.IO;
using BradaVan.Common.Prot;

namespace BradaVan.Global.Prot
{
    /// <summary>
    /// Frames as a size field followed by that many body bytes. A size of zero yields an empty
    /// frame, which GenericTcpClient treats as a keep-alive.
    /// </summary>
    public abstract class SizeBodyFramer : IFramer
    {
        private readonly MemoryStream _pending = new MemoryStream();

        protected abstract int SizeFieldLength { get; }
        protected abstract int ReadSize(byte[] buffer, int offset);
        protected abstract void WriteSize(byte[] buffer, int size);

        public void Reset()
        {
            _pending.SetLength(0);
        }

        public IEnumerable<byte[]> ProcessData(byte[] buffer) => ProcessData(buffer, 0, buffer.Length);

        /// <summary>
        /// Not lazy: all the data is taken in before the completed frames are returned.
        /// </summary>
        public IEnumerable<byte[]> ProcessData(byte[] data, int offset, int count)
        {
            _pending.Write(data, offset, count);
            var buf = _pending.GetBuffer();
            var len = (int)_pending.Length;
            var pos = 0;
            var frames = new List<byte[]>();
            while (len - pos >= SizeFieldLength)
            {
                var size = ReadSize(buf, pos);
                if (size < 0)
                    throw new InvalidDataException($"Invalid frame size {size}.");
                if (len - pos - SizeFieldLength < size)
                    break;
                var frame = new byte[size];
                Array.Copy(buf, pos + SizeFieldLength, frame, 0, size);
                frames.Add(frame);
                pos += SizeFieldLength + size;
            }
            // keep only the incomplete rest
            Array.Copy(buf, pos, buf, 0, len - pos);
            _pending.SetLength(len - pos);
            _pending.Position = len - pos;
            return frames;
        }

        public byte[] Frame(byte[] data)
        {
            var framed = new byte[SizeFieldLength + data.Length];
            WriteSize(framed, data.Length);
            Array.Copy(data, 0, framed, SizeFieldLength, data.Length);
            return framed;
        }
    }

    /// <summary>
    /// A 4-byte big-endian size and the body.
    /// </summary>
    public class UIntBESizeBodyFramer : SizeBodyFramer
    {
        protected override int SizeFieldLength => 4;

        protected override int ReadSize(byte[] buffer, int offset) =>
            buffer[offset] << 24 | buffer[offset + 1] << 16 | buffer[offset + 2] << 8 | buffer[offset + 3];

        protected override void WriteSize(byte[] buffer, int size)
        {
            buffer[0] = (byte)(size >> 24);
            buffer[1] = (byte)(size >> 16);
            buffer[2] = (byte)(size >> 8);
            buffer[3] = (byte)size;
        }
    }
}
