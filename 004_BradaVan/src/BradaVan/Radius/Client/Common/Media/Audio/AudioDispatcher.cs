/*
 * Mixes every RTP depayloader's audio, plus an optional warning tone, into stereo output. A
 * depayloader being added or removed, or the tone starting or stopping, rebuilds a contributor
 * snapshot array under a lock. A 20 ms MmTimer callback reads that snapshot and selects
 * contributors by priority. It sums each source's 16-bit mono samples into left and right totals,
 * scaled by the mixing factors. It then clamps the totals and hands 1280 bytes of interleaved
 * stereo to the audio player.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using BradaVan.Global.Tools;
using BradaVan.Common.Audio.Utils;
using BradaVan.Common.Audio.Player;
using BradaVan.Radius.Client.Common.Channels;

namespace BradaVan.Radius.Client.Common.Media.Audio
{
    class AudioDispatcher : IRtpSsrcSplitterEventHandler, IDisposable, ITonePlayer
    {
        static readonly LogSource LS = LogSource.CreateDefault();
        /// <summary>
        /// Keyed by SSRC; a second depayloader for the same SSRC replaces the first.
        /// </summary>
        private readonly ConcurrentDictionary<int, RtpDepayloader> _allDepayloaders = new ConcurrentDictionary<int, RtpDepayloader>();

        private readonly IAudioPlayer _audioPlayer;
        private readonly IChannelMixingLevelProvider _channelMixingLevelProvider;
        private readonly MmTimer _mmTimer;
        private readonly ToneGenerator _warningTone = new ToneGenerator();
        private bool _warningToneActive = false;
        /// <summary>
        /// Replaced as a whole under _refreshLock and never changed in place. Tick can therefore
        /// read it without locking and always sees a complete array.
        /// </summary>
        private AudioContributor[] _contributors = Array.Empty<AudioContributor>();
        private readonly object _refreshLock = new object();
        /// <summary>
        /// Holds the left and right mix sums for one 320-sample tick and is reused on every tick.
        /// </summary>
        private readonly double[][] _sampleBuffer = new double[2][];
        
        internal event EventHandler NumContributorsChanged;
        internal int NumContributors { get => _contributors.Length; }

        internal AudioDispatcher(IAudioPlayer audioPlayer, IChannelMixingLevelProvider channelMixingLevelProvider)
        {
            _audioPlayer = audioPlayer;
            _channelMixingLevelProvider = channelMixingLevelProvider;
            // Each 20 ms tick produces 320 frames, which is 16000 frames per second.
            _mmTimer = new MmTimer(Tick, 20);
            _sampleBuffer[0] = new double[320];
            _sampleBuffer[1] = new double[320];
        }

        public void Dispose()
        {
            _mmTimer?.Dispose();
        }

        public void RtpDepayloaderAdded(int ssrc, RtpDepayloader depayloader)
        {
            _allDepayloaders[ssrc] = depayloader;
            RefreshContributors();
        }

        public void RtpDepayloaderRemoved(int ssrc)
        {
            _allDepayloaders.TryRemove(ssrc, out _);
            RefreshContributors();
        }

        /// <summary>
        /// The tone lasts for duration milliseconds, the System.Timers interval unit. The timer
        /// disposes itself on its first elapse, so it fires once.
        /// </summary>
        public void PlayTone(int freq, int duration)
        {
            _warningTone.Frequency = freq;
            _warningToneActive = true;
            RefreshContributors();
            Timer t = new Timer(duration);
            t.Elapsed += (s, e) => { _warningToneActive = false; RefreshContributors();  t.Dispose(); };
            t.Start();
        }

        private void RefreshContributors()
        {
            bool countChanged;
            int newCount;
            lock (_refreshLock)
            {
                List<AudioContributor> newContributors = new List<AudioContributor>();

                foreach (var depayloader in _allDepayloaders.Values.ToArray())
                {
                    // Priority is the integer quotient SourceId / 100000000, so 250000000 gives 2
                    // and any SourceId below 100000000 gives 0. The mixing level is looked up once
                    // per refresh, from the channel of the depayloader's media net.
                    AudioContributor ac = new AudioContributor
                    {
                        AudioSource = depayloader,
                        MixingLevel = _channelMixingLevelProvider.GetChannelMixingLevel(new ChannelId(depayloader.MediaNet.NetId)),
                        Priority = depayloader.SourceId / 100000000
                    };
                    newContributors.Add(ac);
                }

                if (_warningToneActive )
                {
                    newContributors.Add(new AudioContributor { AudioSource = _warningTone, MixingLevel = ChannelMixingLevel.FullCenter, Priority = 0 });
                }

                // Check if the count of contributors has changed, for indicator display reasons
                int curCount = _contributors.Length;
                _contributors = newContributors.ToArray();
                newCount = _contributors.Length;
                // The count is compared under the lock, but the event is raised after the lock is
                // released, so handlers run without holding _refreshLock.
                countChanged = curCount != newCount;
            }
            if (countChanged)
            {
                NumContributorsChanged?.Invoke(this, EventArgs.Empty);
            }
            LS.WriteDebug("Num. Contributors: "+newCount);
        }

        private void Tick()
        {
            // With no contributors, nothing is sent to the player for this tick.
            if (_contributors.Length == 0)
            {
                return;
            }
            FillSampleBuffer();
            SendToAudioSink();
        }

        private void FillSampleBuffer()
        {
            List<AudioContributor> newContributors = new List<AudioContributor>(_contributors);

            // remove contributors that are not the highest priority
            AudioContributor[] nonHighestPriorities = newContributors
                .Where(x => x.Priority > 0).ToArray();
            if (nonHighestPriorities.Any())
            {
                // The smallest positive priority wins. With priorities 0, 1 and 3, only the
                // priority-1 contributors are mixed, while the priority-0 and priority-3 ones each
                // give up one buffer unplayed. When every priority is 0, all contributors are
                // mixed.
                int highestPriority = nonHighestPriorities.Min(x => x.Priority);

                // drain the buffers of the removed contributors so
                // they keep pace with the played ones
                AudioContributor[] discards = newContributors
                    .Where(x => x.Priority != highestPriority)
                    .ToArray();
                newContributors.RemoveAll(
                    x => x.Priority != highestPriority);
                foreach (AudioContributor ac in discards)
                {
                    ac.AudioSource.GetNextAudioBuffer();
                }
            }

            // Gather contributors' buffers
            byte[][] sampleSource = new byte[newContributors.Count][];
            for (int i = 0; i < newContributors.Count; i++)
            {
                sampleSource[i] = newContributors[i].AudioSource.GetNextAudioBuffer();
                // CaculateFactors runs on every tick, before LeftFactor and RightFactor are read
                // below.
                newContributors[i].MixingLevel.CaculateFactors();
            }

            // iterate through 320 samples
            for (int j = 0; j < 320; j++)
            {
                double left = 0, right = 0;
                // sum all contributors at that point
                for (int i = 0; i < newContributors.Count; i++)
                {
                    // Each source buffer is read as 320 signed 16-bit samples, high byte first, so
                    // it must hold at least 640 bytes. For example, bytes 0xFF, 0xFE give -2.
                    double sample = (short)((sampleSource[i][j * 2]<<8) + sampleSource[i][j * 2 + 1]);
                    left += sample * newContributors[i].MixingLevel.LeftFactor;
                    right += sample * newContributors[i].MixingLevel.RightFactor;
                }
                _sampleBuffer[0][j] = left;
                _sampleBuffer[1][j] = right;
            }
        }

        private void SendToAudioSink()
        {
            // Copy all 320 16-bit samples, clipping the output
            byte[] output = new byte[1280];
            for (int i = 0; i < 320; i++)
            {
                // left 
                double sample = Math.Max(short.MinValue, Math.Min(short.MaxValue, _sampleBuffer[0][i]));
                // Samples are written low byte first, with left and right interleaved in 4-byte
                // frames, so 320 frames fill 1280 bytes. For example, -2 becomes 0xFE, 0xFF.
                output[i * 4] = (byte)((short)sample & 0xFF);
                output[i * 4 + 1] = (byte)(((short)sample >> 8) & 0xFF);
                // right
                sample = Math.Max(short.MinValue, Math.Min(short.MaxValue, _sampleBuffer[1][i]));
                output[i * 4 + 2] = (byte)((short)sample & 0xFF);
                output[i * 4 + 3] = (byte)(((short)sample >> 8) & 0xFF);
            }

            _audioPlayer.PlayAudioSamples(output);
        }
    }
}
