/*
 * Event data for a connection that has closed, carrying the exception that ended it, or null when
 * no exception caused the close.
 */
using System;

namespace BradaVan.Global.TCPIP.New
{
    public class TcpConnectionClosedEventArgs : TcpConnectionEventArgs
    {
        public TcpConnectionClosedEventArgs(ITcpConnection tcpConnection, Exception e)
            : base(tcpConnection)
        {
            Exception = e;
        }

        public Exception Exception { get; private set; }
        public bool IsDueToException { get { return Exception != null; } }
    }
}
