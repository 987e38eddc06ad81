/*
 * Declares a disposable TCP server on a local endpoint that raises events as connections are
 * accepted and closed; the generic form also exposes its connections read-only.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace BradaVan.Global.TCPIP.New
{
    public interface ITcpServer : IDisposable
    {
        IPEndPoint LocalEndPoint { get; set; }
        bool IsListening { get; }
        event EventHandler<TcpConnectionEventArgs> ConnectionAccepted;
        event EventHandler<TcpConnectionClosedEventArgs> ClientConnectionClosed;

    }

    public interface ITcpServer<out T> : ITcpServer where T : IServerTcpConnection
    {
        IReadOnlyCollection<T> Connections { get; }
    }
}
