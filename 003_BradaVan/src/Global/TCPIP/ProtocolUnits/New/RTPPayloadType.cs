/*
 * Lists static RTP payload type numbers for common audio codecs.
 */
namespace BradaVan.Global.TCPIP.ProtocolUnits.New
{
    public enum RTPPayloadType
    {
        PCMU = 0,
        GSM = 3,
        G723 = 4,
        DVI8000 = 5,
        DVI16000 = 6,
        PCMA = 8,
        G722 = 9,
        G728 = 15,
        G729 = 18
    }
}
