/*
 * Converts GrpcSvcPdu frames to and from protobuf bytes.
 */
using Google.Protobuf;
using BradaVan.Global.TCPIP.New.Generic;

namespace BradaVan.Radius.Client.Common.Uplink.Iface.BinTcp
{
	internal class BinTcpIfSerializer : IGenericSerializer<GrpcSvcPdu>
	{
		public GrpcSvcPdu Deserialize(byte[] buffer)
		{
			var pdu = GrpcSvcPdu.Parser.ParseFrom(buffer);
			// Frames without an ApiPdu are turned into null. Malformed bytes make ParseFrom throw.
			if (!(pdu?.ApiPdu != null)) return null;
			return pdu;
		}

		public byte[] Serialize(GrpcSvcPdu item)
		{
			return item.ToByteArray();
		}
	}
}
