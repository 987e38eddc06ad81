/*
 * Passes byte arrays through unchanged in both directions, so a generic client can carry raw
 * frames without any encoding step.
 */
using BradaVan.Global.Prot;
using BradaVan.Global.TCPIP.New.Generic;

namespace BradaVan.Radius.Client.Common.Network
{
    #region ByteArraySerializer
    class ByteArraySerializer : IGenericSerializer<byte[]>
    {
        public byte[] Deserialize(byte[] buffer)
        {
            return buffer;
        }
        public byte[] Serialize(byte[] item)
        {
            return item;
        }
    }
    #endregion
}
