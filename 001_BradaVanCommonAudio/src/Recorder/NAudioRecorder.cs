/*
 * Captures audio from an NAudio input device and raises NewSamples with each captured buffer, or
 * with a 440 Hz sine tone of the same length when PlayTone is set. Initialize picks a 16-bit PCM
 * format from the ContentFormat, then creates and starts the device on a thread-pool task and
 * waits up to five seconds for that task to signal. Capture runs until Dispose stops and releases
 * the device under the same lock. NewSamples is raised from the device's DataAvailable callback.
 */
using BradaVan.Common.Audio.Player;
using BradaVan.Common.Audio.Utils;
using BradaVan.Global.Tools;
using NAudio.Wave;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BradaVan.Common.Audio.Recorder
{
    public class NAudioRecorder : IAudioRecorder, IDisposable
    {
        static readonly LogSource LS = LogSource.CreateDefault();
        /// <summary>
        /// Debug logging enabled on this named source switches Initialize into tone mode.
        /// </summary>
        static readonly LogSource LS_MakeTone = LogSource.CreateNamed(LS.SourceName + "/MakeTone");

        #region Private Members
        private WaveInEvent _waveIn;
        private WaveFormat _waveFormat;
        private SineWaveGenerator _sineWaveGenerator;
        readonly object _lock = new object();

        #endregion

        #region IAudioRecorder members

        public event EventHandler<byte[]> NewSamples;

        #endregion

        public bool PlayTone { get; set; }

        public void Initialize(ContentFormat format)
        {
            if (LS_MakeTone.IsDebugging())
            {
                PlayTone = true;
            }
            lock (_lock)
            {
                // The task sets this once the device has started or its start has failed. It is
                // set only on the path that creates a device, and the wait below is limited to
                // five seconds in every case.
                var ev = new AutoResetEvent(false);
                Task.Run(() =>
                {
                    if (_waveIn == null)
                    {
                        _waveIn = new WaveInEvent();
                        // At 8 kHz mono 16-bit, a 40 ms buffer holds 8000 × 0.04 × 2 = 640 bytes.
                        _waveIn.BufferMilliseconds = 40;
                        switch (format)
                        {
                            case ContentFormat.Audio8K16PcmStereo:
                            case ContentFormat.AudioGsmStereo:
                                // Byte rate is sample rate × block align, e.g. 8000 × 4 = 32000.
                                // GSM stereo is captured as plain 8 kHz stereo PCM, and any format
                                // not listed falls back to 8 kHz mono.
                                _waveFormat = WaveFormat.CreateCustomFormat(WaveFormatEncoding.Pcm, 8000, 2, 32000, 4, 16);
                                break;
                            case ContentFormat.Audio16K16PcmMono:
                                _waveFormat = WaveFormat.CreateCustomFormat(WaveFormatEncoding.Pcm, 16000, 1, 32000, 2, 16);
                                break;
                            case ContentFormat.Audio16K16PcmStereo:
                                _waveFormat = WaveFormat.CreateCustomFormat(WaveFormatEncoding.Pcm, 16000, 2, 64000, 4, 16);
                                break;
                            default:
                                _waveFormat = WaveFormat.CreateCustomFormat(WaveFormatEncoding.Pcm, 8000, 1, 16000, 2, 16);
                                break;
                        }
                        try
                        {
                            _waveIn.WaveFormat = _waveFormat;
                            _waveIn.DataAvailable += _waveIn_DataAvailable;
                            _waveIn.StartRecording();
                        }
                        catch (Exception ex)
                        {
                            // A start failure is only logged, and the event below is still set so
                            // Initialize returns.
                            LS.WriteException(ex);
                        }
                        ev.Set();
                    }
                });
                ev.WaitOne(TimeSpan.FromSeconds(5));
            }
        }

        private void _waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            if (PlayTone)
            {
                // Created on the first tone buffer so it uses the sample rate chosen in
                // Initialize. The generator keeps its sample count between buffers, so the tone
                // continues smoothly across them.
                if (_sineWaveGenerator == null)
                {
                    _sineWaveGenerator = new SineWaveGenerator()
                    {
                        Amplitude = 0.8, // from 0 to 1
                        BytesPerSample = 2, // 2 for 16 bit (as an array of 2 8-bit bytes)
                        Frequency = 440, // 440 is tone at 440 Hz
                        SamplingRate = _waveFormat.SampleRate // 8,000 for 8k, 16,000 for 16k, ...
                    };
                }
                var buffer = new byte[e.BytesRecorded];
                _sineWaveGenerator.FillNextAudioBuffer(buffer);
                NewSamples?.Invoke(this, buffer);
            }
            else
            {
                // e.Buffer can be larger than the recorded data, so only BytesRecorded bytes are
                // copied.
                NewSamples?.Invoke(this, e.Buffer.Take(e.BytesRecorded).ToArray());
            }
        }

        /// <summary>
        /// Nulls the device so a later Initialize creates a new one.
        /// </summary>
        public void Dispose()
        {
            lock (_lock)
            {
                if (_waveIn != null)
                {
                    _waveIn.StopRecording();
                    _waveIn.Dispose();
                    _waveIn = null;
                }
            }
        }
    }
}
