/*
 * Asynchronous single-frame conversion between PCM bytes and AMBE+2 bytes.
 */
using System.Threading.Tasks;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    public interface IAmbePlus2Codec
    {
        Task<byte[]> Encode(byte[] pcm8k16);
        Task<byte[]> Decode(byte[] ambe49bit);
    }
}
