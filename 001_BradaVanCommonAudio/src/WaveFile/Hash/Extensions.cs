/*
 * Maps each DravozaVersion to the byte size of its stored hash and to the calculators that check
 * that hash; None and unknown values give size 0 and an empty list.
 */
using System.Collections.Generic;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Audio.WaveFile.Hash;

public static class Extensions
{
    public static int GetSize(this DravozaVersion dravozaVersion)
    {
        switch (dravozaVersion)
        {
            case DravozaVersion.Dravoza4:
                return 512;
            case DravozaVersion.Dravoza3:
                return 32;
            case DravozaVersion.Dravoza2:
                return 16;
            default:
                return 0;
        }
    }
    public static List<IHashCalculator> GetHashCalculators(this DravozaVersion dravozaVersion)
    {
        // The caller owns the returned calculators and disposes them after use.
        var hashers = new List<IHashCalculator>();
        switch (dravozaVersion)
        {
            case DravozaVersion.Dravoza4:
                // The thumbprint is read through SimpleCfg under PKThumbprint, with the class's
                // default thumbprint passed as the fallback argument.
                var signed256Hasher = new Sha256SignedHashCalculator(SimpleCfg.Get("PKThumbprint", Sha256SignedHashCalculator.BradaVanDefaultCertificateThumbPrint));
                hashers.Add(signed256Hasher);
                break;
            case DravozaVersion.Dravoza3:
                var hasher256 = new Sha256HashCalculator();
                hashers.Add(hasher256);
                break;
            case DravozaVersion.Dravoza2:
                hashers.Add(new Md5HashCalculator());
                break;
        }
        return hashers;
    }

}
