/*
 * Stream properties the reader hands to every sink at stream start.
 */
namespace BradaVan.Common.Audio.Streaming
{
    public class AudioStreamMetadata
    {
        public int NumChannels { get; set; }
        public int NumSamples { get; set; }
        public int BytesPerSecond { get; set; }
    }
}
