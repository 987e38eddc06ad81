/*
 * Connects GenericTcpClient to a TcpListener that plays the server and checks three exchanges:
 * keep-alive, a frame from the server raised as NewReceivedPdu, and SendPdu framed on the wire.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BradaVan.Global.Prot;
using BradaVan.Global.TCPIP.New.Generic;
using Xunit;

namespace BradaVan.Tests.Global
{
    public class GenericTcpClientTests
    {
        [Fact]
        public void ExchangesFramesAndAnswersKeepAlive()
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var received = new BlockingCollection<string>();
            var client = new GenericTcpClient<string>("127.0.0.1", port, 100, new StringSerializer(Encoding.UTF8),
                new UIntBESizeBodyFramer(), false);
            client.NewReceivedPdu += (s, pdu) => received.Add(pdu);
            client.Start();
            try
            {
                using var server = listener.AcceptTcpClient();
                listener.Stop();
                var stream = server.GetStream();
                var framer = new UIntBESizeBodyFramer();

                // keep-alive: a zero length is answered with a zero length
                stream.Write(new byte[4]);
                Assert.Equal(new byte[4], ReadExactly(stream, 4));

                var frame = framer.Frame(Encoding.UTF8.GetBytes("from server"));
                stream.Write(frame);
                // Received frames reach the test through the client's event, so the test waits on
                // the queue for up to five seconds.
                Assert.True(received.TryTake(out var pdu, TimeSpan.FromSeconds(5)));
                Assert.Equal("from server", pdu);

                client.SendPdu("from client");
                // "from client" is 11 UTF-8 bytes, which follow the 4-byte length.
                Assert.Equal(framer.Frame(Encoding.UTF8.GetBytes("from client")), ReadExactly(stream, 4 + 11));
            }
            finally
            {
                client.Dispose();
            }
        }

        private static byte[] ReadExactly(NetworkStream stream, int count)
        {
            // The five-second timeout makes a missing reply fail the test instead of blocking it.
            // ReadExactly throws if the stream ends first.
            stream.ReadTimeout = 5000;
            var buffer = new byte[count];
            stream.ReadExactly(buffer, 0, count);
            return buffer;
        }
    }
}
