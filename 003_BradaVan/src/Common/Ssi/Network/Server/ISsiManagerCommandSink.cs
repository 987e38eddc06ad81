/*
 * Declares a sink that accepts SSI PDUs as commands to send.
 */
namespace BradaVan.Common.Ssi.Network.Server
{
    public interface ISsiManagerCommandSink
    {
        void Send(SsiPdu command);
    }
}
