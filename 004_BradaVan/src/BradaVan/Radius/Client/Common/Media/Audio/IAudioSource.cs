/*
 * Source of audio buffers, identified by a numeric source id.
 */
namespace BradaVan.Radius.Client.Common.Media.Audio
{
    interface IAudioSource
    {
        int SourceId { get; }

        byte[] GetNextAudioBuffer();

        byte[] GetLastAudioBuffer();
    }
}
