/*
 * The codec variant to use: AmrNb is 0 and AmrWb is 1.
 */
namespace BradaVan.Common.Audio.Codecs.GsmAmr
{
    public enum CodecType
    {
        AmrNb = 0,
        AmrWb = 1
    }
}
