using System;


namespace BradaVan.Global.Net
{
    /// <summary>
    /// Interface for sending and receiving data over a shared medium.
    /// </summary>
    public interface ITransceiver : IDisposable
    {
        /// <summary>
        /// Raised when data is received.
        /// </summary>
        event EventHandler<byte[]> DataReceived;

        /// <summary>
        /// Send data on the socket to the destination.
        /// </summary>
        /// <param name="data">Array of bytes to send.</param>
        /// <param name="destination">Address to send bytes to.</param>
        void Send(byte[] data, Uri destination);
    }
}
