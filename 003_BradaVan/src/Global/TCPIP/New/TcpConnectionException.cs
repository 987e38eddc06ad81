/*
 * An exception type that records which connection failed, along with the usual message and
 * optional inner exception, so handlers can tell which connection raised it.
 */
using System;
using System.Runtime.Serialization;

namespace BradaVan.Global.TCPIP.New
{
    [Serializable]
    public class TcpConnectionException : Exception
    {
        private readonly ITcpConnection _connection;

        public TcpConnectionException(ITcpConnection connection)
        {
            _connection = connection;
        }

        public TcpConnectionException(ITcpConnection connection, string message) : base(message)
        {
            _connection = connection;
        }

        public TcpConnectionException(ITcpConnection connection, string message, Exception inner) : base(message, inner)
        {
            _connection = connection;
        }
        /// <summary>
        /// The serialization constructor restores only the base exception fields, so Connection is
        /// null on an instance rebuilt this way.
        /// </summary>
        protected TcpConnectionException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }

        public ITcpConnection Connection => _connection;
    }
}
