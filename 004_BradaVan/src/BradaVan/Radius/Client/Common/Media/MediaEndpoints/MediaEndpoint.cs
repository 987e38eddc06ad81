/*
 * Sends and receives RTP audio for one media net. Start registers with a transceiver manager under
 * a per-endpoint handle and listens for packets; these are checked against the net's remote SSRCs
 * and handed to the shared SSRC splitter. Outgoing PCM is buffered, cut into fixed-size chunks,
 * encoded and framed with a header whose sequence number and timestamp advance per packet. Stop
 * releases the registration, and the send and receive paths do nothing while the endpoint is not
 * started.
 */
using System;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.FileIO;
using BradaVan.Global.Net;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Media.Audio.Codecs;
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Common.Media.MediaEndpoints
{
    internal class MediaEndpoint : ViewModelBase
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private const int RTP_HEADER_SIZE = 12;
        /// <summary>
        /// Raw bytes taken per outgoing packet before encoding: 320 * 2 * 2 = 1280.
        /// </summary>
        private const int MAX_RTP_PAYLOAD_SIZE = 320 * 2 * 2;
        private const int CIRCULAR_BUFFER_SIZE = 16 * 1024;

        internal MediaNet MediaNet { get; private set; }
        public string TalkerNameObsolete
        {
            get => _talkerName;
            internal set
            {
                _talkerName = value;
                OnPropertyChanged(nameof(TalkerNameObsolete));
            }
        }
        public UserId TalkerUserId
        {
            get => _talkerUserId;
            internal set
            {
                _talkerUserId = value;
                OnPropertyChanged(nameof(TalkerUserId));
            }
        }

        internal Uri NetMediaAddress { get; }
        protected ITransceiver Transceiver { get; set; }

        private readonly Guid _id = Guid.NewGuid();
        private readonly byte[] _rtpHeader = new byte[RTP_HEADER_SIZE];
        /// <summary>
        /// Holds recorded audio that has not yet filled a whole packet, carrying it across
        /// SendAudio calls.
        /// </summary>
        private readonly CircularByteBuffer _circularBuffer = new CircularByteBuffer(CIRCULAR_BUFFER_SIZE);
        private string _talkerName;
        private UserId _talkerUserId;

        private readonly IAudioCodec _audioCodec;
        private readonly ITransceiverManager _transceiverManager;
        private readonly RtpSsrcSplitter _ssrcSplitter;
        private bool _isStarted;
        private int _nextTs;
        private ushort _nextSeq;

        internal MediaEndpoint(
            MediaNet mediaNet,
            ITransceiverManager transceiverManager,
            RtpSsrcSplitter ssrcSplitter,
            AudioCodecKind audioCodecKind)
        {
            MediaNet = mediaNet;

            _transceiverManager = transceiverManager;
            _ssrcSplitter = ssrcSplitter;
            _audioCodec = AudioCodecFactory.Create(audioCodecKind);

            NetMediaAddress = new Uri(mediaNet.DestMediaAddress);
            // Per RTP, 128 sets version 2 with no padding, extension or CSRCs. 96 clears the
            // marker and sets payload type 96. Later only sequence, timestamp and SSRC are
            // rewritten.
            _rtpHeader[0] = 128;
            _rtpHeader[1] = 96;
        }

        /// <summary>
        /// Accepts the new net only when both the destination and local media addresses are
        /// unchanged; false tells the caller to rebuild the endpoint.
        /// </summary>
        internal virtual bool Update(MediaNet mediaNet)
        {
            if (mediaNet.DestMediaAddress == MediaNet.DestMediaAddress && mediaNet.MyMediaAddress == MediaNet.MyMediaAddress)
            {
                MediaNet = mediaNet;
                return true;
            }
            return false;
        }

        internal void Start()
        {
            if (_isStarted)
            {
                LS.WriteError("MediaEndpoint $" + MediaNet.MyMediaAddress + " was already started!");
                return;
            }
            // Registers by local media address plus this endpoint's own handle; Stop deregisters
            // by the handle alone.
            Transceiver = _transceiverManager.Register(MediaNet.MyMediaAddress, _id);
            Transceiver.DataReceived += Transceiver_DataReceived;
            _isStarted = true;
        }

        internal void Stop()
        {
            if (_isStarted == false)
            {
                LS.WriteError("MediaEndpoint $" + MediaNet.MyMediaAddress + " was not started!");
                return;
            }
            Transceiver.DataReceived -= Transceiver_DataReceived;
            
            _transceiverManager.Deregister(_id);
            _isStarted = false;
        }

        protected void ProcessReceivedRtpPacket(byte[] data)
        {
            if (_isStarted == false)
                return;

            var packet = new RtpPacket(data);
            if (packet.Valid == false)
            {
                LS.WriteError("Received invalid RTP packet.");
                return;
            }

            // Same value the RtpPacket already holds in Ssrc.
            var ssrc = BinEncoder.Decode32_BE(data, 8); // ssrc starts at byte 8

            if (MediaNet.OtherSsrcs.Contains((uint)ssrc) == false) // Note: MediaNets aren't sent between clients, so this is really only useful when there is only one other member in the group/conference. Multiple other members means everybody shares the same MediaNet.
                return;

            _ssrcSplitter.ProcessRtpPacket(packet, MediaNet);
        }

        private void Transceiver_DataReceived(object sender, byte[] e)
        {
            ProcessReceivedRtpPacket(e);
        }

        internal void SendAudio(byte[] data, int offset, int count)
        {
            data.ValidateOffsetAndCount(offset, count);
            if (_isStarted == false)
                return;

            _circularBuffer.Enqueue(data, offset, count);

            // Only whole packets go out here. For example, 3000 queued bytes send two 1280-byte
            // chunks and leave 440 for a later call.
            while (_circularBuffer.Length >= MAX_RTP_PAYLOAD_SIZE)
            {
                GetFromQueueAndSend(MAX_RTP_PAYLOAD_SIZE);
            }
        }

        /// <summary>
        /// Flushes what is left in chunks of up to 1280 bytes, then sends a header-only 12-byte
        /// packet. The receiving splitter and depayloader treat such a packet as carrying no audio.
        /// </summary>
        public void SendAudioEnd()
        {
            if (_isStarted == false)
                return;

            while (true)
            {
                var queueSize = _circularBuffer.Length;
                if (queueSize <= 0)
                    break;

                var size = Math.Min(MAX_RTP_PAYLOAD_SIZE, queueSize);
                GetFromQueueAndSend(size);
            }

            SendAsRtpPacket(new byte[0], 0, 0);
        }

        private void GetFromQueueAndSend(int size)
        {
            var toEncode = new byte[size];
            _circularBuffer.Dequeue(toEncode, 0, size);
            var encoded = _audioCodec.Encode(toEncode);
            SendAsRtpPacket(encoded, 0, encoded.Length);
        }

        // Default implementation (ex UDP)
        protected virtual void SendAsRtpPacket(byte[] data, int offset, int count)
        {
            data.ValidateOffsetAndCount(offset, count);
            var transmitMe = GetRtpPacketData(data, offset, count, (int) MediaNet.MySsrc);
            Transceiver.Send(transmitMe, NetMediaAddress);
        }

        private void FormatNextRtpHeader(int ssrc)
        {
            BinEncoder.Encode_BE(_rtpHeader, 2, (short) _nextSeq);
            BinEncoder.Encode_BE(_rtpHeader, 4, _nextTs);
            BinEncoder.Encode_BE(_rtpHeader, 8, ssrc);

            _nextSeq++;
            // The timestamp advances by 160 * 200 = 32000 per packet whatever the payload size;
            // the ushort sequence number wraps after 65535.
            _nextTs += 160 * 200;
        }

        /// <summary>
        /// Builds a new array holding header plus payload. The header buffer is shared, so each
        /// call advances the sequence number and timestamp.
        /// </summary>
        protected byte[] GetRtpPacketData(byte[] data, int offset, int count, int ssrc)
        {
            data.ValidateOffsetAndCount(offset, count);

            FormatNextRtpHeader(ssrc);
            var transmitMe = new byte[count + RTP_HEADER_SIZE];
            Array.Copy(_rtpHeader, transmitMe, RTP_HEADER_SIZE);
            Array.Copy(data, offset, transmitMe, RTP_HEADER_SIZE, count);
            return transmitMe;
        }
    }
}
