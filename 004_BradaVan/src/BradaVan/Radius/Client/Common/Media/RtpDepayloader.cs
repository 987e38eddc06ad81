/*
 * Turns the RTP packets of one SSRC into decoded audio. Packets are checked for sequence, decoded
 * and pushed into a jitter buffer, and the playback side pulls buffers from it. The time of the
 * last packet decides when the splitter discards the stream.
 */
using System;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Media.Audio;
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;

namespace BradaVan.Radius.Client.Common.Media
{
    internal class RtpDepayloader : IRtpProcessor, IAudioSource
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private const int SSRC_TIME_OUT_MS = 300;
        private const int JITTER_BUFFER_MIN = 4000;
        private const int JITTER_BUFFER_MAX = 16000;

        public MediaNet MediaNet { get; }
        public int SourceId { get; }

        /// <summary>
        /// Ticks divided by 10 give microseconds, so the stream expires once more than 300,000 of
        /// them (300 ms) pass without a packet.
        /// </summary>
        internal bool IsExpired => (DateTime.UtcNow.Ticks / 10 - _timeOfLastReceivedMediaFrameMicro) > SSRC_TIME_OUT_MS * 1000;

        public readonly IAudioCodec _audioCodec;
        private readonly RtpJitterBuffer _jitterBuffer = new RtpJitterBuffer(JITTER_BUFFER_MIN, JITTER_BUFFER_MAX);
        /// <summary>
        /// Starts empty, so GetLastAudioBuffer returns a zero-length array before the first pull.
        /// </summary>
        private byte[] _storedBuffer = Array.Empty<byte>();
        private long _timeOfLastReceivedMediaFrameMicro;
        private ushort _lastReceivedSeq;

        internal RtpDepayloader(AudioCodecKind audioCodecKind, int ssrc, MediaNet mediaNet)
        {
            _audioCodec = AudioCodecFactory.Create(audioCodecKind);

            MediaNet = mediaNet;
            LS.WriteDebug("Creating...");
            SourceId = ssrc;
        }

        public byte[] GetNextAudioBuffer()
        {
            _storedBuffer = _jitterBuffer.GetNextAudioBuffer();
            return _storedBuffer;
        }

        public byte[] GetLastAudioBuffer()
        {
            return _storedBuffer;
        }

        public void ProcessRtpPacket(RtpPacket rtpPacket)
        {
            LS.WriteDebug($"audio {DateTime.Now.Second}.{DateTime.Now.Millisecond} - size={rtpPacket.Data.Length} ssrc={rtpPacket.Ssrc} seq={rtpPacket.Seq}");
            _timeOfLastReceivedMediaFrameMicro = DateTime.UtcNow.Ticks / 10;

            // A last sequence of 0 counts as nothing received yet. For example, last 41 followed
            // by 43 logs a warning, but the packet is still decoded.
            if (_lastReceivedSeq != 0 && (_lastReceivedSeq + 1 != rtpPacket.Seq))
            {
                LS.WriteWarning($"out of seq ssrc={SourceId} seq={rtpPacket.Seq}");
            }

            // Only a repeat of the very last sequence number is dropped; older packets go through.
            if (rtpPacket.Seq == _lastReceivedSeq)
                return;

            _lastReceivedSeq = rtpPacket.Seq;

            // The time and sequence are recorded first, so a 12-byte end packet keeps the stream
            // alive without adding audio.
            if (rtpPacket.Data.Length == 12)
            {
                return;
            }
            var audioBuffer = _audioCodec.Decode(rtpPacket);
            _jitterBuffer.ProcessAudio(audioBuffer, 0, audioBuffer.Length);
        }
    }
}
