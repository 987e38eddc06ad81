using System;
using System.IO;
using BradaVan.Global.ExtensionClasses;
using BradaVan.Global.TCPIP.New.Generic;

namespace BradaVan.Common.Ssi.Network
{
    /// <summary>
    /// One message of the self-inspection protocol: GetNodes asks for the node of ObjectId
    /// (Guid.Empty for the root), InvokeAction runs the action ActionName of ObjectId, and Nodes
    /// answers either with the object's node.
    /// </summary>
    public class SsiPdu
    {
        public SsiOpcode Opcode { get; set; }
        public Guid ObjectId { get; set; }
        public string ActionName { get; set; }
        public ISsiNode Node { get; set; }
    }

    /// <summary>
    /// Layout: opcode byte, object id, action name, then for Nodes the node as SsiNodeSerializer
    /// writes it.
    /// </summary>
    public class SsiPduSerializer : IGenericSerializer<SsiPdu>
    {
        private readonly SsiNodeSerializer _nodeSerializer = new SsiNodeSerializer();

        public byte[] Serialize(SsiPdu pdu)
        {
            var ms = new MemoryStream();
            ms.EncodeUint8((int)pdu.Opcode);
            ms.EncodeGuid(pdu.ObjectId);
            ms.EncodeString(pdu.ActionName);
            if (pdu.Node != null)
            {
                var node = _nodeSerializer.Serialize(pdu.Node);
                ms.Write(node, 0, node.Length);
            }
            return ms.ToArray();
        }

        public SsiPdu Deserialize(byte[] buffer)
        {
            var ms = new MemoryStream(buffer);
            var pdu = new SsiPdu
            {
                Opcode = (SsiOpcode)ms.ReadByte(),
                ObjectId = ms.DecodeGuid(),
                ActionName = ms.DecodeString()
            };
            if (ms.Position < ms.Length)
                pdu.Node = _nodeSerializer.Deserialize(buffer[(int)ms.Position..]);
            return pdu;
        }
    }
}
