/*
 * Flip returns a new BitArray with the bits in reverse order and leaves the input unchanged, so
 * bits 1,0,0 become 0,0,1.
 */
using System.Collections;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    public static class BitArrayExtensions
    {
        public static BitArray Flip(this BitArray input)
        {
            var output = new BitArray(input.Length);

            for (int i = 0; i < input.Length; i++)
            {
                output[input.Length - 1 - i] = input[i];
            }

            return output;
        }
    }
}
