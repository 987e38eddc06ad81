/*
 * Audio codec choices: uncompressed audio or GSM AMR-WB.
 */
namespace BradaVan.Radius.Client.Common.Media.Audio.Codecs
{
    public enum AudioCodecKind
    {
        Uncompressed,
        GsmAmrWb,
    }
}
