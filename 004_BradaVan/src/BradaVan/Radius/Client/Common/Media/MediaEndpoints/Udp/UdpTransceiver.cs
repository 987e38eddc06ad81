/*
 * Opens one UDP socket in the constructor and starts a background loop that raises DataReceived
 * for each datagram until the socket is disposed. Send writes a datagram to any host and port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using BradaVan.Global.Net;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Media.MediaEndpoints.Udp
{
    /// <summary>
    /// RTP over UDP: one socket bound to the local media address; each datagram received is one
    /// RTP packet. A multicast local address is joined on the any-address.
    /// </summary>
    internal class UdpTransceiver : ITransceiver
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private readonly UdpClient _udpClient;

        public event EventHandler<byte[]> DataReceived;

        public UdpTransceiver(Uri localAddress)
        {
            var address = IPAddress.Parse(localAddress.Host);
            var isMulticast = address.IsIPv6Multicast || (address.AddressFamily == AddressFamily.InterNetwork && (address.GetAddressBytes()[0] & 0xF0) == 0xE0);
            _udpClient = new UdpClient(new IPEndPoint(isMulticast ? IPAddress.Any : address, localAddress.Port));
            if (isMulticast)
                _udpClient.JoinMulticastGroup(address);
            Task.Run(Receive);
        }

        public void Send(byte[] data, Uri destination)
        {
            _udpClient.Send(data, data.Length, destination.Host, destination.Port);
        }

        private async Task Receive()
        {
            try
            {
                while (true)
                {
                    var result = await _udpClient.ReceiveAsync();
                    // Handlers run on the receive loop, one datagram at a time, so a slow handler
                    // delays the next receive.
                    DataReceived?.Invoke(this, result.Buffer);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                // Any other error ends the loop after logging, and no further datagrams are
                // raised.
                LS.WriteException(ex);
            }
        }

        public void Dispose()
        {
            _udpClient.Dispose();
        }
    }
}
