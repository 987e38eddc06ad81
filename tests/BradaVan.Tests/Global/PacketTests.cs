/*
 * Feeds hand-built bytes to two packet parsers. One test checks that an IPv6 packet's payload
 * starts after its 40-byte header. The other checks that a chunked HTTP octet-stream response is
 * passed to ChunkedTransferComplete with the chunk-size lines taken out.
 */
using System.Linq;
using System.Text;
using BradaVan.Global.TCPIP;
using BradaVan.Global.TCPIP.ProtocolUnits.New;
using Xunit;

namespace BradaVan.Tests.Global
{
    public class PacketTests
    {
        [Fact]
        public void AnIpv6PayloadStartsAfterTheFortyByteHeader()
        {
            var data = new byte[48];
            // 0x60 puts version 6 in the high nibble. Byte 5 is the low byte of the payload length
            // (8), and byte 6 is the next-header field, 17 for UDP.
            data[0] = 0x60;
            data[5] = 8;
            data[6] = 17;
            // The eight payload bytes are set to 9 so they can't be mistaken for the zeroed
            // header.
            for (var i = 40; i < data.Length; i++)
                data[i] = 9;

#pragma warning disable CS0618 // the packet class is marked obsolete
            var packet = new IpPacket(data);
#pragma warning restore CS0618

            Assert.Equal(Enumerable.Repeat((byte)9, 8), packet.Payload);
        }

        [Fact]
        public void AChunkedOctetStreamArrivesWithoutItsChunkLines()
        {
            var packet = new HTTPPacket();
            byte[] body = null;
            packet.ChunkedTransferComplete += (_, e) => body = e.Buffer;

            // Chunk sizes are hex: 5 covers "hello", 6 covers " world", and 0 ends the body, so
            // the result is 11 bytes.
            packet.ProcessData(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\nContent-Type: application/octet-stream\r\n\r\n5\r\nhello\r\n6\r\n world\r\n0\r\n\r\n"));

            Assert.Equal("hello world", Encoding.ASCII.GetString(body));
        }
    }
}
