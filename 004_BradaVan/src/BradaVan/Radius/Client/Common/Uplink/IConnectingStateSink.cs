/*
 * Receives connecting, connected and disconnected transitions as method calls.
 */
namespace BradaVan.Radius.Client.Common.Uplink
{
    public interface IConnectingStateSink
    {
        void Connecting();
        void Connected();
        void Disconnected();
    }

}
