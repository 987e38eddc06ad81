using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using BradaVan.Global.Prot;
using Google.Protobuf;

namespace RadiusServer
{
	/// <summary>
	/// One TCP connection in the project's framing (4-byte big-endian length, body). A zero-length
	/// frame is a keep-alive and is answered with one. Outgoing frames are queued and written by
	/// one writer task, so senders never block on a slow peer.
	/// </summary>
	internal abstract class FramedConnection
	{
		private static int _lastId;

		private readonly TcpClient _client;
		private readonly NetworkStream _stream;
		private readonly UIntBESizeBodyFramer _framer = new UIntBESizeBodyFramer();
		private readonly Channel<byte[]> _outgoing = System.Threading.Channels.Channel.CreateUnbounded<byte[]>(new UnboundedChannelOptions { SingleReader = true });
		private readonly CancellationTokenSource _cts = new CancellationTokenSource();

		public int Id { get; } = Interlocked.Increment(ref _lastId);
		/// <summary>The address the peer reached this server at.</summary>
		public IPAddress LocalAddress { get; }
		public string Remote { get; }

		protected FramedConnection(TcpClient client)
		{
			_client = client;
			_client.NoDelay = true;
			_stream = client.GetStream();
			LocalAddress = ((IPEndPoint)client.Client.LocalEndPoint).Address;
			Remote = client.Client.RemoteEndPoint?.ToString();
		}

		public void SendFrame(byte[] body)
		{
			_outgoing.Writer.TryWrite(_framer.Frame(body));
		}

		public void Close()
		{
			_outgoing.Writer.TryComplete();
			_cts.Cancel();
			try { _client.Close(); } catch (Exception) { }
		}

		/// <summary>
		/// Reads frames until the peer closes; each non-empty frame goes to onFrame.
		/// </summary>
		public async Task RunAsync(Action<byte[]> onFrame)
		{
			var writer = Task.Run(WriteLoop);
			var buffer = new byte[65536];
			try
			{
				while (true)
				{
					var n = await _stream.ReadAsync(buffer, 0, buffer.Length, _cts.Token);
					if (n == 0)
						break;
					foreach (var frame in _framer.ProcessData(buffer, 0, n))
					{
						if (frame.Length == 0)
						{
							_outgoing.Writer.TryWrite(new byte[4]);
							continue;
						}
						try
						{
							onFrame(frame);
						}
						catch (Exception ex)
						{
							Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} #{Id} frame dropped: {ex.GetType().Name}: {ex.Message}");
						}
					}
				}
			}
			catch (Exception ex) when (ex is IOException || ex is OperationCanceledException || ex is ObjectDisposedException || ex is SocketException || ex is InvalidDataException)
			{
			}
			finally
			{
				Close();
				await writer;
			}
		}

		private async Task WriteLoop()
		{
			try
			{
				await foreach (var frame in _outgoing.Reader.ReadAllAsync(_cts.Token))
					await _stream.WriteAsync(frame, 0, frame.Length, _cts.Token);
			}
			catch (Exception)
			{
				Close();
			}
		}
	}

	/// <summary>
	/// The client's uplink: GrpcSvcPdu envelopes carrying ApiPdus.
	/// </summary>
	internal sealed class UplinkConnection : FramedConnection
	{
		/// <summary>
		/// Per API recipient id, the client endpoints (SenderIds) that have sent to it on this
		/// connection: the ones that API's events are addressed to.
		/// </summary>
		public readonly Dictionary<Guid, HashSet<ByteString>> ApiEndpoints = new Dictionary<Guid, HashSet<ByteString>>();
		/// <summary>The endpoint ids of the client's first envelope.</summary>
		public readonly List<ByteString> AnnouncedEndpoints = new List<ByteString>();
		public Session Session;
		/// <summary>Admin and auth uploads in progress, by file name.</summary>
		public readonly Dictionary<string, MemoryStream> Uploads = new Dictionary<string, MemoryStream>();
		/// <summary>Admin downloads in progress: the read position, by file name.</summary>
		public readonly Dictionary<string, int> Downloads = new Dictionary<string, int>();

		public UplinkConnection(TcpClient client) : base(client)
		{
		}

		public void Send(ApiPdu pdu)
		{
			SendFrame(new GrpcSvcPdu { ApiPdu = pdu }.ToByteArray());
		}
	}

	/// <summary>
	/// A client's media TCP endpoint: first frame "SID=&lt;sid&gt;", then one RTP packet a frame.
	/// </summary>
	internal sealed class MediaConnection : FramedConnection
	{
		public Session Session;

		public MediaConnection(TcpClient client) : base(client)
		{
		}
	}
}
