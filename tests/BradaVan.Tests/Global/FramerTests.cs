/*
 * Tests UIntBESizeBodyFramer, which prefixes each body with its length as a 4-byte big-endian
 * number. On receive it rebuilds whole bodies from data that arrives in any split.
 */
using System.Linq;
using BradaVan.Global.Prot;
using Xunit;

namespace BradaVan.Tests.Global
{
    public class FramerTests
    {
        [Fact]
        public void FrameIsBigEndianLengthAndBody()
        {
            var framed = new UIntBESizeBodyFramer().Frame(Enumerable.Repeat((byte)7, 258).ToArray());

            // 258 is 0x00000102, which gives the bytes 0, 0, 1, 2, and the whole frame is 4 + 258
            // = 262 bytes.
            Assert.Equal(new byte[] { 0, 0, 1, 2, 7 }, framed.Take(5).ToArray());
            Assert.Equal(262, framed.Length);
        }

        [Fact]
        public void SplitAndJoinedFramesAreReassembled()
        {
            var framer = new UIntBESizeBodyFramer();
            var data = framer.Frame(new byte[] { 1, 2, 3 }).Concat(framer.Frame(new byte[0]))
                .Concat(framer.Frame(new byte[] { 4, 5 })).ToArray();

            // the first call ends inside the third frame's size field
            var first = framer.ProcessData(data, 0, 13).ToArray();
            var rest = framer.ProcessData(data, 13, data.Length - 13).ToArray();

            Assert.Equal(new[] { new byte[] { 1, 2, 3 }, new byte[0] }, first);
            Assert.Equal(new[] { new byte[] { 4, 5 } }, rest);
        }
    }
}
