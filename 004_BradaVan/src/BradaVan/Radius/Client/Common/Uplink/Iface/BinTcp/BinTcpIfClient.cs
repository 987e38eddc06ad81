/*
 * Bridges the router and a TCP connection carrying GrpcSvcPdu frames. It registers under every
 * uplink ID, so PDUs for those APIs are wrapped and sent to the server. Each received frame's
 * ApiPdu is handed back to the router. On each connect, before the connected event, it first
 * announces all other router endpoints.
 */
using System.Linq;
using System.Threading;
using BradaVan.Global.Tools;
using BradaVan.Global.TCPIP.New.Generic;
using BradaVan.Radius.Client.Common.Network;

namespace BradaVan.Radius.Client.Common.Uplink.Iface.BinTcp
{
	public class BinTcpIfClient : RadiusTcpClient<GrpcSvcPdu>, IApiPduHandler
	{
		private static readonly LogSource LS = LogSource.CreateDefault();

		private readonly ApiPduRouter _router;


		public BinTcpIfClient(BinTcpIfClientConfig config, ApiPduRouter router, System.Guid[] uplinkIds,
			bool tlsEnabled) : base(config.ServerIp, config.ServerPort, config.ReconnectTimeMs, new BinTcpIfSerializer(), tlsEnabled)
		{
			LS.Creating();
			_router = router;

			foreach (var uplinkId in uplinkIds)
				_router.RegisterEndpoint(uplinkId, this);
		}

		protected override void OnBeforeConnectedEvent(CancellationToken ct)
		{
			var req = new GrpcSvcPdu();
			// Excludes this client's own uplink IDs. The list sent is the local endpoints, such as
			// each synchronizer's random ID, to which the server may address replies.
			req.EndPointId.AddRange(_router.GetKnownEndpointIds(this).Select(x => Google.Protobuf.ByteString.CopyFrom(x.ToByteArray())));
			SendPdu(req);
		}

		protected override void OnNewReceivedPdu(GrpcSvcPdu pdu)
		{
			_router.HandlePdu(this, pdu.ApiPdu);
		}

		public void HandlePdu(IApiPduHandler sender, ApiPdu pdu)
		{
			// PDUs sent while the client is not started are dropped, not queued.
			if (!IsStarted)
				return;

			var grpcTalkPdu = new GrpcSvcPdu
			{
				ApiPdu = pdu
			};
			SendPdu(grpcTalkPdu);
		}


		public override void Dispose()
		{
			// Deregistering first stops the router from handing new PDUs to a client being torn
			// down.
			_router.DeregisterEndpoint(this);
			base.Dispose();
		}
	}
}
