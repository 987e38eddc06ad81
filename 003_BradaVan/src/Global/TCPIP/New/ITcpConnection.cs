/*
 * Declares a TCP connection that raises property changes and a disconnect event, tracks when data
 * last arrived, and carries SSL settings for its stream. The generic form adds an awaitable send
 * of commands of one type.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Security;
using System.Threading.Tasks;


namespace BradaVan.Global.TCPIP.New
{
    public interface ITcpConnection : IDisposable, INotifyPropertyChanged
    {
        event EventHandler<TcpConnectionClosedEventArgs> Disconnected;
        int Id { get; }
        TimeSpan LastDataAge { get; }
        DateTime LastDataReceived { get; }
        EndPoint RemoteEndPoint { get; }
        void Close();

        /// <summary>
        /// These members take the standard System.Net.Security callbacks and policy used for
        /// certificate checks and encryption.
        /// </summary>
        bool ImplicitSsl { get; set; }
        RemoteCertificateValidationCallback RemoteCertificateValidationCallback { get; set; }
        LocalCertificateSelectionCallback LocalCertificateSelectionCallback { get; set; }
        EncryptionPolicy EncryptionPolicy { get; set; }
    }

    public interface ITcpConnection<in T> : ITcpConnection
    {
        Task Send(T command);
    }
}
