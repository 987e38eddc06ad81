/*
 * Captures microphone audio with a WaveInEvent, mu-law encodes it and hands it out in fixed
 * 640-byte blocks through processAudioBlk. initialize creates the capture device, picks the input
 * by endpoint ID, sets the microphone volume and subscribes the handlers. startRecording then
 * creates a fresh circular buffer and starts capture. Each DataAvailable call encodes its samples
 * into that buffer and emits as many full blocks as it holds. While recordingStatus is true, a
 * RecordingStopped event restarts capture. Every method except TryGetVolumeControl runs under one
 * lock, including the event callbacks.
 */
using NAudio.CoreAudioApi;
using NAudio.Mixer;
using NAudio.Wave;

using BradaVan.Global.FileIO;
using BradaVan.Global.Tools;
using System;
using System.Threading;

namespace BradaVan.Common.Audio.Recorder
{
    public class NGenericAudioRecorder : IDisposable
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Created anew by each initialize call. It is null after Dispose, which makes late
        /// DataAvailable calls return early.
        /// </summary>
        private WaveInEvent wi = null;

        private readonly object _lock = new object();

        /// <summary>
        /// True from startRecording until stopRecorder, and while it is true a stop event restarts
        /// capture.
        /// </summary>
        private bool recordingStatus = false;

        /// <summary>
        /// Holds encoded bytes between callbacks until a full block is available. It is replaced on
        /// each startRecording.
        /// </summary>
        CircularByteBuffer _source = null;

        public delegate void processAudioBlocks(byte[] rawByte);

        /// <summary>
        /// Raised with each 640-byte mu-law block, from inside the DataAvailable handler while
        /// _lock is held.
        /// </summary>
        public event processAudioBlocks processAudioBlk;

        public NGenericAudioRecorder()
        {

        }

        /// <summary>
        /// Converts 16-bit PCM to one mu-law byte per sample, reading each byte pair in the
        /// machine's byte order, so 640 bytes in give 320 out. The lock is reentrant, so the call
        /// from waveSource_DataAvailable, which already holds it, does not block.
        /// </summary>
        public byte[] MuLawEncoder(byte[] data)
        {
            lock (_lock)
            {
                byte[] concatenatedsamples = new byte[data.Length / 2];

                int count = 0;

                for (int i = 0; i < data.Length; i += 2)
                {
                    concatenatedsamples[count++] = NAudio.Codecs.MuLawEncoder.LinearToMuLawSample(BitConverter.ToInt16(data, i));
                }
                return concatenatedsamples;
            }
        }

        public void initialize(ContentFormat sentFormat, string deviceID, int audioCompression,
            uint volLevelFirst, uint volLevelSecond, uint volLevelThrid)
        {
            lock (_lock)
            {
                try
                {
                    #region register DataAvailable event handler

                    wi = new WaveInEvent();

                    int nChannel = 1;

                    // Only Audio8K16PcmMono sets a format, and every other value leaves the
                    // WaveInEvent's own default format.
                    switch (sentFormat)
                    {

                        case ContentFormat.Audio8K16PcmMono:
                            {
                                int nBitPerSample = 16;
                                int nBlockAlign = nChannel * 2;
                                int nSampleRate = 8000;
                                // 8000 samples × 1 channel × 16 bits / 8 gives 16000 bytes per
                                // second, with 2-byte blocks.
                                int nAverageBytesPerSecond = nSampleRate * nChannel * nBitPerSample / 8;
                                wi.WaveFormat = WaveFormat.CreateCustomFormat(
                                        WaveFormatEncoding.Pcm, nSampleRate, nChannel, nAverageBytesPerSecond,
                                        nBlockAlign, nBitPerSample);

                                break;
                            }

                    }

                    #endregion

                    #region detect deivceID

                    int _deviceID = -1;
                    bool bFoundDevice = false;
                    string mmDeviceName = "";

                    // Multimedia device

                    MMDeviceEnumerator deviceEnumerator = new MMDeviceEnumerator();

                    // Active capture endpoints are searched for one whose ID equals deviceID. Its
                    // FriendlyName is then matched against WaveIn product names to find the WaveIn
                    // device number.
                    foreach (MMDevice mmDevice in deviceEnumerator.EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active))
                    {
                        _deviceID++;

                        if (mmDevice.ID.Equals(deviceID))
                        {
                            bFoundDevice = true;
                            mmDeviceName = mmDevice.FriendlyName;
                            break;
                        }
                    }

                    for (int n = 0; n < WaveIn.DeviceCount; n++)
                    {
                        WaveInCapabilities capDevice = WaveIn.GetCapabilities(n);
                        string waveinProductName = capDevice.ProductName;

                        int len = waveinProductName.Length;
                        // Only the first ProductName.Length characters are compared, so a product
                        // name matches any friendly name that begins with it.
                        if (mmDeviceName.Length >= len)
                        {
                            string mmDeviceNameSub = mmDeviceName.Substring(0, len);

                            if (mmDeviceNameSub.Equals(waveinProductName))
                            {
                                _deviceID = n;
                                break;
                            }
                        }
                    }

                    int waveinDeviceCount = WaveInEvent.DeviceCount;

                    // With no matching endpoint, WaveIn device 0 is used. With no WaveIn devices
                    // at all, the method returns with wi created but no handlers attached.
                    if (!bFoundDevice)
                    {
                        if (waveinDeviceCount == 0)
                        {
                            return;
                        }
                        else
                        {
                            _deviceID = 0;
                        }
                    }

                    wi.DeviceNumber = _deviceID;

                    #endregion

                    // Runs after DeviceNumber is set, because it opens the mixer of that device.
                    // Only volLevelFirst is applied.
                    TryGetVolumeControl(volLevelFirst);

                    // Removing before adding leaves exactly one subscription. Delegates for the
                    // same instance method compare equal, so the removal matches an earlier
                    // subscription.
                    wi.DataAvailable -= new EventHandler<WaveInEventArgs>(waveSource_DataAvailable);
                    wi.DataAvailable += new EventHandler<WaveInEventArgs>(waveSource_DataAvailable);
                    wi.RecordingStopped -= new EventHandler<StoppedEventArgs>(waveSource_RecordingStopped);
                    wi.RecordingStopped += new EventHandler<StoppedEventArgs>(waveSource_RecordingStopped);
                }
                catch (Exception e)
                {
                    LS.WriteDebug("Recorder Initializer Exception: " + e.Message);
                }
            }
        }

        public void deRegisterEventHandler()
        {
            lock (_lock)
            {
                // Requires initialize to have created wi, and otherwise the failure is only
                // logged.
                try
                {
                    wi.DataAvailable -= new EventHandler<WaveInEventArgs>(waveSource_DataAvailable);
                    wi.RecordingStopped -= new EventHandler<StoppedEventArgs>(waveSource_RecordingStopped);
                }
                catch (Exception e)
                {
                    LS.WriteException(e);
                }
            }
        }

        public void startRecording()
        {
            lock (_lock)
            {
                // waitEvent is never signalled, so the WaitOne below simply pauses for 500 ms
                // while _lock is held. DataAvailable calls arriving during that pause wait for the
                // lock.
                var waitEvent = new AutoResetEvent(false);
                try
                {
                    if (_source != null)
                    {
                        _source.Clear();
                    }

                    // Clearing and replacing the buffer drops any bytes left from an earlier
                    // session, so blocks never mix two recordings.
                    _source = new CircularByteBuffer();

                    // The flag is set before capture starts, so any RecordingStopped event from
                    // then on restarts capture.
                    recordingStatus = true;

                    wi.StartRecording();

                    waitEvent.WaitOne(TimeSpan.FromMilliseconds(500));

                }
                catch (InvalidCastException e)
                {
                    LS.WriteDebug("startRecording Exception: " + e.ToString());
                }
                catch (Exception e)
                {
                    LS.WriteDebug("Recorder startRecording() Exception: " + e.Message);
                }

            }
        }

        private void waveSource_DataAvailable(object sender, WaveInEventArgs e)
        {
            lock (_lock)
            {
                // A null wi means Dispose already ran, so late callbacks are ignored.
                if (e.Buffer == null || wi == null)
                {
                    return;
                }

                try
                {
                    // MuLawEncoder returns Buffer.Length/2 bytes. Only the first BytesRecorded/2
                    // of them come from recorded samples, and only those are enqueued here.
                    _source.Enqueue(MuLawEncoder(e.Buffer), 0, e.BytesRecorded / 2);

                    // Blocks are cut only while more than 640 bytes are queued, so exactly 640
                    // bytes wait for the next callback. With 1000 bytes queued, one block goes out
                    // and 360 remain. At 8 kHz one block is 640 samples, or 80 ms of audio.
                    while (_source.Length > 640)//320 * 2
                    {
                        byte[] byteOutArr = new byte[640];
                        _source.Dequeue(byteOutArr, 0, 640);

                        // Subscribers run synchronously under _lock, so a slow handler delays the
                        // next capture callback.
                        processAudioBlk?.Invoke(byteOutArr);
                    }
                }
                catch (InvalidCastException ex)
                {
                    LS.WriteDebug("waveSource_DataAvailable Exception: " + ex.ToString());
                }
                catch (Exception ex)
                {
                    LS.WriteDebug("Recorder waveSource_DataAvailable() Exception: " + ex.Message);
                }
            }
        }

        public void waveSource_RecordingStopped(object sender, StoppedEventArgs e)
        {
            lock (_lock)
            {
                try
                {
                    // A stop while recordingStatus is true did not come from stopRecorder, so
                    // capture is started again.
                    if (recordingStatus)
                    {
                        wi.StartRecording();
                    }
                    else
                    {
                        recordingStatus = false;
                        wi.StopRecording();
                    }
                }
                catch (Exception ex)
                {
                    LS.WriteDebug("Recorder waveSource_RecordingStopped() Exception: " + ex.Message);
                }
            }
        }

        public void stopRecorder()
        {
            lock (_lock)
            {
                try
                {
                    // Clearing the flag first makes the RecordingStopped handler take its
                    // non-restart branch.
                    recordingStatus = false;

                    wi.StopRecording();
                }
                catch (Exception ex)
                {
                    LS.WriteDebug("Recorder stopRecording() Exception: " + ex.Message);
                }
            }
        }

        public void TryGetVolumeControl(uint microphoneSound)
        {
            try
            {
                // Maps the 0–65520 level to a percentage, so 65520 gives 100 and 32760 gives 50.
                double floatVol = (double)microphoneSound * 100 / 65520;
                int nDevice = (int)wi.DeviceNumber;

                // On Windows major version 6 and later, the device's wave-in mixer line is opened
                // directly and its first volume control is set. Older versions search the mixer's
                // wave-in destination for a microphone source instead.
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    MixerLine micDest = new MixerLine((IntPtr)nDevice, 0, MixerFlags.WaveIn);

                    foreach (MixerControl mc in micDest.Controls)
                    {
                        if (mc.ControlType == MixerControlType.Volume)
                        {
                            (mc as UnsignedMixerControl).Percent = floatVol;

                            break;
                        }
                    }

                    return;
                }

                foreach (MixerLine mixer in new Mixer(nDevice).Destinations)
                {
                    if (mixer.ComponentType == MixerLineComponentType.DestinationWaveIn)
                    {
                        foreach (MixerLine ml in mixer.Sources)
                        {
                            if (ml.ComponentType == MixerLineComponentType.SourceMicrophone)
                            {
                                foreach (MixerControl mc in ml.Controls)
                                {
                                    if (mc.ControlType == MixerControlType.Volume)
                                    {
                                        (mc as UnsignedMixerControl).Percent = (float)floatVol;

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only written to the debug log, and initialize carries on.
                LS.WriteDebug("Recorder TryGetVolumeControl() Exception: " + ex.Message);
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                try
                {
                    // Only the capture device is disposed. Setting wi to null makes later
                    // DataAvailable calls return early.
                    if (wi != null)
                    {
                        wi.Dispose();
                        wi = null;
                    }
                }
                catch (Exception e)
                {
                    LS.WriteDebug("Recorder Dispose() Exception: " + e.Message);
                }
            }
        }
    }
}
