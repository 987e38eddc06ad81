/*
 * Event data naming a range of interleaved stereo audio: the array reference, a start offset and a
 * byte count.
 */
using System;

namespace BradaVan.Common.Audio.Utils;

public class AudioCombinerEventArgs : EventArgs
{
    public AudioCombinerEventArgs(byte[] stereoAudioBuffer, int offset, int count)
    {
        StereoAudioBuffer = stereoAudioBuffer;
        Offset = offset;
        Count = count;
    }

    public byte[] StereoAudioBuffer { get; }

    public int Offset { get; }

    public int Count { get; }
}
