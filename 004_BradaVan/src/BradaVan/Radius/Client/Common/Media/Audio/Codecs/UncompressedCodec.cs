/*
 * Passes raw audio through unchanged. Encode returns a fresh copy of the input, and Decode strips
 * the 12-byte fixed RTP header to leave the payload.
 */
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;
using System;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Media.Audio.Codecs
{
    class UncompressedCodec : IAudioCodec
    {
        public byte[] Encode(byte[] uncompressedData)
        {
            byte[] result = new byte[uncompressedData.Length];
            Array.Copy(uncompressedData, result, result.Length);
            return result;
        }

        public byte[] Decode(RtpPacket rtpPacket)
        {
            // A packet of 12 bytes or fewer has no payload and yields an empty array. A 652-byte
            // packet yields 640 bytes.
            if (rtpPacket.Data.Length <= 12)
            {
                return Array.Empty<byte>();
            }
            return rtpPacket.Data.GetSubset(12, rtpPacket.Data.Length - 12);
        }
    }
}
