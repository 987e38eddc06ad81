namespace BradaVan.Radius.Client.Common.Media
{
    static class MediaConstants
    {
        internal const int AUDIO_BUFFER_LENGTH_MS = 20;

        /// <summary>
        /// Tone amplitude for BTP/tray warning/deny and external ack/nack.
        ///
        /// This tone is played through the USB audio device which is shared with
        /// local radio/intercom.
        /// </summary>
        internal const int WARNING_TONE_AMPLITUDE = 12000;

        // for uncompressed audio
        internal const int AUDIO_SAMPLING_RATE = 16000;
        internal const int BYTES_PER_SAMPLE = 2;
        /// <summary>
        /// 20 ms at 16000 Hz gives 320 samples. At 2 bytes each, that is 640 bytes mono and 1280
        /// bytes stereo.
        /// </summary>
        internal const int AUDIO_BUFFER_NUM_SAMPLES = AUDIO_BUFFER_LENGTH_MS * AUDIO_SAMPLING_RATE / 1000;
        internal const int AUDIO_BUFFER_SIZE_MONO = AUDIO_BUFFER_NUM_SAMPLES * BYTES_PER_SAMPLE;
        internal const int AUDIO_BUFFER_SIZE_STEREO = AUDIO_BUFFER_SIZE_MONO * 2;

        internal const int SPECIAL_TONE_SSRC = 100;
    }
}
