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
        // 11025 Hz 16-bit mono PCM, the sound effects' format.
        Wav11025 = 10,
        // The Radius media path is 16 kHz 16-bit PCM: the player plays the mix in stereo (20 ms
        // blocks), the recorder captures mono.
        RadiusPcm16Khz16Bit20Ms = Audio16K16PcmStereo,
        RadiusPcm16Khz16Bit5Ms = Audio16K16PcmMono,
        Multimedia = 50,
        Unknown = 255
    }
}
