/*
 * Produces a sine test tone as 320 signed 16-bit samples per call, high byte first, with peak
 * amplitude 12000. GetLastAudioBuffer returns the internal buffer that the latest call filled.
 */
using BradaVan.Radius.Client.Common.Media.Audio;
using System;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Media
{
    public class ToneGenerator : IAudioSource
    {
        private readonly byte[] _storedBuffer = new byte[320 * 2];
        private int _sampleCount;
        public int Frequency { get; set; }

        public int SourceId => 100;

        public byte[] GetNextAudioBuffer()
        {
            for(var n = 0 ; n < 320 ; n++)
            {
                // _sampleCount grows by 2 per sample, so the phase is 2π·Frequency·n/16000. For
                // example, Frequency 1000 repeats every 16 samples.
                var tone = (double)12000 * Math.Sin((double)_sampleCount * Frequency * Math.PI / 16000);
                _storedBuffer[n * 2] = (byte)(((int)tone >> 8) & 0xff);
                _storedBuffer[(n * 2) + 1] = (byte)((int)tone & 0xff);
                _sampleCount += 2;
            }

            return _storedBuffer.GetSubset(0, _storedBuffer.Length);
        }

        public byte[] GetLastAudioBuffer()
        {
            return _storedBuffer;
        }
    }
}
