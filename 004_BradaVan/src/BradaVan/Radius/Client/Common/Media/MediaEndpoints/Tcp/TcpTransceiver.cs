/*
 * Carries media PDUs over a TCP connection to one media server. It identifies the session by
 * sending its SID before the connected event, and raises received PDUs unchanged as DataReceived.
 */
using System;
using System.Text;
using System.Threading;
using BradaVan.Global.Net;
using BradaVan.Global.TCPIP.New.Generic;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Network;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;

namespace BradaVan.Radius.Client.Common.Media.MediaEndpoints.Tcp
{
    internal class TcpTransceiver : RadiusTcpClient<byte[]>, ITransceiver
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private readonly ISessionProvider _sessionProvider;

        public event EventHandler<byte[]> DataReceived;

        /// <summary>
        /// The destination is ignored because the connection already targets a single server.
        /// </summary>
        public void Send(byte[] data, Uri destination)
        {
            base.SendPdu(data);
        }

        public TcpTransceiver(
            string serverIp,
            int serverPort,
            long reconnectTimeMs,
            IGenericSerializer<byte[]> serializer,
            ISessionProvider sessionProvider,
            bool tlsEnabled)
                : base(serverIp, serverPort, reconnectTimeMs, serializer, tlsEnabled)
        {
            _sessionProvider = sessionProvider;
        }

        protected override void OnBeforeConnectedEvent(CancellationToken ct)
        {
            // Sent as an ASCII PDU ahead of the connected event, so the server sees the session id
            // before any audio on that connection.
            base.SendPdu(Encoding.ASCII.GetBytes("SID="+_sessionProvider.Sid));
            LS.WriteNormal("TCP media connection to " + ServerIp + " established.");
        }

        protected override void OnNewReceivedPdu(byte[] pdu)
        {
            DataReceived?.Invoke(this, pdu);
        }
    }
}
