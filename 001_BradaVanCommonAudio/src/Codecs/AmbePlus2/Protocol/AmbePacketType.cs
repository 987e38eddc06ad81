/*
 * Packet type byte written after the size in each serialized frame.
 */
namespace BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol
{
    public enum AmbePacketType
    {
        ControlPacket = 0,
        ChannelPacket = 1,
        SpeechPacket = 2
    }
}
