/*
 * Builds the client uplink: one router, a BinTcpIfClient registered under every API ID, and a
 * RadiusSession sharing both. It relays session connect states to the sink and transport states as
 * its own events. Start must set host and port before starting the transport, then log on. If
 * logon fails, it undoes the transport start.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Common.Ssi;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Uplink.Api;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Iface.BinTcp;

namespace BradaVan.Radius.Client.Common.Uplink
{
	public class UplinkController : ISsiObject, IDisposable
	{
		private static readonly LogSource LS = LogSource.CreateDefault();
		private readonly ApiPduRouter _router = new ApiPduRouter();
		private readonly IConnectingStateSink _connectingStateSink;
		private readonly Network.ITransportLayerClient _tlc;


		public string DisplayName => "Uplink";

		public void FillSsiNode(ISsiNode node)
		{
			node.AddObject(Session);
			// The as-cast yields null if the transport is not a BinTcpIfClient.
			node.AddObject(_tlc as BinTcpIfClient);
		}

		public event EventHandler TransportFailed;
		public event EventHandler TransportConnected;


		public Guid SsiObjectId { get; } = Guid.NewGuid();

		public RadiusSession Session { get; }

		public string LastError => Session.LastError;


		public UplinkController(UplinkControllerConfig config, IConnectingStateSink connectingStateSink, bool tlsEnabled)
		{
			_connectingStateSink = connectingStateSink;

			// Registering under ApiIds.All makes every API-addressed PDU on this router go out
			// over TCP.
			_tlc = new BinTcpIfClient(config.BinTcpIfClient, _router,
				ApiIds.All, tlsEnabled);
			_tlc.NotConnected += _tlc_NotConnected;
			_tlc.Connected += _tlc_Connected;

			Session = new RadiusSession(config.RadiusSession, _router, _tlc);
			Session.Connected += Session_Connected;
			Session.Connecting += Session_Connecting;
			Session.Disconnected += Session_Disconnected;
		}

		public async Task<bool> Start(string logonUserId, string logonPassword, string logonHost, int logonPort)
		{
			// Set before _tlc.Start so the first connection attempt uses the given host and port.
			_tlc.ServerIp = logonHost;
			_tlc.ServerPort = logonPort;

			LS.Starting();
			_tlc.Start();
			// The session starts after the transport, since its logon PDUs travel through it.
			var isStarted = await Session.Start(logonUserId, logonPassword);
			if (!isStarted)
			{
				// On failed logon the transport is stopped and the sink told, which hides a shown
				// connecting window.
				_tlc.Stop();
				_connectingStateSink.Disconnected();
			}

			return isStarted;
		}

		/// <summary>
		/// Completes once the session and then the transport have stopped.
		/// </summary>
		public async Task Stop()
		{
			LS.Stopping();

			// Separate try blocks let the transport stop even if stopping the session throws.
			try
			{
				await Session.Stop();
			}
			catch (Exception ex)
			{
				LS.WriteException(ex);
			}

			try
			{
				_tlc.Stop();
			}
			catch (Exception ex)
			{
				LS.WriteException(ex);
			}
		}

		private void Session_Connecting(object sender, EventArgs e)
		{
			_connectingStateSink.Connecting();
		}

		private void Session_Connected(object sender, EventArgs e)
		{
			_connectingStateSink.Connected();
		}

		private void Session_Disconnected(object sender, EventArgs e)
		{
			_connectingStateSink.Disconnected();
		}

		private void _tlc_Connected(object sender, EventArgs e)
		{
			TransportConnected?.Invoke(this, EventArgs.Empty);
		}

		private void _tlc_NotConnected(object sender, EventArgs e)
		{
			// Passes the transport as sender, whereas TransportConnected passes this controller.
			TransportFailed?.Invoke(sender, EventArgs.Empty);
		}

		public void Dispose()
		{
			try
			{
				// Stop is not awaited. Dispose continues once Stop reaches its first await, the
				// rest completes later, and Stop's own catches log its failures.
				Stop();
			}
			catch (Exception ex)
			{
				LS.WriteException(ex);
			}

			_tlc.NotConnected -= _tlc_NotConnected;
			_tlc.Connected -= _tlc_Connected;
		}
	}
}
