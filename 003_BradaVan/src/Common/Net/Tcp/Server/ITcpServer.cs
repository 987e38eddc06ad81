/*
 * Declares a listening TCP server whose client objects are TcpServerClient subtypes built by a
 * factory method, with a threading model that can also be set to use a custom TaskScheduler.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace BradaVan.Common.Net.Tcp.Server
{
    public interface ITcpServer<TClientType> where TClientType : TcpServerClient
    {
        IPEndPoint LocalEndPoint { get; set; }
        bool IsListening { get; }
        TcpServerThreadingModel ThreadingModel { get; set; }
        TaskScheduler CustomTaskScheduler { get; set; }
        Func<TClientType> ClientFactoryMethod { get; }
        void Listen(int listeningPort);
        void Listen();
        void Shutdown();
    }

    public enum TcpServerThreadingModel
    {
        GuiThreadOnly = 0,
        Synchronous = 1,
        Custom = 2,
    }
}
