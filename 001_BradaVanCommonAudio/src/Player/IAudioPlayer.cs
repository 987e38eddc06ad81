/*
 * Audio output that is set up with a content format and buffer duration, then given raw sample
 * arrays.
 */
using System;

namespace BradaVan.Common.Audio.Player
{
    public interface IAudioPlayer : IDisposable
    {
        void Initialize(ContentFormat format, TimeSpan playbackBufferSize);

        void PlayAudioSamples(byte[] sampleBuffer);
    }
}
