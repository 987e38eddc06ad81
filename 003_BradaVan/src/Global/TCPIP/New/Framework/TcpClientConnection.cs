/*
 * Keeps a client connection alive. Connect starts one background loop that opens a new TcpClient
 * to RemoteEndPoint, raises Connecting and Connected, calls OnConnected and then awaits
 * ReadWriteLoop. After a failed connect or a finished read/write loop, it waits AutoReconnectDelay
 * and retries only while AutoReconnect is true. Faults escaping the loop are logged, and the
 * stored task is cleared when it ends.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using BradaVan.Global.Tools;

namespace BradaVan.Global.TCPIP.New.Framework; 

public abstract class TcpClientConnection<T> : TcpConnection<T>, IClientTcpConnection {

	private readonly string _tag;

	private const int ReconnectHoldTime = 5000;

	private Task _ainLoop;
	
	protected TcpClientConnection() {
		_tag = this.GetType().Name;
		AutoReconnectDelay = TimeSpan.FromMilliseconds(ReconnectHoldTime);
	}

	public bool AutoReconnect { get; set; }
	public TimeSpan AutoReconnectDelay  { get; set; }

	public event EventHandler<TcpConnectionEventArgs> Connecting;
	public event EventHandler<TcpConnectionEventArgs> Connected;

	protected virtual void OnConnected() {}
	public void Connect() {
		// Only one loop may run at once, but a completed loop can be replaced by a new one.
		if(_ainLoop is not null && !_ainLoop.IsCompleted)
			throw new InvalidOperationException("This connection is already in progress");
		_ainLoop = ConnectLoop();
		_ainLoop.ContinueWith(t => {
			_tag.WriteError("Unexpected error in main loop");
			_tag.WriteException(t.Exception);
		}, TaskContinuationOptions.OnlyOnFaulted);
		_ainLoop.ContinueWith(t => _ainLoop = null);
	}

	public override void Dispose() {
		base.Dispose();
		// With AutoReconnect off, the running loop stops at its next retry check instead of
		// waiting and reconnecting.
		AutoReconnect = false;
	}
	
	protected async Task ConnectLoop() {
		while (true) {
			var connectFailed = false;
			ResetCancellationToken();
			try {
				Connecting.SafeInvoke(this, new TcpConnectionEventArgs(this));
				var endPoint = (System.Net.IPEndPoint)RemoteEndPoint!;
				TcpClient = new TcpClient();
				await TcpClient.ConnectAsync(endPoint.Address, endPoint.Port);
				Connected.SafeInvoke(this, new TcpConnectionEventArgs(this));
			} catch(Exception e) {
				DisconnectAndCleanup(e);
				if(!AutoReconnect)
					break;
				connectFailed = true;
			}

			if(connectFailed) {
				await Task.Delay(AutoReconnectDelay);
				continue;
			}
			OnConnected();
			await ReadWriteLoop();
			
			if(!AutoReconnect)
				break;

			await Task.Delay(AutoReconnectDelay);
		}
	}	
	
}
