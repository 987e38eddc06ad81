/*
 * Base event data that gives handlers the connection an event concerns; the closed-connection
 * arguments build on it.
 */
using System;

namespace BradaVan.Global.TCPIP.New
{
    public class TcpConnectionEventArgs : EventArgs
    {
        public TcpConnectionEventArgs(ITcpConnection tcpConnection)
        {
            TcpConnection = tcpConnection; 
        }

        public ITcpConnection TcpConnection { get; private set; }
    }
}
