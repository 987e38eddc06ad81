/*
 * Drives one AMBE chip over a serial port that serves several codec channels, each an
 * AmbePlus2Codec holding this chip and its channel index. Start opens the port and then awaits
 * Init on each codec in turn. SendAsyncRequest records a pending entry keyed by channel and field
 * id, writes the serialized packet under a send lock, and waits for the reply. Bytes arriving on
 * the serial event thread are deserialized into packets. ProcessPacket completes the first pending
 * entry whose key matches, and packets that no entry waits for are only logged.
 */
using BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol;
using BradaVan.Global.ExtensionClasses;
using BradaVan.Global.Tools;

using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    internal class AmbeChip
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        private readonly SerialPort _ser;
        private readonly AmbePlus2Codec[] _codecs;

        private readonly AmbeChipPacketSerializer _serializer = new AmbeChipPacketSerializer();
        /// <summary>
        /// Requests still waiting for a reply. The list is shared between callers and the serial
        /// receive thread, so every access locks the list itself.
        /// </summary>
        private readonly List<PendingAmbeRequest> _pendingRequests = new List<PendingAmbeRequest>();
        /// <summary>
        /// Makes each whole write exclusive, so packets from concurrent requests never interleave
        /// on the wire.
        /// </summary>
        private readonly object _serialSenderLock = new object();

        internal AmbeChip(string serialPort, int numChannels)
        {
            LS.Creating();
            _ser = new SerialPort(serialPort);
            // 921600 baud, 8 data bits, no parity and one stop bit, with RTS/CTS flow control.
            _ser.BaudRate = 921600;
            _ser.DataBits = 8;
            _ser.Parity = Parity.None;
            _ser.StopBits = StopBits.One;
            _ser.Handshake = Handshake.RequestToSend;
            // SerialPort raises DataReceived on a secondary thread, separate from the callers of
            // SendAsyncRequest.
            _ser.DataReceived += _ser_DataReceived;
            _codecs = new AmbePlus2Codec[numChannels];

            // Each channel gets its own codec, numbered 0 to numChannels - 1.
            for (int ch = 0; ch < numChannels; ch++)
            {
                _codecs[ch] = new AmbePlus2Codec(this, ch);
            }
        }

        public async Task Start()
        {
            LS.WriteNormal($"Starting AMBE chip on {_ser.PortName} with {_codecs.Length} channels.");
            // A failed open is logged and rethrown, so no codec channel is initialized.
            try
            {
                _ser.Open();
            }
            catch (Exception e)
            {
                LS.WriteError("Unable to open serial port " + _ser.PortName);
                LS.WriteException(e);
                throw;
            }

            // Channels are initialized one at a time, and the next Init starts only after the
            // previous one completes.
            foreach (var codec in _codecs)
            {
                await codec.Init();
                LS.WriteNormal($"Initialized: {_ser.PortName}/{codec.ChannelNumber}");
            }
        }

        public void Stop()
        {
            LS.Stopping();
            // Stopping a chip whose port never opened does nothing.
            if (!_ser.IsOpen)
                return;
            try
            {
                _ser.Close();
            }
            catch (Exception e)
            {
                LS.WriteError("Unable to close serial port " + _ser.PortName);
                LS.WriteException(e);
            }
        }

        public AmbePlus2Codec[] Codecs => _codecs;

        private void _ser_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Only character data is handled, so an Eof event type is ignored.
                if (e.EventType != SerialData.Chars)
                    return;

                // Each chunk that is read is handed to the deserializer separately. The loop ends
                // only when a re-check of BytesToRead finds nothing waiting.
                var len = _ser.BytesToRead;
                while (len > 0)
                {
                    var recvBuff = new byte[len];
                    _ser.Read(recvBuff, 0, recvBuff.Length);

                    // It's possible the buffer is refilled just after we read the to-read size, so we need to do a 2nd (and possibly 3rd) pass to read missed data.
                    len = _ser.BytesToRead;

                    // One chunk can yield zero or more packets, and they are handled in arrival
                    // order.
                    var packets = _serializer.Deserialize(recvBuff);
                    foreach (var pkt in packets)
                    {
                        ProcessPacket(pkt);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so later DataReceived events are still handled.
                LS.WriteException(ex);
            }
        }

        private void SendPacket(AmbeChipPacket pkt)
        {
            lock (_serialSenderLock)
            {
                // Write failures are logged and not rethrown, so a waiting SendAsyncRequest only
                // sees a timeout.
                try
                {
                    var buff = _serializer.Serialize(pkt);
                    WriteHex("TX: ", buff);
                    _ser.Write(buff, 0, buff.Length);
                }
                catch (Exception ex)
                {
                    LS.WriteException(ex);
                }
            }
        }

        private void ProcessPacket(AmbeChipPacket pkt)
        {
            // Replies are keyed the same way as requests, so the channel and field id decide which
            // waiter receives them.
            if (!GetChannelIndexAndFieldId(pkt, out var chan, out var fi))
            {
                LS.WriteError("Packet received with empty field list.");
                return;
            }

            lock (_pendingRequests)
            {
                // Matching takes the oldest request with the same channel and field id. If several
                // are waiting, replies complete them in the order they were registered.
                var req = _pendingRequests.FirstOrDefault(x => x.Channel == chan && x.FieldId == fi);
                if (req != null)
                {
                    _pendingRequests.Remove(req);
                    // Completing the task wakes the SendAsyncRequest call that is awaiting it.
                    req.Tcs.SetResult(pkt);
                    return;
                }
            }

            ProcessUnsolicitedPacket(pkt);
        }

        private void ProcessUnsolicitedPacket(AmbeChipPacket pkt)
        {
            LS.WriteNormal("Unsolicited packet received!");
        }

        void WriteHex(string txt, byte[] buff)
        {
            // Formatting is skipped unless debug logging is on. Each byte is printed as two
            // lowercase hex digits and a space, so bytes 0x0A, 0xFF give "0a ff ".
            if (!LS.IsDebugging()) return;

            var sb = new StringBuilder();
            foreach (var b in buff)
            {
                sb.Append($"{b:x2} ");
            }
            LS.WriteDebug($"{txt} {sb}");
        }

        /// <summary>
        /// Sends a packet and waits for a response.
        /// </summary>
        /// <param name="pkt"></param>
        /// <returns></returns>
        public async Task<AmbeChipPacket> SendAsyncRequest(AmbeChipPacket pkt, bool retryOnTimeouts = true)
        {
            // A packet with no fields is never sent, and the call returns null.
            if (!GetChannelIndexAndFieldId(pkt, out var chan, out var fi))
            {
                LS.WriteError("Cannot send packet with empty field list.");
                return null;
            }

            // The request is registered before the first send, so a reply that arrives immediately
            // still finds it.
            var req = new PendingAmbeRequest(chan, fi);
            lock(_pendingRequests)
            {
                _pendingRequests.Add(req);
            }

            // retriesLeft starts at 3 and the loop runs while it is 0 or more. That allows up to
            // four sends, each followed by a 200 ms wait, about 800 ms in total before giving up.
            // With retryOnTimeouts false, the first timeout ends the loop after one send.
            var retriesLeft = 3;
            while(retriesLeft >= 0)
            {
                // The same pending request is reused for every resend, so a late reply to an
                // earlier send also completes it.
                SendPacket(pkt);
                try
                {
                    var rxPkt = await req.Tcs.Task.WithTimeout(TimeSpan.FromMilliseconds(200));
                    return rxPkt;
                }
                catch (TimeoutException)
                {
                    LS.WriteError($"Failed to receive command response.");
                    if (!retryOnTimeouts)
                        break;
                }

                retriesLeft--;
            }

            LS.WriteError($"Given up waiting for response.");
            // The entry is removed, so a reply arriving after this point is treated as
            // unsolicited.
            lock (_pendingRequests)
            {
                _pendingRequests.Remove(req);
            }
            return null;
        }

        private bool GetChannelIndexAndFieldId(AmbeChipPacket pkt, out int chan, out AmbeFieldIdentifier fi)
        {
            // chan stays -1 for packets without a leading channel field.
            chan = -1;
            fi = AmbeFieldIdentifier.SPEECHD;
            if (pkt.Fields.Length == 0) return false;

            // Responses to channel-tagged requests start with a channel field, followed by the actual field.
            fi = pkt.Fields[0].Id;
            if (pkt.Fields.Length != 0 && pkt.Fields[0].Id >= AmbeFieldIdentifier.PKT_CHANNEL0 && pkt.Fields[0].Id <= AmbeFieldIdentifier.PKT_CHANNEL2)
            {
                // The channel number is the offset of the first field's id from PKT_CHANNEL0. The
                // field id used for matching is then taken from the second field.
                chan = (int)pkt.Fields[0].Id - (int)AmbeFieldIdentifier.PKT_CHANNEL0;
                fi = pkt.Fields[1].Id;
            }

            return true;
        }
    }
}
