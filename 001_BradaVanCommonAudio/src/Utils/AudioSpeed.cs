/*
 * Changes the tempo of 16-bit little-endian audio by overlap-add. Samples gather in _inputBuffer
 * across calls. While enough are buffered, the code takes a 720-sample window at the offset that
 * best matches the saved tail of the previous window. It cross-fades the window's first 128
 * samples with that tail, copies the rest out, and advances the input by a tempo-scaled amount.
 * Leftover input and the saved tail carry over between calls, and Reset drops them. Speed 0
 * returns the bytes unchanged; otherwise the output length differs from the input and can be
 * empty.
 */
using System;

namespace BradaVan.Common.Audio.Utils
{
    /// <summary>
    /// A C# port of Soundtouch AdjustPatch.h, AdjustPatch.cpp, warp.h & warp.cpp.
    /// </summary>
    public class AudioSpeed
    {
        /// <summary>
        /// OVL_LEN is 2 to the power OVL_LEN_DIVBITS, so shifting right by 7 divides the cross-fade
        /// weights back out.
        /// </summary>
        const int OVL_LEN = 128;
        const int WINDOW_LEN = 720;
        const int MAX_OFFSET = 446;
        const int OVL_LEN_DIVBITS = 7;
        const int DIVIDER_BITS = 13;

        int _optimSkip = 0;
        int _prevTempo = 0;
        int _sampleReq = 0;
        int _inbuffSamples;
        int _outbuffSamples;
        int _inputBufferLen;
        int _outputBufferLen;

        /// <summary>
        /// Coarse-to-fine offset candidates. Each row ends with 0, and each is added to the best
        /// offset from the previous row. The reach is 48 − 40 − 8 = 0 to 398 + 40 + 8 = 446, which
        /// matches MAX_OFFSET.
        /// </summary>
        readonly int[,] _scans = new int[,]
        {
            { 48, 98, 148, 198, 248, 298, 348, 398, 0 },
            { -40, -30, -20, -10, 10, 20, 30, 40, 0 },
            { -8, -6, -4, -2, 2, 4, 6, 8, 0 },
        };

        readonly short[] _idBuffer;
        short[] _inputBuffer;
        short[] _outputBuffer;
        readonly int[] _tmpmidbuff;

        public AudioSpeed()
        {
            Speed = 0;
            _idBuffer = null;
            _inputBuffer = null;
            _outputBuffer = null;
            _inbuffSamples = 0;
            _outbuffSamples = 0;
            _inputBufferLen = 0;
            _outputBufferLen = 0;
            _idBuffer = new short[2 * OVL_LEN];
            _tmpmidbuff = new int[OVL_LEN];
        }

        public void Reset()
        {
            _outbuffSamples = 0;
            _inbuffSamples = 0;
        }

        public int Speed { get; set; }

        public byte[] AdjustSamples(byte[] byteSamples)
        {
            if (Speed == 0)
            {
                return byteSamples;
            }
            try
            {
                // Little-endian: bytes 0x34, 0x12 give 0x1234. A trailing odd byte is ignored.
                var samples = new short[byteSamples.Length / 2];
                for (int i = 0; i < samples.Length; i++)
                {
                    samples[i] = (short)(byteSamples[i * 2] + (0x100 * byteSamples[i * 2 + 1]));
                }
                var einbuffSamples = samples.Length;

                // The looks arbitrary but it seemed to be the closest match
                // to soundtouch reference port. This is comparing relative
                // to reference C# port of soundtouch as well as in built classes
                int tempo = Speed > 0 ? (100 + (Speed / 10)) : (100 + (Speed / 20));
                int nominalSkip = 100; // TEMPO_SCALE

                // nominalSkip cancels out, leaving the new count plus the buffered count.
                double newsize = (double)nominalSkip * (double)einbuffSamples / (double)nominalSkip + (double)_inbuffSamples;
                int need = (int)newsize + 1;
                if (need > _inputBufferLen)
                {
                    Array.Resize(ref _inputBuffer, need);
                    _inputBufferLen = need;
                }
                Array.Copy(samples, 0, _inputBuffer, _inbuffSamples, einbuffSamples);
                _inbuffSamples += einbuffSamples;

                if (tempo != _prevTempo) // when change tempo, recalculate only then
                {
                    // For tempo 105: 105 × 592 / 100 = 621. The required count is max(621, 720) +
                    // 446 = 1166, enough for a full window at the largest offset.
                    _optimSkip = tempo * (WINDOW_LEN - OVL_LEN) / 100;
                    _sampleReq = Math.Max(_optimSkip, WINDOW_LEN) + MAX_OFFSET;
                    _prevTempo = tempo;
                }

                while (_inbuffSamples >= _sampleReq)
                {
                    int offset = tempo != 100 ? SeekBestOffset(_idBuffer, _inputBuffer) : 0;

                    // get a output buffer of WINDOW_LEN samples
                    newsize = _outbuffSamples + (double)((WINDOW_LEN - OVL_LEN) / (1.0)) + 0.5;
                    need = (int)newsize;
                    if (need > _outputBufferLen)
                    {
                        Array.Resize(ref _outputBuffer, need);
                        _outputBufferLen = need;
                    }
                    // overlap input buffer with delta sound buffer
                    int pOut = _outbuffSamples;
                    int pInput = offset;
                    int pMidBuffer = 0;
                    int i;
                    for (i = 0; i < OVL_LEN; i++)
                    {
                        var temp = OVL_LEN - i;
                        // Weight i goes to the new window and 128 − i to the saved tail, then the
                        // sum is divided by 128. At i = 0 the output is entirely the old tail.
                        _outputBuffer[pOut] = (short)(((_inputBuffer[pInput] * i) + (_idBuffer[pMidBuffer] * temp)) >> OVL_LEN_DIVBITS);
                        pOut++;
                        pInput++;
                        pMidBuffer++;
                    }
                    _outbuffSamples += OVL_LEN;

                    // copy the 2nd half of the input buffer
                    int temp1 = WINDOW_LEN - (2 * OVL_LEN + offset);
                    // Rounded down to a multiple of 4, e.g. offset 50 gives 414, then 412. With
                    // the 128 faded samples, each pass writes at most 592 samples, the space
                    // reserved above.
                    temp1 = temp1 & (~0x3);
                    Array.Copy(_inputBuffer, offset + OVL_LEN, _outputBuffer, _outbuffSamples, temp1); // _outbuffSamples += temp; done below
                    _outbuffSamples += temp1;

                    // Backup the last half buffer
                    Array.Copy(_inputBuffer, 592, _idBuffer, 0, OVL_LEN);

                    // Move beginning of the memory buffer by length (tempo * (WINDOW_LEN - (OVL_LEN + _offset))/100)
                    int inbuffSkip = tempo * (WINDOW_LEN - (OVL_LEN + offset)) / 100;
                    inbuffSkip = inbuffSkip & (~0x1);
                    _inbuffSamples -= inbuffSkip;
                    Array.Copy(_inputBuffer, inbuffSkip, _inputBuffer, 0, _inbuffSamples); // _inbuffSamples -= inbuffSkip; done above
                }

                // prepare audio for AudioEvent processing
                var outBytes = new byte[2 * _outbuffSamples];
                for (int i = 0; i < _outbuffSamples; i++)
                {
                    outBytes[i * 2] = (byte)(_outputBuffer[i] & 0xFF);
                    outBytes[i * 2 + 1] = (byte)((_outputBuffer[i] >> 8) & 0xFF);
                }
                _outbuffSamples = 0;

                return outBytes;
            }
            catch
            {
                // Any failure returns the input bytes unprocessed.
                return byteSamples;
            }
        }

        /// <summary>
        /// Weights the saved tail by j × (128 − j), which peaks at 4096 when j = 64; the 13-bit
        /// shift then halves the middle sample. Each candidate offset is scored by summing its
        /// products with the input from index 2 upward, and the highest score wins.
        /// </summary>
        private int SeekBestOffset(short[] mid_buffer, short[] other)
        {
            int j, temp;
            short pMidBuffer = 0;
            int pCounter = 0;
            for (j = 0; j < OVL_LEN; j++)
            {
                var temp1 = j * (OVL_LEN - j);
                _tmpmidbuff[pCounter] = (short)((mid_buffer[pMidBuffer] * temp1) >> DIVIDER_BITS);
                pCounter++;
                pMidBuffer++;
            }

            int bestoffs = int.MinValue;
            int bestoffset = _scans[0, 0];
            int tempoffset = 0;
            for (j = 0; j < 3; j++)
            {
                int i = 0;
                while (_scans[j, i] != 0)
                {
                    temp = tempoffset + _scans[j, i];

                    int temp2 = 0;
                    for (pCounter = 2; pCounter < OVL_LEN; pCounter++)
                    {
                        temp2 += (_tmpmidbuff[pCounter] * other[pCounter + temp]) >> 8;
                    }
                    if (temp2 > bestoffs)
                    {
                        bestoffset = temp;
                        bestoffs = temp2;
                    }
                    i++;
                }
                tempoffset = bestoffset;
            }
            return bestoffset;
        }
    }
}
