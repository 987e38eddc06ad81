// A plain stand-in for the Radius server, for running and testing the client here: it is no
// product of ours. It speaks what the client's uplink, session and API proxies send and expect
// (framing, GrpcSvcPdu/ApiPdu envelopes, the protocol messages), keeps its state in memory -
// seeded from a data file (seed.json) - and applies each request to that state, followed by the
// events the client's repositories listen to. It also relays RTP between the clients of a media
// net over its TCP media endpoint.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.ExtensionClasses;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace RadiusServer
{
	/// <summary>
	/// The stand-in server: an uplink listener (the client's logon port) and a media listener (the
	/// TCP media endpoint its media nets name). Usable in-process by tests.
	/// </summary>
	public sealed partial class StubServer : IDisposable
	{
		public const int DefaultPort = 7467;
		public const string DefaultAddress = "127.0.0.1";

		/// <summary>The seed file copied beside the executable.</summary>
		public static string DefaultDataFile => Path.Combine(AppContext.BaseDirectory, "seed.json");

		// The API recipient ids, as the client's ApiIds converts them.
		private static readonly Guid AuthApi = ApiId("BE3389E3-110A-4469-AEC3-F7F6E6D50FD0");
		private static readonly Guid AdminApi = ApiId("B0B6B6A1-4619-45CB-883B-6476F4CC8582");
		private static readonly Guid ChannelsApi = ApiId("3BBDAD5E-F6F4-4E74-993E-C6D6FCB6851B");
		private static readonly Guid MediaApi = ApiId("BD8F38F5-1D21-4DEF-A3E1-D8A700451AFE");
		private static readonly Guid DevicesApi = ApiId("3604F2BE-D01D-4D75-9B84-C8AAC0EB1E46");
		private static readonly Guid UsermanagerApi = ApiId("134CD391-53E3-42D6-BAA7-3F6F97D4BA41");
		private static readonly Guid ZonemanagerApi = ApiId("290F3008-63F8-41E1-862D-84F862BF2669");

		private static Guid ApiId(string text) => Guid.Parse(text).ToBigEndian();

		private sealed class Api
		{
			public string Name;
			public MessageDescriptor Descriptor;
			public Action<Request, IMessage> Handler;
		}

		private readonly Dictionary<Guid, Api> _apis;
		private readonly object _sync = new object();
		private readonly IPEndPoint _endPoint;
		private readonly int _requestedMediaPort;
		private ServerState _state;
		private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
		private readonly List<FramedConnection> _connections = new List<FramedConnection>();
		private readonly CancellationTokenSource _cts = new CancellationTokenSource();
		private TcpListener _uplinkListener;
		private TcpListener _mediaListener;
		private uint _nextSsrc = 1000;

		/// <param name="dataFile">The seed: a JSON file in the form of seed.json.</param>
		/// <param name="endPoint">Where the uplink listens; port 0 takes any free port.</param>
		/// <param name="mediaPort">The TCP media endpoint's port on the same address; 0 takes any free port.</param>
		public StubServer(string dataFile, IPEndPoint endPoint, int mediaPort = 0)
			: this(ServerState.Parse(File.ReadAllText(dataFile)), endPoint, mediaPort)
		{
		}

		public StubServer(string dataFile, string address = DefaultAddress, int port = 0)
			: this(dataFile, new IPEndPoint(IPAddress.Parse(address), port))
		{
		}

		private StubServer(ServerState state, IPEndPoint endPoint, int mediaPort)
		{
			_state = state;
			_endPoint = endPoint;
			_requestedMediaPort = mediaPort;
			_apis = new Dictionary<Guid, Api>
			{
				[AuthApi] = new Api { Name = "Auth", Descriptor = AuthApiPdu.Descriptor, Handler = (r, m) => HandleAuth(r, (AuthApiPdu)m) },
				[AdminApi] = new Api { Name = "Admin", Descriptor = AdminApiPdu.Descriptor, Handler = (r, m) => HandleAdmin(r, (AdminApiPdu)m) },
				[ChannelsApi] = new Api { Name = "Channels", Descriptor = ChannelsApiPdu.Descriptor, Handler = (r, m) => HandleChannels(r, (ChannelsApiPdu)m) },
				[MediaApi] = new Api { Name = "Media", Descriptor = MediaApiPdu.Descriptor, Handler = (r, m) => HandleMedia(r, (MediaApiPdu)m) },
				[DevicesApi] = new Api { Name = "Devices", Descriptor = DevicesApiPdu.Descriptor, Handler = (r, m) => HandleDevices(r, (DevicesApiPdu)m) },
				[UsermanagerApi] = new Api { Name = "Usermanager", Descriptor = UsermanagerApiPdu.Descriptor, Handler = (r, m) => HandleUsermanager(r, (UsermanagerApiPdu)m) },
				[ZonemanagerApi] = new Api { Name = "Zonemanager", Descriptor = ZonemanagerApiPdu.Descriptor, Handler = (r, m) => HandleZonemanager(r, (ZonemanagerApiPdu)m) },
			};
		}

		/// <summary>A server seeded from JSON text in the form of seed.json instead of a file.</summary>
		public static StubServer FromSeed(string seedJson, IPEndPoint endPoint, int mediaPort = 0)
		{
			return new StubServer(ServerState.Parse(seedJson), endPoint, mediaPort);
		}

		/// <summary>The uplink's actual port (after Start).</summary>
		public int Port { get; private set; }

		/// <summary>The TCP media endpoint's actual port (after Start).</summary>
		public int MediaPort { get; private set; }

		public IPAddress Address => _endPoint.Address;

		public void Start()
		{
			_uplinkListener = new TcpListener(_endPoint);
			_uplinkListener.Start();
			Port = ((IPEndPoint)_uplinkListener.LocalEndpoint).Port;
			_mediaListener = new TcpListener(_endPoint.Address, _requestedMediaPort);
			_mediaListener.Start();
			MediaPort = ((IPEndPoint)_mediaListener.LocalEndpoint).Port;
			_ = AcceptLoop(_uplinkListener, c => new UplinkConnection(c));
			_ = AcceptLoop(_mediaListener, c => new MediaConnection(c));
			Log($"listening on {_endPoint.Address}:{Port}, TCP media endpoint on port {MediaPort}");
		}

		public void Stop()
		{
			if (_cts.IsCancellationRequested)
				return;
			_cts.Cancel();
			_uplinkListener?.Stop();
			_mediaListener?.Stop();
			lock (_sync)
			{
				foreach (var c in _connections.ToArray())
					c.Close();
			}
		}

		public void Dispose()
		{
			Stop();
		}

		private async Task AcceptLoop(TcpListener listener, Func<TcpClient, FramedConnection> create)
		{
			while (!_cts.IsCancellationRequested)
			{
				TcpClient client;
				try
				{
					client = await listener.AcceptTcpClientAsync(_cts.Token);
				}
				catch (Exception)
				{
					break;
				}
				_ = Task.Run(() => Serve(create(client)));
			}
		}

		private async Task Serve(FramedConnection connection)
		{
			lock (_sync)
				_connections.Add(connection);
			var kind = connection is UplinkConnection ? "uplink" : "media";
			Log($"#{connection.Id} {kind} connection from {connection.Remote}");
			if (connection is UplinkConnection uplink)
				await uplink.RunAsync(frame => OnUplinkFrame(uplink, frame));
			else
				await connection.RunAsync(frame => OnMediaFrame((MediaConnection)connection, frame));
			lock (_sync)
			{
				_connections.Remove(connection);
				if (connection is UplinkConnection u && u.Session != null)
					EndSession(u.Session, "connection closed");
				if (connection is MediaConnection m && m.Session != null)
					m.Session.MediaConnections.Remove(m);
			}
			Log($"#{connection.Id} {kind} connection closed");
		}

		private static void Log(string text)
		{
			Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {text}");
		}

		// ------------------------------------------------------------------ requests

		/// <summary>One API PDU as received, with the session its Sid names.</summary>
		private sealed class Request
		{
			public UplinkConnection Connection;
			public ApiPdu Pdu;
			public Api Api;
			public string Name;
			public Session Session;
			public string Note = "";
			public string Outcome;
			public bool Deferred;
			/// <summary>Runs after the request is answered and logged.</summary>
			public Action After;
			public bool IsAction => Pdu.RequestId.IsEmpty;
		}

		private void OnUplinkFrame(UplinkConnection connection, byte[] frame)
		{
			var envelope = GrpcSvcPdu.Parser.ParseFrom(frame);
			lock (_sync)
			{
				if (envelope.EndPointId.Count > 0)
				{
					connection.AnnouncedEndpoints.Clear();
					connection.AnnouncedEndpoints.AddRange(envelope.EndPointId);
					Log($"#{connection.Id} envelope: {envelope.EndPointId.Count} client endpoint ids");
				}
				if (envelope.ApiPdu != null)
					HandleApiPdu(connection, envelope.ApiPdu);
			}
		}

		private void HandleApiPdu(UplinkConnection connection, ApiPdu pdu)
		{
			var recipient = pdu.RecipientId.ToByteArray();
			if (recipient.Length != 16 || !_apis.TryGetValue(new Guid(recipient), out var api))
			{
				Log($"#{connection.Id} PDU for an unknown recipient ignored");
				return;
			}
			var apiId = new Guid(recipient);
			if (!pdu.SenderId.IsEmpty)
			{
				if (!connection.ApiEndpoints.TryGetValue(apiId, out var endpoints))
					connection.ApiEndpoints[apiId] = endpoints = new HashSet<ByteString>();
				endpoints.Add(pdu.SenderId);
			}

			var inner = api.Descriptor.Parser.ParseFrom(pdu.InnerPdu);
			var field = inner.Descriptor.Oneofs[0].Accessor.GetCaseFieldDescriptor(inner);
			var args = field == null ? null : (IMessage)field.Accessor.GetValue(inner);
			var request = new Request { Connection = connection, Pdu = pdu, Api = api, Name = field?.PropertyName ?? "None" };
			var sid = GetSid(args);
			if (sid != null && _sessions.TryGetValue(sid, out var session))
				request.Session = session;

			if (field == null)
				ReplyError(request, "Empty PDU");
			else if (request.Session == null && !(api.Descriptor == AuthApiPdu.Descriptor && field.FieldNumber == AuthApiPdu.LogonReqFieldNumber))
				ReplyError(request, "Invalid session id");
			else
				api.Handler(request, inner);

			if (!request.Deferred)
				LogRequest(request);
			request.After?.Invoke();
		}

		private static string GetSid(IMessage args)
		{
			var commonField = args?.Descriptor.FindFieldByNumber(1);
			if (commonField?.FieldType != FieldType.Message || commonField.MessageType != CommonReq.Descriptor)
				return null;
			return ((CommonReq)commonField.Accessor.GetValue(args))?.Sid;
		}

		private void LogRequest(Request r)
		{
			var who = r.Session == null ? "-" : UserOf(r.Session)?.LogonId ?? r.Session.UserId.ToString();
			Log($"#{r.Connection.Id} {who} {r.Api.Name}.{r.Name}{r.Note} -> {r.Outcome ?? (r.IsAction ? "done" : "ok")}");
		}

		/// <summary>Answers a request: same RequestId, to its sender. Actions get no answer.</summary>
		private void Reply(Request r, IMessage inner)
		{
			if (r.IsAction)
				return;
			r.Connection.Send(new ApiPdu
			{
				RequestId = r.Pdu.RequestId,
				SenderId = r.Pdu.RecipientId,
				RecipientId = r.Pdu.SenderId,
				InnerPdu = inner.ToByteString()
			});
		}

		/// <summary>Answers with the API's ErrorEvt, which the proxies report as "Server error: ...".</summary>
		private void ReplyError(Request r, string text)
		{
			r.Outcome = "error: " + text;
			var pdu = (IMessage)Activator.CreateInstance(r.Api.Descriptor.ClrType);
			var errorField = r.Api.Descriptor.Fields.InDeclarationOrder().First(f => f.FieldType == FieldType.Message && f.MessageType == ErrorEvt.Descriptor);
			errorField.Accessor.SetValue(pdu, new ErrorEvt { ErrorText = text });
			Reply(r, pdu);
		}

		private static CommonResp Ok()
		{
			return new CommonResp { Success = true };
		}

		private static CommonResp Fail(Request r, string message)
		{
			r.Outcome = "refused: " + message;
			return new CommonResp { ErrorMessage = message };
		}

		private static GenericResp Generic(CommonResp common)
		{
			return new GenericResp { Common = common };
		}

		// ------------------------------------------------------------------ events

		/// <summary>
		/// Sends an event (no RequestId) to every endpoint of the session's connection that has
		/// talked to this API.
		/// </summary>
		private static void SendEvent(Session session, Guid api, IMessage inner)
		{
			if (!session.Connection.ApiEndpoints.TryGetValue(api, out var endpoints))
				return;
			var from = ByteString.CopyFrom(api.ToByteArray());
			var body = inner.ToByteString();
			foreach (var endpoint in endpoints)
				session.Connection.Send(new ApiPdu { SenderId = from, RecipientId = endpoint, InnerPdu = body });
		}

		private void Broadcast(Guid api, IMessage inner)
		{
			foreach (var session in _sessions.Values)
				SendEvent(session, api, inner);
		}

		// ------------------------------------------------------------------ sessions

		private User UserOf(Session s)
		{
			return _state.Users.FirstOrDefault(u => u.UserId == s.UserId);
		}

		private void EndSession(Session s, string reason)
		{
			_sessions.Remove(s.Sid);
			if (s.Connection.Session == s)
				s.Connection.Session = null;
			foreach (var m in s.MediaConnections.ToArray())
				m.Close();
			s.MediaConnections.Clear();
			foreach (var netId in s.Ssrcs.Keys.ToArray())
			{
				if (_talkers.TryGetValue(netId, out var talker) && talker == s.UserId)
					SetTalker(netId, null, 0);
			}
			foreach (var channelId in s.MonitorChannels.Values.ToArray())
				DeleteChannel(channelId);
			s.MonitorChannels.Clear();
			BroadcastAsset(s.UserId);
			RefreshMediaNets();
			Log($"session {s.Sid} ended: {reason}");
		}
	}

	/// <summary>A logged-on client: one per uplink connection.</summary>
	internal sealed class Session
	{
		public string Sid;
		public long UserId;
		public long ActiveProfileId;
		public UplinkConnection Connection;
		/// <summary>GetAllChannels waits for GetAllAssets to be answered (members load against assets).</summary>
		public bool AssetsAnswered;
		/// <summary>Per media net id, this session's SSRC on it.</summary>
		public readonly Dictionary<long, uint> Ssrcs = new Dictionary<long, uint>();
		/// <summary>The media nets as last handed out, by net id.</summary>
		public Dictionary<long, MediaNet> SentNets = new Dictionary<long, MediaNet>();
		/// <summary>Devices whose media net this session joined (register, group 0).</summary>
		public readonly HashSet<long> JoinedDeviceNets = new HashSet<long>();
		/// <summary>Devices this session registered as control head (group 65).</summary>
		public readonly HashSet<long> ControlHeads = new HashSet<long>();
		/// <summary>Monitored asset id to the monitor channel made for it.</summary>
		public readonly Dictionary<long, long> MonitorChannels = new Dictionary<long, long>();
		public readonly List<MediaConnection> MediaConnections = new List<MediaConnection>();
	}
}
