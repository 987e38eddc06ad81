/*
 * Tests the RTP audio receive path. RtpSsrcSplitter hands each packet to a depayloader it creates
 * per SSRC, the depayloader drops repeated packets, and RtpJitterBuffer holds audio back until
 * enough is queued. Handler records the depayloaders the splitter announces and refuses one net
 * id, and Packet builds the raw datagrams that are fed in.
 */
using System.Collections.Generic;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Media.Audio;
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;
using Xunit;

namespace BradaVan.Tests.Client
{
    public class RtpTests
    {
        /// <summary>
        /// One object serves as both the splitter's event handler and its net filter, so it records
        /// additions and also decides refusals.
        /// </summary>
        private class Handler : IRtpSsrcSplitterEventHandler, IRtpFilter
        {
            public Dictionary<int, RtpDepayloader> Added { get; } = new Dictionary<int, RtpDepayloader>();
            /// <summary>
            /// No net is refused unless a test sets this, because -1 matches none of the net ids
            /// used here.
            /// </summary>
            public long RefusedNet { get; set; } = -1;

            public void RtpDepayloaderAdded(int ssrc, RtpDepayloader depayloader) => Added.Add(ssrc, depayloader);
            public void RtpDepayloaderRemoved(int ssrc) => Added.Remove(ssrc);
            public bool IsRefusedByNetId(long netId) => netId == RefusedNet;
        }

        /// <summary>
        /// Builds a minimal RTP packet. The 0x80 first byte means version 2 with no padding,
        /// extension or CSRCs. The sequence number sits big-endian in bytes 2-3 and the SSRC in
        /// bytes 8-11, while the timestamp and payload type stay zero. After the 12-byte header
        /// come payloadBytes copies of fill.
        /// </summary>
        internal static byte[] Packet(int ssrc, int seq, int payloadBytes, byte fill = 1)
        {
            var data = new byte[12 + payloadBytes];
            data[0] = 0x80;
            data[2] = (byte)(seq >> 8);
            data[3] = (byte)seq;
            data[8] = (byte)(ssrc >> 24);
            data[9] = (byte)(ssrc >> 16);
            data[10] = (byte)(ssrc >> 8);
            data[11] = (byte)ssrc;
            for (var i = 12; i < data.Length; i++)
                data[i] = fill;
            return data;
        }

        [Fact]
        public void SplitterGivesEachSourceItsOwnDepayloaderAndSkipsRefusedNetsAndBareHeaders()
        {
            var handler = new Handler { RefusedNet = 2 };
            var splitter = new RtpSsrcSplitter((ssrc, net) => new RtpDepayloader(AudioCodecKind.Uncompressed, ssrc, net), handler, handler);
            splitter.Start();
            var net1 = new MediaNet { NetId = 1 };

            // The second packet of SSRC 100 reuses its depayloader. SSRC 300 carries only a header
            // and SSRC 400 arrives on refused net 2, so neither of them gets a depayloader.
            splitter.ProcessRtpPacket(new RtpPacket(Packet(100, 1, 640)), net1);
            splitter.ProcessRtpPacket(new RtpPacket(Packet(100, 2, 640)), net1);
            splitter.ProcessRtpPacket(new RtpPacket(Packet(200, 1, 640)), net1);
            splitter.ProcessRtpPacket(new RtpPacket(Packet(300, 1, 0)), net1);
            splitter.ProcessRtpPacket(new RtpPacket(Packet(400, 1, 640)), new MediaNet { NetId = 2 });
            splitter.Stop();

            Assert.Equal(new[] { 100, 200 }, new List<int>(handler.Added.Keys));
            Assert.Equal(1, handler.Added[100].MediaNet.NetId);
        }

        [Fact]
        public void DepayloaderDropsARepeatedPacket()
        {
            var depayloader = new RtpDepayloader(AudioCodecKind.Uncompressed, 100, new MediaNet { NetId = 1 });
            // 4000 bytes must be queued before playback starts: 6 packets of 640 are not enough
            for (var seq = 1; seq <= 6; seq++)
            {
                depayloader.ProcessRtpPacket(new RtpPacket(Packet(100, seq, 640)));
                // Each packet is sent twice. If the repeats were kept, 12 × 640 = 7680 bytes would
                // pass the 4000 limit and the buffer below would not be silence.
                depayloader.ProcessRtpPacket(new RtpPacket(Packet(100, seq, 640)));
            }
            Assert.Equal(new byte[640], depayloader.GetNextAudioBuffer());

            // The seventh packet brings the queue to 7 × 640 = 4480 bytes, which passes 4000, so
            // playback starts with real data.
            depayloader.ProcessRtpPacket(new RtpPacket(Packet(100, 7, 640)));
            Assert.NotEqual(new byte[640], depayloader.GetNextAudioBuffer());
        }

        [Fact]
        public void JitterBufferWaitsForTheLowerLimitAndBuffersAgainOnUnderrun()
        {
            var buffer = new RtpJitterBuffer(1280, 4000);
            buffer.ProcessAudio(Fill(640, 1), 0, 640);
            Assert.Equal(new byte[640], buffer.GetNextAudioBuffer());

            buffer.ProcessAudio(Fill(640, 2), 0, 640);
            // The queue now holds 640 + 640 + 320 = 1600 bytes, which reaches the lower limit of
            // 1280, so playback begins.
            buffer.ProcessAudio(Fill(320, 3), 0, 320);
            Assert.Equal(Fill(640, 1), buffer.GetNextAudioBuffer());
            Assert.Equal(Fill(640, 2), buffer.GetNextAudioBuffer());
            // 320 bytes left: underrun, silence until the lower limit is reached again
            Assert.Equal(new byte[640], buffer.GetNextAudioBuffer());
            buffer.ProcessAudio(Fill(640, 4), 0, 640);
            Assert.Equal(new byte[640], buffer.GetNextAudioBuffer());
            // The 960 bytes queued after the underrun were still below 1280. This call brings the
            // queue to 1600 bytes, so the next buffer is the 320 leftover bytes of 3 followed by
            // 320 bytes of 4.
            buffer.ProcessAudio(Fill(640, 4), 0, 640);
            var next = buffer.GetNextAudioBuffer();
            Assert.Equal(3, next[0]);
            Assert.Equal(4, next[639]);
        }

        private static byte[] Fill(int count, byte value)
        {
            var data = new byte[count];
            for (var i = 0; i < count; i++)
                data[i] = value;
            return data;
        }
    }
}
