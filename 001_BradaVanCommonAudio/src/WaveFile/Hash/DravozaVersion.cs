/*
 * Hash chunk versions a file can carry; None means none was found.
 */
namespace BradaVan.Common.Audio.WaveFile.Hash;

public enum DravozaVersion
{
    None = 0,
    Dravoza2 = 1,
    Dravoza3,
    Dravoza4,
}
