/*
 * Tests Guid byte order, an increment that changes the caller's variable, and CircularByteBuffer.
 * The buffer must keep byte order across its wrap, when it grows, and between a writer thread and
 * a reader thread.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Global.ExtensionClasses;
using BradaVan.Global.FileIO;
using Xunit;

namespace BradaVan.Tests.Global
{
    public class ExtensionTests
    {
        [Fact]
        public void ToBigEndianPutsTheBytesInTextOrder()
        {
            var id = Guid.Parse("BE3389E3-110A-4469-AEC3-F7F6E6D50FD0");

            // Guid.ToByteArray writes the first three fields little-endian. After ToBigEndian the
            // bytes come out in text order, and applying it twice gives back the original.
            Assert.Equal(Convert.FromHexString("BE3389E3110A4469AEC3F7F6E6D50FD0"), id.ToBigEndian().ToByteArray());
            Assert.Equal(id, id.ToBigEndian().ToBigEndian());
        }

        [Fact]
        public void IncrementChangesTheCallersField()
        {
            long counter = 41;
            // This can only change counter if Increment takes its receiver by reference.
            counter.Increment();
            Assert.Equal(42, counter);
        }

        [Fact]
        public void CircularByteBufferKeepsOrderAcrossTheWrapAndWhenGrowing()
        {
            var buffer = new CircularByteBuffer(4);
            var result = new byte[6];
            buffer.Enqueue(new byte[] { 1, 2, 3 }, 0, 3);
            // Bytes 1 and 2 are read, which leaves 3 in the third of the four slots.
            Assert.Equal(2, buffer.Dequeue(result, 0, 2));

            // wraps around the end of the ring, then grows past its capacity
            buffer.Enqueue(new byte[] { 4, 5, 6 }, 0, 3);
            // Bytes 3 to 6 fill all four slots by wrapping, and two more bytes need six slots, so
            // the buffer must grow and still keep 3 first.
            buffer.Enqueue(new byte[] { 7, 8 }, 0, 2);

            Assert.Equal(6, buffer.Length);
            // Asking for 10 bytes returns only the 6 that are queued.
            Assert.Equal(6, buffer.Dequeue(result, 0, 10));
            Assert.Equal(new byte[] { 3, 4, 5, 6, 7, 8 }, result);
            Assert.Equal(0, buffer.Length);
        }

        [Fact]
        public void CircularByteBufferPassesEveryByteOnceInOrderBetweenAWriterAndAReaderThread()
        {
            const int count = 200000;
            var buffer = new CircularByteBuffer(16);
            var writer = Task.Run(() =>
            {
                // Each chunk holds up to 37 ints (148 bytes), far more than the starting capacity
                // of 16, and the last chunk holds the 15 ints left over from 200000.
                for (var i = 0; i < count; i += 37)
                {
                    var chunk = new byte[Math.Min(37, count - i) * 4];
                    for (var j = 0; j < chunk.Length / 4; j++)
                        BitConverter.GetBytes(i + j).CopyTo(chunk, j * 4);
                    buffer.Enqueue(chunk, 0, chunk.Length);
                }
            });

            var received = new byte[count * 4];
            var read = 0;
            while (read < received.Length && !(writer.IsCompleted && buffer.Length == 0))
                read += buffer.Dequeue(received, read, Math.Min(641, received.Length - read));
            writer.Wait();

            Assert.Equal(received.Length, read);
            for (var i = 0; i < count; i++)
                Assert.Equal(i, BitConverter.ToInt32(received, i * 4));
        }
    }
}
