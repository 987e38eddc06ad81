using System;
using System.Net.Sockets;
using BradaVan.Global.Tools;

namespace BradaVan.Global.TCPIP
{ 
    public class TcpSocketTest
    {
        /// <summary>
        /// Returns true only if a TCP connection to url:port opens. Any exception is logged and
        /// returns false. The 3-second timeouts govern send and receive, not Connect.
        /// </summary>
        public static bool Test(string url, int port)
        {
            try
            {
                using (TcpClient tcp = new TcpClient())
                {
                    // Configure timeouts
                    tcp.ReceiveTimeout = 3000; // in milliseconds
                    tcp.SendTimeout = 3000;
                    // Connect and end quickly
                    tcp.Connect(url, port);
                    tcp.Close();
                    // All good... return true
                    return true;
                }
            }
            catch (Exception e)
            {
                LS.WriteException(e);
                // Some error happened! Probably no network...
                return false;
            }
        }
  
        private static readonly LogSource LS = LogSource.CreateDefault();
    }
}
