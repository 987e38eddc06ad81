/*
 * Lists the initial register values a CRC computation can start from.
 */
namespace BradaVan.Global.Tools
{
    public enum InitialCrcValue { Zeros, NonZero1 = 0xffff, NonZero2 = 0x1d0f, }
}
