/*
 * Handles an API PDU; the sender argument is itself a handler.
 */
namespace BradaVan.Radius.Client.Common.Uplink
{
    public interface IApiPduHandler
    {
        void HandlePdu(IApiPduHandler sender, ApiPdu pdu);
    }
}
