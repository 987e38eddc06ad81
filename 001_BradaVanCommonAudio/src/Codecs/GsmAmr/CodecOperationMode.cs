/*
 * The direction a codec works in: Decode is 0, Encode is 1.
 */
namespace BradaVan.Common.Audio.Codecs.GsmAmr
{
    public enum CodecOperationMode
    {
        Decode = 0,
        Encode = 1
    }
}
