/*
 * Decides whether a ContentFormat counts as audio with a linear Contains search over
 * SupportedAudioFormats; that array is a public writable field, so replacing or editing it changes
 * every answer.
 */
using System.Linq;

namespace BradaVan.Common.Audio;

public static class ContentFormatHelper
{
    public static ContentFormat[] SupportedAudioFormats = new[] {ContentFormat.Audio8K16PcmMono, ContentFormat.Audio8K16PcmStereo, ContentFormat.AudioGsmMono, ContentFormat.AudioGsmStereo, ContentFormat.AudioMuLawMono, ContentFormat.AudioMuLawStereo, ContentFormat.AudioALawMono, ContentFormat.AudioALawStereo, ContentFormat.Audio16K16PcmMono,ContentFormat.Audio16K16PcmStereo};

    public static bool IsAudioFormat(ContentFormat contentFormat)
    {
        return SupportedAudioFormats.Contains(contentFormat);
    }
}
