/*
 * Tags the kind of data a Rif carries, stored in a single byte so every value must stay within 0
 * to 255.
 */
namespace BradaVan.Global.Prot.RawInput
{
    public enum RifType : byte
    {
        Unknown = 0,

        AsnBasedPacket = 1,
        EMail = 2,
        RelayLogFrame = 3,
	    /// <summary>
	    /// Packet data kinds run from 16 to 25 and resume at 32 to 38, leaving 26 to 31 unassigned.
	    /// </summary>
	    PacketData = 16,
	    PacketData_33108 = 17,
	    PacketData_T1IAS = 18,
	    PacketData_1066 = 19,
	    PacketData_PCAP = 20,
	    T1678 = 21,
	    PacketData_PCAPNG = 22,
	    PacketData_PCAP_Header = 23,
	    PacketData_33108_IRI = 24,
	    PacketData_T1IAS_CmII = 25,
	    PacketData_CDMA2000_CII = 32,
	    Jstd = 33,
	    LaesV3 = 34,
	    PacketData_33128 = 35,
	    PacketData_PSPDU = 36,
	    PSPDU_Iri = 37,
	    PacketData_33128_IRI = 38,

        /// <summary>
        /// These values start at 192, well apart from the format codes above.
        /// </summary>
        GoogleVoiceCdcMessage = 192,
        MergerTest = 193,
    }
}
