using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Common.Ssi;
using BradaVan.Common.TCPIP.New.Generic;
using BradaVan.Global.Crypto;
using BradaVan.Global.Prot;
using BradaVan.Global.Tools;
using LocalCertificateSelectionCallback=System.Net.Security.LocalCertificateSelectionCallback;
using SslProtocols=System.Security.Authentication.SslProtocols;
using RemoteCertificateValidationCallback=System.Net.Security.RemoteCertificateValidationCallback;
using Stream=System.IO.Stream;
namespace BradaVan.Global.TCPIP.New.Generic {

/// <summary>
/// This client will enqueue an array of bytes for each <see cref="TPdu"/> provided to <see cref="SendPdu"/> and it will invoke <see cref="NewReceivedPdu"/> when a new <see cref="TPdu"/> is available.
/// This client also has failover capability. It toggles between the primary and the secondary server IP on each connection attempt until one is connected.
/// </summary>
/// <typeparam name="TPdu"></typeparam>
public class GenericTcpClient<TPdu> : IPduClient<TPdu>, ISsiObject {
	private readonly bool _tlsEnabled;
	protected bool _failoverMode;
	private SslStreamEx _sslStream;
	public LocalCertificateSelectionCallback LocalCertCallback;
	private readonly long _reconnectTimeMs;
	private readonly IGenericSerializer<TPdu> _serializer;
	private readonly SizeBodyFramer _framer;
	private TcpClient _tcpClient;
	private CancellationTokenSource _cts;
	private Task _readerTask;
	private readonly LogSource LS = LogSource.CreateDefault();

	#region ISsiObject Implementation

	private int _bytesReceived;
	private int _bytesSent;

	/// <summary>
	/// Called by SSI System to display state information about the PDU client on the screen.
	/// </summary>
	/// <param name="node"></param>
	/// <remarks>Override to enhance this information.</remarks>
	public virtual void FillSsiNode(ISsiNode node) {
		node.AddAttribute("Failover Mode", () => _failoverMode);

		if (_failoverMode) {
			node.AddAttribute("Using Primary", () => UsingPrimary);
			node.AddAttribute("Primary Server IP", () => PrimaryServerIp);
			node.AddAttribute("Primary Server Port", () => PrimaryServerPort);
			node.AddAttribute("Secondary Server IP", () => SecondaryServerIp);
			node.AddAttribute("Secondary Server Port", () => SecondaryServerPort);
		}
		else {
			node.AddAttribute("Server IP", () => PrimaryServerIp);
			node.AddAttribute("Server Port", () => PrimaryServerPort);
		}

		node.AddAttribute("Reconnect Time [ms]", () => _reconnectTimeMs);
		node.AddAttribute("Serializer", () => _serializer.GetType().Name);
		node.AddAttribute("Framer", () => _framer.GetType().Name);
		node.AddAttribute("TLS Mode", () => _tlsEnabled);
		node.AddAttribute("Send Queue Size", () => _sendQueue.Count);
		node.AddAttribute("Total Bytes received", () => _bytesReceived);
		node.AddAttribute("Total Bytes sent", () => _bytesSent);
	}
	public Guid SsiObjectId { get; } = Guid.NewGuid();

	public virtual string DisplayName { get; protected set; } = "Generic Tcp Client";

	#endregion
	public X509CertificateCollection CertCollection { get; set; } = new X509CertificateCollection();

	public bool AnswerKeepAlive { get; protected set; } = true;

	public TimeSpan ReadTimeOut { get; protected set; } = TimeSpan.MaxValue;

	public string TlsCnPrefix { get; protected set; } = "bradavan";

	public bool UsingPrimary { get; private set; } = true;

	public GenericTcpClient(string serverIp, int serverPort, long reconnectTimeMs, IGenericSerializer<TPdu> serializer, SizeBodyFramer framer, bool tlsEnabled) : this(serverIp, serverPort, serverIp, serverPort, reconnectTimeMs, serializer, framer, tlsEnabled){}

	private readonly object _internalLock = new object();
	private readonly BlockingCollection<TPdu> _sendQueue = new BlockingCollection<TPdu>();

	/// <summary>
	/// CTOR for failover mode.
	/// </summary>
	/// <param name="primaryServerIp"></param>
	/// <param name="primaryServerPort"></param>
	/// <param name="secondaryServerIp"></param>
	/// <param name="secondaryServerPort"></param>
	/// <param name="reconnectTimeMs"></param>
	/// <param name="serializer"></param>
	/// <param name="framer"></param>
	/// <param name="tlsEnabled"></param>
	public GenericTcpClient(string primaryServerIp, int primaryServerPort, string secondaryServerIp, int secondaryServerPort, long reconnectTimeMs, IGenericSerializer<TPdu> serializer, SizeBodyFramer framer, bool tlsEnabled) {
		PrimaryServerIp = primaryServerIp;
		PrimaryServerPort = primaryServerPort;
		SecondaryServerIp = secondaryServerIp;
		SecondaryServerPort = secondaryServerPort;
		_reconnectTimeMs = reconnectTimeMs;
		_serializer = serializer;
		_framer = framer;
		_tlsEnabled = tlsEnabled;
	}

	private bool IsRemoteHost(bool tlsEnabled, string serverIp)	{
		IPAddress ipaServer = IPAddress.Parse(serverIp);
		foreach (var netInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())	{
			if (netInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Ethernet || netInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetT || netInterface.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.GigabitEthernet){
				System.Text.StringBuilder IPaddr = new System.Text.StringBuilder();
				foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ip in netInterface.GetIPProperties().UnicastAddresses) {
					IPaddr.Append(ip.Address);
					IPaddr.Append(" | ");
					if (SubnetMatch(ipaServer, ip)){
						return false;
					}
				}
				LS.WriteDebug(string.Format("Name: {0} Addr: {1} IPProps: {2}", netInterface.Name, netInterface.GetPhysicalAddress(), IPaddr));
			}
		}
		return tlsEnabled;
	}

	private bool SubnetMatch(IPAddress ipaServer, System.Net.NetworkInformation.UnicastIPAddressInformation ip)
	{
		if (ipaServer.GetAddressBytes()[0] == ip.Address.GetAddressBytes()[0] &&
		    ipaServer.GetAddressBytes()[1] == ip.Address.GetAddressBytes()[1] &&
		    ipaServer.GetAddressBytes()[2] == ip.Address.GetAddressBytes()[2])
			return true;
		else
			return false;
	}

	/// <summary>
	/// Specify if the framed data will be first un-GZIPped.
	/// </summary>
	public bool DeGzipReceivedFrames { get; set; }

	public bool DisableNagle { get;set; }

	public string ServerIp {
		get => UsingPrimary
			? PrimaryServerIp
			: SecondaryServerIp;
		set {
			if (UsingPrimary)
				PrimaryServerIp = value;
			else
				this.SecondaryServerIp = value;
		}
	}

	public int ServerPort {
		get => UsingPrimary
			? PrimaryServerPort
			: SecondaryServerPort;
		set {
			if (UsingPrimary)
				PrimaryServerPort = value;
			else
				this.SecondaryServerPort = value;
		}
	}

	public virtual void Dispose() {
		this.Stop();
	}

	public event EventHandler Connected;

	public event EventHandler NotConnected;

	public event EventHandler<TPdu> NewReceivedPdu;

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void Start() {
		if (IsStarted)
			return;
		LS.Starting();
		ClearSendQueue();
		_cts = new CancellationTokenSource();
		_readerTask = Task.Run(() => ExecuteRead(_cts.Token), _cts.Token);
		IsStarted = true;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void Stop() {
		if (!IsStarted)
			return;
		LS.Stopping();
		try {
			_cts.Cancel();
			try {
				_tcpClient?.Close();
			}
			catch {
			}

			_readerTask.Wait(3000);
		}
		catch (Exception ex) {
			LS.WriteException(ex);
		}
		IsStarted = false;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void Reset() {
		LS.WriteNormal("Resetting...");
		_tcpClient?.Close();
	}

	public bool IsStarted { get; private set; }

	public bool IsConnected { get; private set; }

	public string PrimaryServerIp { get; set; }

	public int PrimaryServerPort { get; set; }

	public string SecondaryServerIp { get; set; }

	public int SecondaryServerPort { get; set; }

	private void ExecuteWrite(CancellationToken ct) {
		try {
			while(!ct.IsCancellationRequested) {
				LS.WriteDebug("Writer task started.");
				foreach(var item in _sendQueue.GetConsumingEnumerable(ct)) {
					try {
						// ensure that serialized data is not mangled by async sending.
						lock(_internalLock) {
							try {
								LS.WriteDebug("Sending item...");
								var data = _serializer.Serialize(item);
								var framedData = _framer.Frame(data);
								this.GetStream().Write(framedData, 0, framedData.Length);
								_bytesSent += framedData.Length;
							}
							catch(AggregateException e) {
								LS.WriteError("Error while sending - closing tcp client.");
								LS.WriteException(e);
								_tcpClient.Close();
							}
							catch(Exception e) {
								LS.WriteError("Error while sending - closing tcp client.");
								LS.WriteException(e);
								_tcpClient.Close();
							}
						}
					}
					catch(Exception e) {
						LS.WriteException(e);
					}
				}
			}
		}
		catch(OperationCanceledException){}
		catch(Exception e ) {
			LS.WriteException(e);
		}
		LS.WriteDebug("Writer task finished.");
	}

	private void SendKeepAlive() {
		lock(_internalLock) {
			this.GetStream().Write(new byte[4], 0, 4);
		}
	}

	// A Task, not void, so that Stop waits for the loop to end before a new Start begins.
	private async Task ExecuteRead(CancellationToken ct) {
		while(!ct.IsCancellationRequested) {
			_tcpClient = new TcpClient() { ReceiveTimeout = 15000, SendTimeout = 10000, NoDelay = this.DisableNagle };
			var recBuffer = new byte[65536];
			var writerCts = new CancellationTokenSource();
			Task writerTask = null;
			try {
				this.LS.WriteNormal("Attempting to connect transport layer connection...");
				if(this._failoverMode) {
					// switch between primary and secondary
					UsingPrimary = !UsingPrimary;
				}
				var mode=_failoverMode?(UsingPrimary?"Redundant-Primary":"Redundant-Secondary"):"Non-Redundant";
				this.LS.WriteNormal($"Connecting to {ServerIp}:{ServerPort} mode={mode}");
				_tcpClient.Connect(ServerIp, ServerPort);
				this.OnBeforeConnectedEvent(ct);
				if(this._tlsEnabled&& !this.InitSslStream())
					throw new Exception("Failed to initialize TLS");
				this.LS.WriteNormal("Connected.");
				this.IsConnected = true;
				this.Connected?.Invoke(this, EventArgs.Empty);
				// launch writer task.
				writerTask = Task.Run(() => this.ExecuteWrite(writerCts.Token), ct);
				while(!ct.IsCancellationRequested) {
					this._tcpClient.ReceiveTimeout = (int) this.ReadTimeOut.TotalMilliseconds;
					var readBytes = await this.GetStream().ReadAsync(recBuffer, 0, recBuffer.Length, ct);
					if(this.LS.IsDebugging())
						this.LS.WriteDebug($"Received: {readBytes} bytes.");
					if(readBytes == 0)
						throw new Exception("read 0");
					this._bytesReceived += readBytes;
					foreach(var frame in this._framer.ProcessData(recBuffer, 0, readBytes)) {
						// a zero length frame was received. It's keepalive.
						if(frame.Length == 0 && this.AnswerKeepAlive) {
							this.SendKeepAlive();
							continue;
						}

						var deGzip = this.DeGzipReceivedFrames ? ZipTool.DecompressBytes(frame) : frame;
						var receivePdu = this._serializer.Deserialize(deGzip);
						if(receivePdu != null)
							try {
								this.OnNewReceivedPdu(receivePdu);
								this.NewReceivedPdu?.Invoke(this, receivePdu);
							}
							catch(Exception e) {
								this.LS.WriteException(e);
								// if there was an exception in the OnNewReceivedPdu, give it a chance T to recover by waiting a while. 
								await Task.Delay(300, ct);
							}
					}
				}
			}
			catch(System.IO.IOException e)
			{
				if(e.InnerException is SocketException se)
				{
					switch(se.ErrorCode)
					{
						case 10004: // A blocking operation was interrupted by a call to WSACancelBlockingCall
							this.LS.WriteNormal("Reader loop was canceled.");
							break;
						case 10060://  A connection attempt failed because the connected party did not properly respond after a period  
							this.LS.WriteNormal("Reader time out (no keep alive)");
							break;
						default:
							this.LS.WriteException(se);
							break;
					}
				}
			}
			catch(Exception e) {
				this.LS.WriteException(e);
			}
			try {
				try{_tcpClient.Dispose();}
				catch {/* ignored*/}

				this.IsConnected = false;
				_tcpClient = null;
				try {
					writerCts.Cancel();
					writerTask?.Wait(3000);
				}
				catch(Exception e) {
					this.LS.WriteException(e);
				}

				this.LS.WriteNormal("Not connected.");
				this.NotConnected?.Invoke(this, EventArgs.Empty);
			}
			catch(Exception e) {
				this.LS.WriteException(e);
			}
			this.ClearSendQueue();
			if(ct.IsCancellationRequested)
				break;
			this.LS.WriteNormal($"Reconnecting in {this._reconnectTimeMs}ms...");
			try {
				await Task.Delay(TimeSpan.FromMilliseconds(this._reconnectTimeMs), ct);
			}
			catch(OperationCanceledException){}
			if(ct.IsCancellationRequested)
				break;
		}
	}

	private Stream GetStream() => _tlsEnabled
		? _sslStream
		: _tcpClient.GetStream() as Stream;

	/// <summary>Initializes the Ssl Stream<br />Information on sockets can be found here: https://msdn.microsoft.com/en-us/library/system.net.sockets.tcplistener.aspx</summary>
	/// <returns>True if the SSL handshake is successful</returns>
	private bool InitSslStream() {
		try
		{
			_sslStream = new SslStreamEx(_tcpClient.GetStream(), false, RemoteCallback, LocalCertCallback, EncryptionPolicy.RequireEncryption);
			_sslStream.AuthenticateAsClient(ServerIp, CertCollection, SslProtocols.Tls | SslProtocols.Tls12, false); // New client must support TLS1.2
			return true;
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
			LS.WriteError("SSL Handshake Failed.");
			LS.WriteException(e);
		}
		return false;
	}

	private bool RemoteCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) {
		LS.WriteDebug("SSLClient_remoteCallback called. (inside of SSLClient.cs) ");
		var cert = new X509Certificate2(certificate);
		var commonName = CertHelper.ExtractCommonName(cert);
		var isValid = cert.Verify();
		if(commonName.ToLower().StartsWith(this.TlsCnPrefix))
			// local SFRP certs (machine specific and concentrator specific) must always match for SignalServerLib
		{
			chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreCtlNotTimeValid | X509VerificationFlags.IgnoreEndRevocationUnknown | X509VerificationFlags.IgnoreCertificateAuthorityRevocationUnknown;
		}
		isValid = chain.Build(cert);
		// Only the program's own certificates above may name another host; the client reaches them by address.
		if(!commonName.ToLower().StartsWith(this.TlsCnPrefix) && (sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) != 0)
			isValid = false;

		LS.WriteDebug("Verifying Remote Certificate: " + commonName + " : " + (isValid ? "IsValid" : "Failed Verification") + " ");
		return isValid;
	}

	public void SendPdu(TPdu pdu) => _sendQueue.Add(pdu);

	private void ClearSendQueue() {
		while(_sendQueue.TryTake(out var item)) {}
	}

	protected virtual void OnBeforeConnectedEvent(CancellationToken ct) {}
	protected virtual void OnNewReceivedPdu(TPdu pdu) {}
}

internal class SslStreamEx:SslStream {
	public SslStreamEx(Stream innerStream):base(innerStream) { IsDisposed = false; }
	public SslStreamEx(Stream innerStream, bool leaveInnerStreamOpen):base(innerStream, leaveInnerStreamOpen) { IsDisposed = false; }
	public SslStreamEx(Stream innerStream, bool leaveInnerStreamOpen, RemoteCertificateValidationCallback userCertificateValidationCallback):base(innerStream, leaveInnerStreamOpen, userCertificateValidationCallback) { IsDisposed = false; }
	public SslStreamEx(Stream innerStream, bool leaveInnerStreamOpen, RemoteCertificateValidationCallback userCertificateValidationCallback, LocalCertificateSelectionCallback userCertificateSelectionCallback):base(innerStream, leaveInnerStreamOpen, userCertificateValidationCallback, userCertificateSelectionCallback) { IsDisposed = false; }
	public SslStreamEx(Stream innerStream, bool leaveInnerStreamOpen, RemoteCertificateValidationCallback userCertificateValidationCallback, LocalCertificateSelectionCallback userCertificateSelectionCallback, EncryptionPolicy encryptionPolicy):base(innerStream, leaveInnerStreamOpen, userCertificateValidationCallback, userCertificateSelectionCallback, encryptionPolicy) { IsDisposed = false; }
	internal bool IsDisposed { get; set; }
	protected override void Dispose(bool disposing) {
		//If an SslStream throw exception from inner stream, the SslStream will not be Disposed. 
		//A call to its Dispose( void ) will result in another Exception and that was the cause of this bug report.
		IsDisposed = true;
		base.Dispose(disposing);
	}
}

/// <summary>
/// String serializer.
/// </summary>
public class StringSerializer : IGenericSerializer<string> {
	private readonly System.Text.Encoding _encoding;
	/// <summary>
	/// CTOR.
	/// </summary>
	/// <param name="encoding">The encoding to use. When null, the default system encoding will be set.</param>
	public StringSerializer(System.Text.Encoding encoding = null) {
		if(encoding == null) encoding = System.Text.Encoding.Default;
		_encoding = encoding;
	}
	/// <summary>
	/// Deserialize byte[] into string.
	/// </summary>
	/// <param name="buffer"></param>
	/// <returns></returns>
	public string Deserialize(byte[] buffer) => _encoding.GetString(buffer);

	/// <summary>
	/// Serializes a string into a byte array.
	/// </summary>
	/// <param name="str"></param>
	/// <returns></returns>
	public byte[] Serialize(string str) => _encoding.GetBytes(str);
}

}
