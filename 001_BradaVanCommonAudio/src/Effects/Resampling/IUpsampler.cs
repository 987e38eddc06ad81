namespace BradaVan.Common.Audio.Effects.Resampling
{
    /// <summary>
    /// Doubling the sample rate doubles the output length, so 320 input bytes of 8 kHz PCM16 become
    /// 640 bytes at 16 kHz.
    /// </summary>
    public interface IUpsampler
    {
        /// <summary>
        /// Upsamples the sample buffer from the specified index and count and returns a new upscaled PCM16 8K->16K mono sample buffer.
        /// </summary>
        byte[] UpsampleMonoFrom8to16khz(byte[] sampleBuffer, int offset, int count);

        /// <summary>
        /// Upsamples the sample buffer from the specified index and count and returns a new upscaled PCM16 8K->16K stereo sample buffer.
        /// </summary>
        byte[] UpsampleStereoFrom8to16khz(byte[] sampleBuffer, int offset, int count);
    }
}
