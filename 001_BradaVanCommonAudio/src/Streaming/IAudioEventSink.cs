/*
 * Receives audio stream notifications: a start with metadata, raw data blocks and a stop, plus
 * minimization ranges and a nullable checksum result.
 */
namespace BradaVan.Common.Audio.Streaming
{
    public interface IAudioEventSink
    {
        void SetMinimizationRanges(MinimizationRanges minimizationRanges);
        void ShowChecksumResult(bool? chksumOk);
        void AudioStreamStart(AudioStreamMetadata audioStreamMetadata);
        void AudioStreamData(byte[] data);
        void AudioStreamStop();
    }
}
