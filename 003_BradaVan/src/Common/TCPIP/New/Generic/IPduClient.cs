/*
 * Declares a client that sends PDUs of one type and raises received ones.
 */
using System;

namespace BradaVan.Common.TCPIP.New.Generic
{
    public interface IPduClient<TPdu>
    {
        event EventHandler<TPdu> NewReceivedPdu;
        void SendPdu(TPdu pdu);
    }
}
