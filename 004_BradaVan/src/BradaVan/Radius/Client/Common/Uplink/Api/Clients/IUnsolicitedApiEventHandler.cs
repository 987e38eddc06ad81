/*
 * Receives the raw bytes of an unsolicited API event for processing.
 */
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients
{
    public interface IUnsolicitedApiEventHandler
    {
        void ProcessUnsolicitedEvent(byte[] data);
    }
}
