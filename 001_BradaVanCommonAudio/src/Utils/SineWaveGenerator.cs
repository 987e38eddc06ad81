using System;

namespace BradaVan.Common.Audio.Utils
{
    /// <summary>
    /// Produces a continuous tone across calls by keeping the phase counter between buffers.
    /// </summary>
    public class SineWaveGenerator
    {
        // 8,000 for 8k, 16,000 for 16k, ...
        public int SamplingRate { get; set; } = 16000;

        // 440 is tone at 440 Hz
        public int Frequency { get; set; } = 440;

        // 2 for 16 bit (as an array of 2 8-bit bytes)
        public int BytesPerSample { get; set; } = 2;

        // from 0 to 1
        public double Amplitude { get; set; } = 1;

        int _sampleCount;

        /// <summary>
        /// Helper method for generating 8000 hz sampling rate, 16 bit, mono PCM, with given amplitude and frequency
        /// </summary>
        public static byte[] GetPcm8K16(double amplitude, double frequency, double durationMs)
        {
            // 8,000 Hz x 2 for 16 bits x durationMs converted to seconds
            byte[] buffer = new byte[(int)(16000 * durationMs / 1000)];
            int sampleCount = 0;

            DoFillNextAudioBuffer(buffer, ref sampleCount, 2, amplitude, 8000, frequency);

            return buffer;
        }

        public void FillNextAudioBuffer(byte[] buffer)
        {
            DoFillNextAudioBuffer(buffer, ref _sampleCount, BytesPerSample, Amplitude, SamplingRate, Frequency);
        }

        static void DoFillNextAudioBuffer(byte[] buffer, ref int sampleCount, int bytesPerSample, double amplitude, int samplingRate, double frequency)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            if ((bytesPerSample < 1) || (bytesPerSample > 2))
            {
                throw new ArgumentException("Must be 1 or 2", "bytesPerSample");
            }

            if (bytesPerSample == 1)
            {
                amplitude *= 127;
            }
            else
            {
                amplitude *= Int16.MaxValue;
            }

            for (int sampleIndex = 0; sampleIndex < (buffer.Length / bytesPerSample); sampleIndex++)
            {
                // sampleCount advances by bytesPerSample per sample, so with 2 bytes the argument
                // is 2*pi*n*f/rate, a full sine; with 1 byte it runs at half the frequency.
                double sampleValue = amplitude * Math.Sin((sampleCount * frequency * Math.PI) / samplingRate);
                buffer[sampleIndex * bytesPerSample] = (byte)((int)sampleValue & 0xFF);
                // Writes the high byte only when each sample has two bytes.
                if (bytesPerSample == 2)
                {
                    buffer[sampleIndex * bytesPerSample + 1] = (byte)(((int)sampleValue & 0xFF00) >> 8);
                }

                sampleCount += bytesPerSample;
            }
        }
    }
}
