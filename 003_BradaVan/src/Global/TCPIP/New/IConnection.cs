/*
 * Declares the two sides of a TCP connection: client connections connect themselves and may
 * reconnect automatically after a delay, while server connections are initialized from an accepted
 * TcpClient.
 */
using System;
using System.Net.Security;


namespace BradaVan.Global.TCPIP.New
{
	public interface IClientTcpConnection : ITcpConnection
    {
        bool AutoReconnect { get; set; }
        TimeSpan AutoReconnectDelay { get; set; }
        void Connect();
        event EventHandler<TcpConnectionEventArgs> Connecting;
        event EventHandler<TcpConnectionEventArgs> Connected;
    }

    public interface IServerTcpConnection : ITcpConnection
    {
        void Initialize(System.Net.Sockets.TcpClient client);
    }
}
