/*
 * Fans incoming RTP out into one depayloader per SSRC. It creates the depayloader on the first
 * audio packet and tells the event handler when streams are added or removed. A 300 ms timer
 * removes streams whose depayloader reports expiry. Packets are ignored before Start and after
 * Stop, and dropped for nets the filter refuses.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Timers;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Media
{
    internal class RtpSsrcSplitter
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private readonly Func<int, MediaNet, RtpDepayloader> _rtpDepayloaderFactoryFunc;
        private readonly IRtpSsrcSplitterEventHandler _rtpSsrcSplitterEventHandler;
        private readonly IRtpFilter _rtpFilter;
        private bool _isStarted;
        private readonly ConcurrentDictionary<int, RtpDepayloader> _receiveStreams = new ConcurrentDictionary<int, RtpDepayloader>();
        private readonly Timer _expirationTimer = new Timer(300); //300 ms

        internal RtpSsrcSplitter(Func<int, MediaNet, RtpDepayloader> rtpDepayloaderFactoryFunc, IRtpSsrcSplitterEventHandler rtpSsrcSplitterEventHandler, IRtpFilter rtpFilter)
        {
            _rtpDepayloaderFactoryFunc = rtpDepayloaderFactoryFunc;
            _rtpSsrcSplitterEventHandler = rtpSsrcSplitterEventHandler;
            _rtpFilter = rtpFilter;
            _expirationTimer.Elapsed += _expirationTimer_Elapsed;
            LS.Creating();
        }

        public void Start()
        {
            _expirationTimer.Start();
            _isStarted = true;
        }

        private void _expirationTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Iterates over a snapshot so entries can be removed while packets keep arriving; the
            // handler is told before each entry is removed.
            foreach (var expiredRtpDepayloader in _receiveStreams.Values
                .ToArray()
                .Where(x => x.IsExpired))
            {
                var expSsrc = expiredRtpDepayloader.SourceId;
                _rtpSsrcSplitterEventHandler.RtpDepayloaderRemoved(expSsrc);
                _receiveStreams.TryRemove(expSsrc, out _);
            }
        }

        public void Stop()
        {
            // Clears without calling RtpDepayloaderRemoved, so the handler gets no removal event
            // for streams alive at shutdown.
            _receiveStreams.Clear();
            _expirationTimer.Stop();
            _isStarted = false;
        }

        public void ProcessRtpPacket(RtpPacket rtpPacket, MediaNet mediaNet)
        {
            if (_isStarted == false)
                return;

            // Header-only packets are dropped before lookup, so an end packet never creates a
            // stream.
            if (rtpPacket.Data.Length == 12)
            {
                return;
            }

            if (_rtpFilter.IsRefusedByNetId(mediaNet.NetId))
            {
                return;
            }

            if (LS.IsDebugging())
            {
                LS.WriteDebug($"Received size={rtpPacket.Data.Length} ssrc={rtpPacket.Ssrc}");
            }
            if (!_receiveStreams.TryGetValue(rtpPacket.Ssrc, out var rtpDepayloader))
            {
                // The net of a stream's first packet stays with its depayloader for the stream's
                // whole lifetime.
                rtpDepayloader = _rtpDepayloaderFactoryFunc(rtpPacket.Ssrc, mediaNet);
                _receiveStreams.TryAdd(rtpPacket.Ssrc, rtpDepayloader);

                _rtpSsrcSplitterEventHandler.RtpDepayloaderAdded(rtpPacket.Ssrc, rtpDepayloader);
            }
            rtpDepayloader.ProcessRtpPacket(rtpPacket);
        }
    }
}
