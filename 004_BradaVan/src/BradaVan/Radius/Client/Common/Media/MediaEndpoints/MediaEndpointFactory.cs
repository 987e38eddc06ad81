/*
 * Builds a media endpoint for a net, choosing its transport from the scheme of the net's
 * destination address. The factory owns one TCP and one UDP transceiver manager and hands the
 * matching one to every endpoint it creates.
 */
using System;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;
using BradaVan.Radius.Client.Common.Media.MediaEndpoints.Tcp;
using BradaVan.Radius.Client.Common.Media.MediaEndpoints.Udp;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;

namespace BradaVan.Radius.Client.Common.Media.MediaEndpoints
{
    internal class MediaEndpointFactory
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private static readonly object CreatorLock = new object();

        private readonly RtpSsrcSplitter _ssrcSplitter;
        private readonly AudioCodecKind _audioCodecKind;
        private readonly TcpTransceiverManager _tcpTransceiverManager;
        private readonly UdpTransceiverManager _udpTransceiverManager;

        internal MediaEndpointFactory(ISessionProvider sessionProvider, RtpSsrcSplitter ssrcSplitter, bool tlsEnabled, AudioCodecKind audioCodecKind)
        {
            _ssrcSplitter = ssrcSplitter;
            _audioCodecKind = audioCodecKind;
            _tcpTransceiverManager = new TcpTransceiverManager(sessionProvider, tlsEnabled);
            _udpTransceiverManager = new UdpTransceiverManager(sessionProvider);
        }

        internal MediaEndpoint Create(MediaNet net)
        {
            try
            {
                // A malformed address throws here and is caught below, so the caller only sees
                // null.
                var netUri = new Uri(net.DestMediaAddress);

                // The lock is static, so creation is serialized across all factory instances.
                // Schemes are compared case-insensitively, so RtpTcp and rtptcp both select TCP.
                lock (CreatorLock)
                {
                    // For multicast to work, we need to use the same IP Multicast Socket for all media endpoints.
                    if (netUri.Scheme.ToLower() == "rtptcp")
                    {
                        return new MediaEndpoint(net, _tcpTransceiverManager, _ssrcSplitter, _audioCodecKind);
                    }

                    if (netUri.Scheme.ToLower() == "rtpudp")
                    {
                        return new MediaEndpoint(net, _udpTransceiverManager, _ssrcSplitter, _audioCodecKind);
                    }
                }

                // Any other scheme gets no endpoint; the controller logs the failure and leaves
                // the net without one.
                LS.WriteError($"Unknown media type: {netUri}");
                return null;
            }
            catch (Exception ex)
            {
                LS.WriteException(ex);
                return null;
            }
        }
    }
}
