/*
 * Holds two audio helpers that keep state between calls. AGC scales 16-bit samples in 80-sample
 * blocks with a gain that carries over from block to block and from call to call: the gain drifts
 * by a fixed step each block and is cut back whenever a block would reach 30000. Its gain, step
 * and thresholds are published to an SSI node. AudioCombiner interleaves two one-byte-per-sample
 * channels into a single stereo buffer, fills positions the lagging channel has not reached with a
 * filler byte, and raises StereoAudioReady for each stretch both channels have covered.
 */
using System;
using System.ComponentModel;
using BradaVan.Global.Tools;
using BradaVan.Common.Ssi;
using System.Runtime.InteropServices;

namespace BradaVan.Common.Audio.Utils;



public class AGC:ISsiObject
{
    private float _agcGain;
    private float _agcChange;
    private int _lowerThreshold;
    private int _upperThreshold;
    public Guid SsiObjectId => m_ssiObjectId;
    private Guid m_ssiObjectId = Guid.NewGuid();
    public string DisplayName => "AGC";

    public void FillSsiNode(ISsiNode node)
    {
        node.AddAttribute("Gain", () => _agcGain);
        node.AddAttribute("Change", () => _agcChange);
        node.AddAttribute("Lower Threshold", () => _lowerThreshold);
        node.AddAttribute("Upper Threshold", () => _upperThreshold);
    }

    /// <summary>
    /// Starts at unity gain with no drift; both thresholds start at 0, so until they are set, every
    /// block with a nonzero peak sets the step to -0.01.
    /// </summary>
    public AGC()
    {
        this._agcGain = 1;
        this._agcChange = 0;
    }

    /// <summary>
    /// Set in units of 327 of sample amplitude, e.g. LowerThreshold = 10 stores 3270, which
    /// PerformAgc compares with each block's peak.
    /// </summary>
    public int LowerThreshold
    {
        get => _lowerThreshold / 327;
        set => _lowerThreshold = value * 327;
    }

    public int UpperThreshold
    {
        get => _upperThreshold / 327;
        set => _upperThreshold = value * 327;
    }

    public short[] PerformAgc(short[] samples)
    {
        // Trailing samples that do not fill a whole 80-sample block are dropped, so 250 samples
        // come back as 240, and fewer than 80 give an empty array.
        if ((samples.Length % 80) > 0)
            Array.Resize(ref samples, (samples.Length - (samples.Length % 80)));

        try
        {
            short[] newSamples = new short[samples.Length];
            int sampleIndex = 0;
            int samplePos = 80;

            while (sampleIndex < samples.Length)
            {
                // The step chosen by the previous block, or by the previous call, applies before
                // this block; the floor at 1 means the gain never attenuates.
                this._agcGain += this._agcChange;

                if (this._agcGain < 1)
                    this._agcGain = 1F;

                int maxAmp = 0;
                for (int index = sampleIndex; index < samplePos; index++)
                {
                    Int32 sampleAmplified = (Int32)(samples[index] * this._agcGain);
                    if (Math.Abs(sampleAmplified) > maxAmp)
                        maxAmp = Math.Abs(sampleAmplified);

                    // Once the running peak reaches 30000, the rest of the block is not written
                    // here, because the clipping branch below rewrites the whole block.
                    if (maxAmp < 30000)
                        newSamples[index] = (short)sampleAmplified;
                }

                if (maxAmp >= 30000)
                {
                    // Rescales so the peak lands at 30000, e.g. gain 2 with peak 40000 gives 1.5;
                    // if the input alone already exceeds 30000, the floor at 1 passes the block
                    // through unscaled.
                    this._agcGain = ((float)30000 * this._agcGain) / maxAmp;
                    maxAmp = 30000;
                    if (this._agcGain < 1)
                        this._agcGain = 1F;

                    for (int index = sampleIndex; index < samplePos; index++)
                        newSamples[index] = (short)(samples[index] * this._agcGain);
                }

                // A peak between the two thresholds keeps the previous step; if both conditions
                // hold, the lower-threshold step wins because it is set last.
                if (maxAmp > this._upperThreshold)
                    this._agcChange = (float)(-0.01);

                if (maxAmp < this._lowerThreshold)
                    this._agcChange = (float)(0.01);

                sampleIndex = sampleIndex + 80;
                samplePos = samplePos + 80;
            }

            return newSamples; 
        }
        catch
        {
            // Any exception returns the input, already trimmed to whole blocks.
            return samples;
        }
    }
}


public class AudioCombiner
{
    private static readonly LogSource LS = LogSource.CreateDefault();

    public event EventHandler<AudioCombinerEventArgs> StereoAudioReady;

    private const byte SILENCE_BYTE = 0xFF;
    private const int MAX_BUFFER_SIZE = 4000;
    /// <summary>
    /// Channel 0 sits at even and channel 1 at odd indexes, MAX_BUFFER_SIZE pairs in all;
    /// _bufferSizes counts the bytes written per channel.
    /// </summary>
    private readonly byte[] _buffer = new byte[MAX_BUFFER_SIZE * 2];
    private readonly int[] _bufferSizes = new int[2];

    public void ProcessAudio(int channel, [ JetBrains.Annotations.NotNull ] byte[] monoAudioBuffer, int offset, int count)
    {
        if (channel < 0 || channel > 1)
        {
            throw new ArgumentException("must be 0 or 1", nameof(channel));
        }
        // Larger inputs are fed in recursively in MAX_BUFFER_SIZE pieces, e.g. count 9000 becomes
        // 4000, 4000, then 1000 handled below.
        while (count > MAX_BUFFER_SIZE)
        {
            ProcessAudio(channel, monoAudioBuffer, offset, MAX_BUFFER_SIZE);
            offset += MAX_BUFFER_SIZE;
            count -= MAX_BUFFER_SIZE;
        }
        var newSize = count + _bufferSizes[channel];
        // If this channel would overflow, the oldest pairs are emitted early to make room, with
        // filler bytes where the other channel has no data yet.
        if (newSize > MAX_BUFFER_SIZE)
        {
            Discard(newSize - MAX_BUFFER_SIZE);
            LS.WriteDebug("silence added");
        }

        for (var i = 0; i < count; i++)
        {
            var j = _bufferSizes[channel] + i;
            _buffer[j * 2 + channel] = monoAudioBuffer[i + offset];
            // Positions the other channel has not reached yet get SILENCE_BYTE, so emitted pairs
            // are complete; the other channel overwrites them when its data arrives.
            if (j >= _bufferSizes[1 - channel])
            {
                    _buffer[j * 2 + (1 - channel)] = SILENCE_BYTE;
            }
        }

        _bufferSizes[channel] += count;

        // Only the prefix both channels have filled is emitted, e.g. sizes 300 and 120 emit 120
        // pairs (240 bytes) and leave 180 and 0.
        var bytesToDiscard = Math.Min(_bufferSizes[0], _bufferSizes[1]);
        if (bytesToDiscard > 0)
        {
                Discard(bytesToDiscard);
        }
    }

    private void Discard(int bytesToDiscard)
    {
        // Handlers receive the internal buffer itself, which is shifted right after they return,
        // so they must copy what they need.
        StereoAudioReady?.Invoke(this, new AudioCombinerEventArgs(_buffer, 0, bytesToDiscard * 2));
        Buffer.BlockCopy(_buffer, bytesToDiscard * 2, _buffer, 0, (MAX_BUFFER_SIZE - bytesToDiscard) * 2);
        if (_bufferSizes[0] >= bytesToDiscard)
        {
                _bufferSizes[0] -= bytesToDiscard;
        }
        if (_bufferSizes[1] >= bytesToDiscard)
        {
                _bufferSizes[1] -= bytesToDiscard;
        }
    }
}
