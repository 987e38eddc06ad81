namespace BradaVan.Common.Audio
{
    /// <summary>
    /// Sample formats by rate, encoding and channel count; the numeric values are explicit, so
    /// reordering members keeps them.
    /// </summary>
    public enum ContentFormat
    {
        Audio8K16PcmMono = 0,
        Audio8K16PcmStereo = 1,
        AudioGsmMono = 2,
        AudioGsmStereo = 3,
        AudioMuLawMono = 4,
        AudioMuLawStereo = 5,
        AudioALawMono = 6,
        AudioALawStereo = 7,
        Audio16K16PcmMono = 8,
        Audio16K16PcmStereo = 9,
        Multimedia = 50,
        Unknown = 255
    }
}
