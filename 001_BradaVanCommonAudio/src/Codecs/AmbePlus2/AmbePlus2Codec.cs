/*
 * Runs one channel of the codec chip held in AmbeChip. Init sends a channel-addressed
 * initialization control packet and then a rate-table selection, awaiting each reply and logging
 * whether its status byte is zero. Decode wraps a seven-byte AMBE+2 frame in a CHAND field behind
 * the same channel selector. It awaits the chip's reply and reorders the returned SPEECHD samples
 * into 320 bytes of PCM. Erasure frames, missing replies and malformed replies are logged and give
 * null rather than an exception.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    public class AmbePlus2Codec : IAmbePlus2Codec, IDisposable
    {
        private readonly AmbeChip _chip;
        /// <summary>
        /// Built once from the channel number and placed first in every control and channel packet
        /// this class sends.
        /// </summary>
        private readonly AmbeField _channelSelectorField;
        /// <summary>
        /// Debug counters for frames decoded and bytes in and out; they advance only while debug
        /// logging is on, because the increments sit inside the log message.
        /// </summary>
        private int _idx;
        private int _dataIn;
        private int _dataOut;

        public int ChannelNumber { get; }

        /// <summary>
        /// The selector id is PKT_CHANNEL0 plus channelNumber, so channel 1 gives 0x41; only
        /// channels 0 to 2 map to named identifiers.
        /// </summary>
        internal AmbePlus2Codec(AmbeChip chip, int channelNumber)
        {
            _chip = chip;
            ChannelNumber = channelNumber;
            _channelSelectorField = AmbeField.CreateChannelSelector(channelNumber);
        }

        public void Dispose()
        {
        }

        public Task<byte[]> Encode(byte[] pcm8K16)
        {
            if (pcm8K16.Length != 320)
            {
                throw new ArgumentException("must be 320 bytes in size to carry 20ms of uncompressed audio", nameof(pcm8K16));
            }

            return Task.FromResult(new byte[7]);
        }

        public async Task<byte[]> Decode(byte[] ambe49Bit)
        {
            if (ambe49Bit.Length < 7)
            {
                throw new ArgumentException("must be at least 7 bytes to carry 20ms of compressed AMBE+2 audio", nameof(ambe49Bit));
            }

            // erasure frame
            if ((ambe49Bit[6] & 1) == 1)
            {
                return null;
            }
            // Keeps only the top bit of the seventh byte, giving 6 × 8 + 1 = 49 payload bits; this
            // writes into the caller's array.
            ambe49Bit[6] = (byte)(ambe49Bit[6] & 128);

            var data = new byte[8];
            // The CHAND data is the byte 49 followed by the first seven frame bytes; any input
            // beyond seven bytes is ignored.
            data[0] = 49;
            Array.Copy(ambe49Bit, 0, data, 1, 7);
            var p = AmbeChipPacket.CreateChannelPacket(_channelSelectorField, AmbeField.Create(AmbeFieldIdentifier.CHAND, data));
            var r = await _chip.SendAsyncRequest(p, false);
            // With no reply the frame is logged and returned as null, the same result as an
            // erasure.
            if (r == null)
            {
                LS.WriteWarning("codec issue");
                return null;
            }

            var spch = r.GetFieldData(AmbeFieldIdentifier.SPEECHD);
            if (spch == null)
            {
                LS.WriteWarning("codec issue: return data not found");
                return null;
            }
            // A valid reply holds one leading byte plus 160 two-byte samples, 1 + 320 = 321 bytes.
            if (spch.Length != 321)
            {
                LS.WriteWarning($"codec issue: return size = {spch.Length} - should be 320");
                return null;
            }

            if (LS.IsDebugging())
            {
                LS.WriteDebug($"Decoding {_idx++} in:{_dataIn += 7} out:{_dataOut += 320}");
            }

            var rs = new byte[320];
            // Skips the leading byte and swaps each byte pair: for sample 0, rs[0] = spch[2] and
            // rs[1] = spch[1].
            for (var i = 0; i < 160; i++)
            {
                rs[i * 2] = spch[i * 2 + 2];
                rs[i * 2 + 1] = spch[i * 2 + 1];
            }
            return rs;
        }

        private static readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Each step returns early only when no reply arrives; a bad status is logged and the rate
        /// step still runs.
        /// </summary>
        public async Task Init()
        {
            LS.WriteNormal("Initializing...");
            var initPacket = AmbeChipPacket.CreateControlPacket(_channelSelectorField, AmbeField.Create(AmbeFieldIdentifier.PKT_INIT, new byte[] { 2 }));
            var initResponse = await _chip.SendAsyncRequest(initPacket, true);
            if (initResponse == null)
            {
                LS.WriteError("Failed to initialize codec (communication error)");
                return;
            }
            var initResData = initResponse.GetFieldData(AmbeFieldIdentifier.PKT_INIT);
            if (initResData.Length != 1)
            {
                LS.WriteError("Invalid init response received.");
            } else if (initResData[0] != 0)
            {
                LS.WriteError($"Received init error: {initResData[0]}");
            }
            else
            {
                LS.WriteNormal($"Done");
            }

            LS.WriteNormal("Setting rate...");
            // Selects rate table entry R2450_0, value 34.
            var cp = AmbeChipPacket.CreateControlPacket(_channelSelectorField, AmbeField.Create(AmbeFieldIdentifier.PKT_RATET, new byte[] { (byte)AmbeRates.R2450_0 }));
            initResponse = await _chip.SendAsyncRequest(cp, true);
            if (initResponse == null)
            {
                LS.WriteError("Failed to send rate initialization command (communication error)");
                return;
            }

            var ra = initResponse.GetFieldData(AmbeFieldIdentifier.PKT_RATET);
            if (ra.Length != 1)
            {
                LS.WriteError("Invalid RATET response received.");
            }
            else if (ra[0] != 0)
            {
                LS.WriteError($"Received RATET error: {ra[0]}");
            }
            else
            {
                LS.WriteNormal($"Done");
            }
        }
    }
}
