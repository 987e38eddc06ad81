/*
 * Lists RTP payload type numbers, including G721 at 2 and EVRC at dynamic value 97.
 */
namespace BradaVan.Global.TCPIP.ProtocolUnits
{
	/// <summary>
	/// See http://www.ietf.org/rfc/rfc1890.txt
	/// </summary>
	public enum RTPPayloadType
	{
		PCMU = 0,
		G721 = 2,
		GSM = 3,
		G723 = 4,
		PCMA = 8,
		G722 = 9,
		G728 = 15,
		G729 = 18,
		EVRC = 97
	}
}
