/*
 * Lists the states of a DLE/SOH byte framer and the checksum kinds a frame may use, each mapped to
 * a protocol setting value.
 */
namespace BradaVan.Global.Prot
{
    public enum SSFState
    {
        FRAMER_LOOKING_FOR_START_DLE,
        FRAMER_LOOKING_FOR_SOH,
        FRAMER_CAPTURING_DATA,
        FRAMER_LOOKING_FOR_POST_DLE
    }

    public enum SSFType
    {
        CheckSum_None,      // CurrProtocol.SSF_TYPE = 0
        CheckSum_Mod256,    // CurrProtocol.SSF_TYPE = 1
        CheckSum_CRC16,     // CurrProtocol.SSF_TYPE = 2
    }
}
