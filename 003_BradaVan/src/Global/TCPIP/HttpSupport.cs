/*
 * Declares HTTP helper types: a packet event handler, a request handler returning a bool, special
 * body encodings, and a header-or-payload receive state.
 */
using System.Net;

using BradaVan.Global.TCPIP;


namespace BradaVan.Global.TCPIP
{
    public delegate void HTTPPacketEventHandler(HTTPPacket sender, HTTPPacketEventArgs e);

    public delegate bool WebRequestHandlerDelegate(HttpListenerRequest request, HttpListenerResponse response);

    public enum SpecialType
    {
        None,
        Multipart_XMixedReplace,
        Application_OctetStream,
        Chunked
    }

    public enum ReceiveState
    {
        Header,
        Payload
    }
}
