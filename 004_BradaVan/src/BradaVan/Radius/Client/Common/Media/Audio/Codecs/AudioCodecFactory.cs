/*
 * Maps a codec kind to an IAudioCodec. Uncompressed gets the pass-through codec, and every other
 * kind gets the codec that yields empty buffers.
 */
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;

namespace BradaVan.Radius.Client.Common.Media.Audio.Codecs
{
    static class AudioCodecFactory
    {
        internal static IAudioCodec Create(AudioCodecKind kind)
        {
            switch (kind)
            {
                case AudioCodecKind.Uncompressed:
                    return new UncompressedCodec();
                default:
                    return new NullAudioCodec();
            }
        }
    }
}
