/*
 * Runs the client side of push-to-talk audio. It keeps one media endpoint per media net reported
 * by the server, sends microphone samples to the endpoint picked by push-to-talk, and passes
 * received RTP through an SSRC splitter into an audio dispatcher for playback. Load rebuilds the
 * endpoint table whenever the API proxy connects, and net-update events then keep it current by
 * stopping, recreating or adding endpoints. A PttDown for a net that has no endpoint yet is parked
 * until that endpoint is created. After each change, the current receiving and sending flags are
 * pushed to the server.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using BradaVan.Common.Audio.Player;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Media.Audio;
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;
using BradaVan.Radius.Client.Common.Media.MediaEndpoints;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Common.Media
{
    public class MediaController : IDisposable, IMediaPttHandler
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private readonly MediaApiProxy _proxy;
        private readonly IAudioPlayer _audioPlayer;
        private readonly IAudioRecorder _audioRecorder;
        private readonly ISessionProvider _sessionProvider;
        /// <summary>
        /// Set by PttDown and cleared by PttUp; sent to the server as the Receiving flag.
        /// </summary>
        private bool _rx;
        /// <summary>
        /// True while the audio dispatcher reports at least one contributor; sent to the server as
        /// the Sending flag.
        /// </summary>
        private bool _tx;
        /// <summary>
        /// Net ids whose PttDown arrived before their endpoint existed; only the keys matter, and
        /// every value stored is null.
        /// </summary>
        private readonly ConcurrentDictionary<long, object> _pendingPttDownNets = new ConcurrentDictionary<long, object>();
        private readonly ConcurrentDictionary<long, MediaEndpoint> _mediaEndpoints = new ConcurrentDictionary<long, MediaEndpoint>();
        private readonly RtpSsrcSplitter _ssrcSplitter;
        private readonly AudioDispatcher _audioDispatcher;
        private readonly MediaEndpointFactory _mediaEndpointFactory;
        /// <summary>
        /// Endpoint that receives microphone audio; it is null while no push-to-talk is active, and
        /// recorded samples are then dropped.
        /// </summary>
        private MediaEndpoint _currentSendingEndpoint;

        public MediaController(
            ISessionProvider sessionProvider,
            IAudioPlayer audioPlayer,
            IAudioRecorder audioRecorder,
            AudioCodecKind audioCodecKind,
            IChannelMixingLevelProvider channelMixingLevelProvider,
            IRtpFilter rtpFilter,
            bool tlsEnabled)
        {
            _proxy = new MediaApiProxy(sessionProvider.Router, sessionProvider);
            _proxy.NetUpdated += mediaApiClient_MediaNetUpdated;
            _proxy.TalkerChanged += mediaApiClient_TalkerChanged;
            // Every connection reloads the whole net list, and the error string returned by Load
            // is discarded here.
            _proxy.Connected += async (s, e) =>
            {
                await Load();
            };

            _audioPlayer = audioPlayer;
            _audioRecorder = audioRecorder;
            _sessionProvider = sessionProvider;

            _audioDispatcher = new AudioDispatcher(_audioPlayer, channelMixingLevelProvider);
            _audioDispatcher.NumContributorsChanged += _audioDispatcher_NumContributorsChanged;

            // The splitter gets a factory so it can build one depayloader per new SSRC, tagged
            // with the net the packet arrived on.
            _ssrcSplitter = new RtpSsrcSplitter((ssrc, mediaNet) => new RtpDepayloader(audioCodecKind, ssrc, mediaNet), _audioDispatcher, rtpFilter);
            _ssrcSplitter.Start();

            _mediaEndpointFactory = new MediaEndpointFactory(sessionProvider, _ssrcSplitter, tlsEnabled, audioCodecKind);

            _audioRecorder.NewSamples += audioRecorder_NewSamples;
        }

        private void _audioDispatcher_NumContributorsChanged(object sender, EventArgs e)
        {
            // Recomputed from the count on each change, so the flag follows the dispatcher's
            // actual state.
            _tx = _audioDispatcher.NumContributors > 0;
            SignalMediaEndpointState();
        }

        public void Dispose()
        {
            // Stopping the splitter first makes its ProcessRtpPacket return early, so no packets
            // reach the dispatcher while it is disposed.
            _ssrcSplitter.Stop();

            _audioDispatcher.NumContributorsChanged -= _audioDispatcher_NumContributorsChanged;
            _audioDispatcher.Dispose();

            _audioPlayer?.Dispose();
            _audioRecorder?.Dispose();

            _proxy.NetUpdated -= mediaApiClient_MediaNetUpdated;
            _proxy.TalkerChanged -= mediaApiClient_TalkerChanged;
            _proxy.Dispose();

            // The net-update handler is already detached, so no endpoint can be added back while
            // this loop stops them.
            foreach (var mediaEndpoint in _mediaEndpoints.Values)
                mediaEndpoint.Stop();
            _mediaEndpoints.Clear();
        }

        private void audioRecorder_NewSamples(object sender, byte[] e)
        {
            // The recorder's array is byte-swapped in place, since the call's result is not used,
            // and then sent whole.
            BinEncoder.SwapEndianness(e);
            _currentSendingEndpoint?.SendAudio(e, 0, e.Length);
        }

        public event EventHandler<MediaMediaNetUpdatedEvt> MediaNetUpdated;
        public event EventHandler<MediaNetTalkerChangedEventArgs> TalkerChanged;

        public bool IsMember(long mediaNetId)
        {
            return _mediaEndpoints.ContainsKey(mediaNetId);
        }

        private void mediaApiClient_TalkerChanged(object sender, MediaTalkerChangedEvt e)
        {
            // Wraps the raw user id in UserId before raising the event again to this controller's
            // subscribers.
            TalkerChanged?.Invoke(this, new MediaNetTalkerChangedEventArgs(e.NetId, new UserId(e.UserId), e.UserDisplayName));
        }

        private void mediaApiClient_MediaNetUpdated(object sender, MediaMediaNetUpdatedEvt e)
        {
            LS.WriteDebug(e.UpdatedMediaNet.AsText());
            // A deleted net with no endpoint is only logged and forwarded. An existing endpoint is
            // stopped before removal so its transceiver registration is released.
            if (e.UpdatedMediaNet.Deleted)
            {
                if (_mediaEndpoints.TryGetValue(e.UpdatedMediaNet.NetId, out MediaEndpoint mediaEndpoint))
                {
                    LS.WriteDebug("Stopping Media Endpoint " + e.UpdatedMediaNet.MyMediaAddress + " -> " + e.UpdatedMediaNet.DestMediaAddress);
                    mediaEndpoint.Stop();
                    _mediaEndpoints.TryRemove(e.UpdatedMediaNet.NetId, out _);
                }
            }
            else
            {
                AddOrUpdateMediaEndpoint(e.UpdatedMediaNet);
            }
            // Subscribers are notified after the table changes, so IsMember already reflects the
            // update when they run.
            MediaNetUpdated?.Invoke(this, e);
        }

        /// <summary>
        /// Returns null on success or the server's error message. Existing endpoints and parked PTT
        /// requests are discarded first, even when the request then fails.
        /// </summary>
        public async Task<string> Load()
        {
            // Stops and removes endpoints one at a time rather than clearing the table, so each
            // one deregisters from its transceiver.
            while (_mediaEndpoints.Count > 0)
            {
                var mediaEndpoint = _mediaEndpoints.FirstOrDefault();
                mediaEndpoint.Value.Stop();
                _mediaEndpoints.TryRemove(mediaEndpoint.Key, out _);
            }
            _pendingPttDownNets.Clear();

            var resp = await _proxy.GetAllMediaNetsAsync(new MediaGetAllMediaNetsReq());

            if (resp.Common.Success == false)
                return resp.Common.ErrorMessage;

            foreach (var mediaNet in resp.MediaNet)
            {
                AddOrUpdateMediaEndpoint(mediaNet);
            }

            return null;
        }

        /// <summary>
        /// Keeps the endpoint when Update accepts the new net, which needs both media addresses
        /// unchanged. Otherwise the old endpoint is stopped and a new one built, because Start
        /// registers by the local media address.
        /// </summary>
        private void AddOrUpdateMediaEndpoint(MediaNet mediaNet)
        {
            if (_mediaEndpoints.TryGetValue(mediaNet.NetId, out var test))
            {
                if (test.Update(mediaNet) == false)
                {
                    test.Stop();
                    LS.WriteDebug("Stopping Media Endpoint " + test.MediaNet.MyMediaAddress + " -> " + test.MediaNet.DestMediaAddress);
                    _mediaEndpoints.TryRemove(mediaNet.NetId, out _);
                    AddNewMediaEndpoint(mediaNet);
                }
            }
            else
            {
                AddNewMediaEndpoint(mediaNet);
            }
        }

        private void AddNewMediaEndpoint(MediaNet mediaNet)
        {
            // A null result, from an unknown scheme or a malformed address, leaves no table entry,
            // and any parked PTT for this net stays parked.
            var mediaEndpoint = _mediaEndpointFactory.Create(mediaNet);
            if (mediaEndpoint == null)
            {
                LS.WriteError("Unable to create media endpoint");
                return;
            }
            LS.WriteNormal($"Starting Media Endpoint {mediaNet.MyMediaAddress} -> {mediaNet.DestMediaAddress} name={mediaNet.Name} ssrc={mediaNet.MySsrc}");
            mediaEndpoint.Start();
            _mediaEndpoints.TryAdd(mediaNet.NetId, mediaEndpoint);

            // The parked request is replayed only after TryAdd, so the PttDown call below finds
            // the endpoint and returns true.
            if (_pendingPttDownNets.TryRemove(mediaNet.NetId, out _))
            {
                PttDown(mediaNet.NetId);
            }
        }

        /// <summary>
        /// Returns false and parks the request when the net has no endpoint yet. When switching
        /// from another endpoint, that endpoint first flushes its buffered audio and sends its end
        /// packet.
        /// </summary>
        public bool PttDown(long mediaNetId)
        {
            var channelId = new ChannelId(mediaNetId).ToString();
            LS.WriteDebug("PTT DOWN: " + channelId);
            if (_mediaEndpoints.TryGetValue(mediaNetId, out var endpoint) == false)
            {
                LS.WriteDebug("Media Endpoint for net " + channelId + " not found. Added to pending list...");
                _pendingPttDownNets.TryAdd(mediaNetId, null);
                return false;
            }
            if (_currentSendingEndpoint != endpoint)
            {
                _currentSendingEndpoint?.SendAudioEnd();
                _currentSendingEndpoint = endpoint;
            }

            _rx = true;
            SignalMediaEndpointState();

            return true;
        }

        /// <summary>
        /// Sends both flags in one action, so each call reports the current pair rather than only
        /// the flag that changed.
        /// </summary>
        private void SignalMediaEndpointState()
        {
            _proxy.SignalMediaEndpointState(new MediaSignalMediaEndpointStateAction
            {
                Receiving = _rx,
                Sending = _tx
            });
        }

        /// <summary>
        /// Ends sending on whichever endpoint is current, whatever id is passed; the id only
        /// cancels a parked PttDown for that net.
        /// </summary>
        public void PttUp(long mediaNetId)
        {
            _pendingPttDownNets.TryRemove(mediaNetId, out _);
            var channelId = new ChannelId(mediaNetId).ToString();
            LS.WriteDebug("PTT UP: " + channelId);
            _currentSendingEndpoint?.SendAudioEnd();
            _currentSendingEndpoint = null;

            _rx = false;
            SignalMediaEndpointState();
        }

        public MediaNet GetMediaNetBySsrc(int ssrc)
        {
            // The int SSRC is cast to uint to match OtherSsrcs, so -1 looks up 4294967295. Returns
            // the first net listing it, or null.
            return _mediaEndpoints.Values.FirstOrDefault(x => x.MediaNet.OtherSsrcs.Contains((uint) ssrc))?.MediaNet;
        }
    }

    /// <summary>
    /// Wraps raw RTP bytes. Packets shorter than the 12-byte fixed header are marked invalid, and
    /// their Ssrc and Seq stay 0.
    /// </summary>
    public class RtpPacket
    {
        internal RtpPacket(byte[] data)
        {
            Data = data;
            Valid = data != null && data.Length >= 12;
            if (Valid)
            {
                // Per the RTP fixed header, the SSRC is read big-endian from bytes 8 to 11 and the
                // sequence number from bytes 2 and 3. SSRCs above int.MaxValue appear negative
                // here.
                Ssrc = BinEncoder.Decode32_BE(data, 8);
                Seq = (ushort) BinEncoder.Decode16_BE(data, 2);
            }
        }

        public byte[] Data { get; }
        public bool Valid { get; }
        public int Ssrc { get; }
        public ushort Seq { get; }
    }

    [DebuggerStepThrough]
    public class MediaNetTalkerChangedEventArgs : EventArgs
    {
        public long NetId { get; }
        public UserId UserId { get; }
        public string UserDisplayName { get; }

        internal MediaNetTalkerChangedEventArgs(long netId, UserId userId, string userDisplayName)
        {
            NetId = netId;
            UserId = userId;
            UserDisplayName = userDisplayName;
        }
    }
}
