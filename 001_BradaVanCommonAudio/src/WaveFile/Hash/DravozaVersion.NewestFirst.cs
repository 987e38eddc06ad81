namespace BradaVan.Common.Audio.WaveFile.Hash
{
    /// <summary>
    /// Members are not in version order; Dravoza4 has the lowest value.
    /// </summary>
    public enum DravozaVersion
    {
        // ReSharper disable once InconsistentNaming
        Unknown = 0,
        // ReSharper disable once InconsistentNaming
        Dravoza4 = 1,
        // ReSharper disable once InconsistentNaming
        Dravoza3 = 2,
        // ReSharper disable once InconsistentNaming
        Dravoza2 = 3
    }
}
