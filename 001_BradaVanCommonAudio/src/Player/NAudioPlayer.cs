/*
 * Plays raw audio through a WaveOut device fed by a buffered provider. Initialize maps the content
 * format to a WaveFormat and looks up the output device. It first matches the given ID against
 * DirectSound module names, then matches that DirectSound description against WaveOut product
 * names. It then replaces any previous WaveOut, sets the volume and starts playback.
 * PlayAudioSamples pushes bytes into the buffer that WaveOut drains. Initialize and Dispose share
 * one lock, but PlayAudioSamples does not take it.
 */
using NAudio.CoreAudioApi;
using NAudio.Wave;

using BradaVan.Global.Tools;

using System;


namespace BradaVan.Common.Audio.Player
{
    public class NAudioPlayer : IAudioPlayer, IDisposable
    {
        private readonly object _lock = new object();

        // null until the first Initialize, so a first call with an empty ID opens the default output.
        private string deviceIDFromCHW = null;

        WaveOut _waveOut = null;
        BufferedWaveProvider _bwp = null;

        LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Read only when a buffer is created, so a new length takes effect at the next
        /// re-initialization.
        /// </summary>
        private TimeSpan _playbackBufferSize = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Opens the default output (empty device ID) at full volume with a playback buffer of the
        /// given length.
        /// </summary>
        public void Initialize(ContentFormat format, TimeSpan playbackBufferSize)
        {
            // Stored before delegating, because the six-argument Initialize reads it when it
            // builds the buffer.
            _playbackBufferSize = playbackBufferSize;
            // 65520 is the full-scale value that setPlayerVolume divides by, so these arguments
            // mean volume 1.0.
            Initialize(format, "", 0, 65520, 65520, 65520);
        }

        public void Initialize(ContentFormat format, string deviceID, int audioCompression,
                        uint volLevelFirst, uint volLevelSecond, uint volLevelThird)
        {
            lock (_lock)
            {
                try
                {
                    // A repeated call with the same device ID returns here and keeps the current
                    // output, even if the format or volume differ. A null deviceID throws here,
                    // and the exception is logged. deviceID is then replaced by an empty string
                    // and initialization continues.
                    if (deviceID.Equals(deviceIDFromCHW) == true)
                    {
                        return;
                    }

                    deviceIDFromCHW = deviceID;
                }
                catch (Exception e)
                {
                    deviceID = "";
                    LS.WriteException(e);
                }

                WaveFormat waveFormat = new WaveFormat();

                switch (format)
                {
                    case ContentFormat.AudioMuLawMono:
                        waveFormat = WaveFormat.CreateMuLawFormat(8000, 1);
                        break;
                    case ContentFormat.AudioMuLawStereo:
                        waveFormat = WaveFormat.CreateMuLawFormat(8000, 2);
                        break;
                    case ContentFormat.AudioALawMono:
                        waveFormat = WaveFormat.CreateALawFormat(8000, 1);
                        break;
                    case ContentFormat.AudioALawStereo:
                        waveFormat = WaveFormat.CreateALawFormat(8000, 2);
                        break;
                    case ContentFormat.Audio8K16PcmStereo:
                    // GSM stereo is played as 8 kHz 16-bit stereo PCM, the same as
                    // Audio8K16PcmStereo. That is 8000 × 2 channels × 2 bytes = 32000 bytes per
                    // second, with 4-byte blocks.
                    case ContentFormat.AudioGsmStereo:
                        waveFormat = WaveFormat.CreateCustomFormat(
                            WaveFormatEncoding.Pcm, 8000, 2, 32000, 4, 16);
                        break;
                    case ContentFormat.Audio16K16PcmMono:
                        waveFormat = WaveFormat.CreateCustomFormat(
                            WaveFormatEncoding.Pcm, 16000, 1, 32000, 2, 16);
                        break;
                    case ContentFormat.Audio16K16PcmStereo:
                        waveFormat = WaveFormat.CreateCustomFormat(
                            WaveFormatEncoding.Pcm, 16000, 2, 64000, 4, 16);
                        break;
                    case ContentFormat.Wav11025:
                        waveFormat = WaveFormat.CreateCustomFormat(
                            WaveFormatEncoding.Pcm, 11025, 1, 22050, 2, 16);
                        break;

                    case ContentFormat.Audio8K16PcmMono:
                        waveFormat = WaveFormat.CreateCustomFormat(
                                WaveFormatEncoding.Pcm, 8000, 1, 16000, 2, 16);
                        break;

                    // Any other format falls back to 8 kHz 16-bit mono PCM.
                    default:
                        waveFormat = WaveFormat.CreateCustomFormat(
                                WaveFormatEncoding.Pcm, 8000, 1, 16000, 2, 16);
                        break;
                }

                int _deviceID = -1;
                bool bFoundDevice = false;
                int wasapiDeviceID = -1;
                string mmDeviceName = "";

                #region WaveOut(new)

                // The device ID is compared with each DirectSound device's ModuleName. On a match,
                // the device's Description is kept for the WaveOut search, and _deviceID holds its
                // position in the DirectSound list.
                foreach (var device in DirectSoundOut.Devices)
                {
                    _deviceID++;
                    wasapiDeviceID++;

                    var dso = device;

                    if (dso.ModuleName.Equals(deviceID))
                    {
                        bFoundDevice = true;

                        mmDeviceName = dso.Description;

                        break;
                    }
                }

                int waveoutDeviceCount = WaveOut.DeviceCount;

                for (int n = 0; n < waveoutDeviceCount; n++)
                {
                    var caps = WaveOut.GetCapabilities(n);
                    var capDevice = caps.ProductName;

                    int len = capDevice.Length;

                    // Only the first ProductName.Length characters of the description are
                    // compared, so a product name matches any description that starts with it.
                    if (mmDeviceName.Length >= len)
                    {
                        string mmDeviceNameSub = mmDeviceName.Substring(0, len);

                        if (mmDeviceNameSub.Equals(capDevice))
                        {
                            _deviceID = n;
                            break;
                        }
                    }
                }

                #endregion

                // With no match, device 0 is used. With no output devices, the method returns with
                // _waveOut and _bwp null, and PlayAudioSamples then drops the samples.
                if (!bFoundDevice)
                {
                    if (waveoutDeviceCount == 0)
                    {
                        return;
                    }
                    else
                    {
                        _deviceID = 0;
                    }
                }

                // A previous output is stopped and disposed before the new one takes its place.
                if (_waveOut != null)
                {
                    _waveOut.Stop();
                    _waveOut.Dispose();
                }

                _waveOut = new WaveOut
                {
                    DeviceNumber = _deviceID
                };

                // Volume is set after the WaveOut is created, because setPlayerVolume does nothing
                // while _waveOut is null.
                setPlayerVolume(volLevelFirst, volLevelSecond, volLevelThird);

                try
                {
                    // When the buffer is full, new samples are dropped rather than raising an
                    // error.
                    _bwp = new BufferedWaveProvider(waveFormat)
                    {
                        DiscardOnBufferOverflow = true,
                        BufferDuration = _playbackBufferSize
                    };

                    _waveOut.Init(_bwp);
                    _waveOut.Play();
                }
                catch (Exception e)
                {
                    LS.WriteException(e);
                }

            }
        }

        public void setPlayerVolume(uint levelOne, uint levelTwo, uint levelthree)
        {
            if (_waveOut == null)
            {
                return;
            }

            try
            {
                // Only levelTwo is used, scaled so that 65520 gives 1.0 and 32760 gives 0.5.
                // levelOne and levelthree are ignored.
                double floatVol = (double)levelTwo / 65520;

                _waveOut.Volume = (float)floatVol;
            }
            catch (Exception e)
            {
                LS.WriteException(e);
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                try
                {
                    // Only the WaveOut is released and cleared, and _bwp is left in place.
                    if (_waveOut != null)
                    {
                        _waveOut.Stop();
                        _waveOut.Dispose();
                        _waveOut = null;
                    }
                }
                catch (Exception e)
                {
                    LS.WriteException(e);
                }

            }
        }

        /// <summary>
        /// Drops the samples until Initialize has created _bwp. This call does not take _lock.
        /// </summary>
        public void PlayAudioSamples(byte[] sampleBuffer)
        {
            _bwp?.AddSamples(sampleBuffer, 0, sampleBuffer.Length);
        }
    }
}
