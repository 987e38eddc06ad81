/*
 * Used in place of a real codec when none is free. Encoding returns seven zero bytes, enough for
 * 49 bits, decoding returns one frame of silence, and all inputs are ignored.
 */
using System.Threading.Tasks;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    public class NullAmbePlus2Codec : IAmbePlus2Codec
    {
        public Task<byte[]> Encode(byte[] pcm8k16)
        {
            return Task.FromResult(new byte[7]);
        }

        public Task<byte[]> Decode(byte[] ambe49bit)
        {
            // 2 bytes per sample*8000hz*(20ms/1000) = 320 for 1 FRAME
            return Task.FromResult(new byte[320]);
        }

        public Task Init()
        {
            return Task.CompletedTask;
        }
    }
}
