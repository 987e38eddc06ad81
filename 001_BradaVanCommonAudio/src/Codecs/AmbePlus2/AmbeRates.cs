/*
 * Rate table indices sent in the PKT_RATET field during initialization.
 */
namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    internal enum AmbeRates
    {
        R2450_1150 = 33,
        R2450_0 = 34
    }
}
