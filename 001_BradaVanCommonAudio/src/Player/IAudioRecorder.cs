/*
 * Audio capture set to a content format; it raises NewSamples with each captured byte array.
 */
using System;

namespace BradaVan.Common.Audio.Player
{
    public interface IAudioRecorder : IDisposable
    {
        event EventHandler<byte[]> NewSamples;

        void Initialize(ContentFormat format);
    }
}
