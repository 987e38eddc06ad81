using System;

namespace BradaVan.Global.FileIO
{
    /// <summary>
    /// A byte FIFO over a ring buffer. Enqueue grows the ring when it is full, so no data is lost.
    /// Each call holds a lock, so one thread may write while another reads.
    /// </summary>
    public class CircularByteBuffer
    {
        private readonly object _sync = new object();
        private byte[] _buffer;
        private int _head;

        public CircularByteBuffer(int capacity = 4096)
        {
            _buffer = new byte[Math.Max(1, capacity)];
        }

        /// <summary>
        /// The number of bytes queued.
        /// </summary>
        public int Length { get; private set; }

        public void Clear()
        {
            lock (_sync)
            {
                _head = 0;
                Length = 0;
            }
        }

        public void Enqueue(byte[] data, int offset, int count)
        {
            lock (_sync)
            {
                if (Length + count > _buffer.Length)
                    Grow(Length + count);
                var tail = (_head + Length) % _buffer.Length;
                var first = Math.Min(count, _buffer.Length - tail);
                Array.Copy(data, offset, _buffer, tail, first);
                Array.Copy(data, offset + first, _buffer, 0, count - first);
                Length += count;
            }
        }

        /// <summary>
        /// Takes up to count bytes and returns how many were taken.
        /// </summary>
        public int Dequeue(byte[] data, int offset, int count)
        {
            lock (_sync)
            {
                count = Math.Min(count, Length);
                var first = Math.Min(count, _buffer.Length - _head);
                Array.Copy(_buffer, _head, data, offset, first);
                Array.Copy(_buffer, 0, data, offset + first, count - first);
                _head = (_head + count) % _buffer.Length;
                Length -= count;
                return count;
            }
        }

        private void Grow(int needed)
        {
            var bigger = new byte[Math.Max(needed, _buffer.Length * 2)];
            var length = Length;
            Dequeue(bigger, 0, length);
            _buffer = bigger;
            _head = 0;
            Length = length;
        }
    }
}
