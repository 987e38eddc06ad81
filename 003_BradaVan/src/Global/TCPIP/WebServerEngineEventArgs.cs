/*
 * Carries a request and its response to handlers; setting Handled true skips RequestReceived after
 * OnRequestReceived and skips the engine's fallback lookups.
 */
using System;
using System.Net;

namespace BradaVan.Global.TCPIP
{
    public class WebServerEngineEventArgs : EventArgs
    {
        public WebServerEngineEventArgs(HttpListenerRequest request, HttpListenerResponse response)
        {
            Request = request;
            Response = response;
        }

        public HttpListenerRequest Request { get; }
        public HttpListenerResponse Response { get; }
        public bool Handled { get; set; }
    }
}
