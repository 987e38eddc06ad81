/*
 * Codec that passes no audio: Encode and Decode both return an empty byte array, whatever the
 * input.
 */
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;
using System;

namespace BradaVan.Radius.Client.Common.Media.Audio.Codecs
{
    class NullAudioCodec : IAudioCodec
    {
        public byte[] Encode(byte[] uncompressedData)
        {
            return Array.Empty<byte>();
        }

        public byte[] Decode(RtpPacket rtpPacket)
        {
            return Array.Empty<byte>();
        }
    }
}
