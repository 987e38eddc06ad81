/*
 * Holds a packet type and an ordered field array, built only through the static factories.
 * GetFieldData returns the data of the first field with the requested id, or null when none
 * matches, which callers check.
 */
using System.Linq;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol
{
    public class AmbeChipPacket
    {
        /// <summary>
        /// Array order is the order Serialize writes fields to the wire.
        /// </summary>
        public AmbeField[] Fields { get; set; } = new AmbeField[0];

        private AmbeChipPacket() { }

        public AmbePacketType PacketType { get; set; }

        public static AmbeChipPacket CreateControlPacket(params AmbeField[] fields)
        {
            return CreatePacket(AmbePacketType.ControlPacket, fields);
        }

        public static AmbeChipPacket CreateChannelPacket(params AmbeField[] fields)
        {
            return CreatePacket(AmbePacketType.ChannelPacket, fields);
        }

        public static AmbeChipPacket CreatePacket(AmbePacketType pt, params AmbeField[] fields)
        {
            return new AmbeChipPacket
            {
                PacketType = pt,
                Fields = fields,
            };
        }

        public byte[] GetFieldData(AmbeFieldIdentifier id)
        {
            var r = Fields.FirstOrDefault(x => x.Id == id);
            return r?.Data;
        }
    }
}
