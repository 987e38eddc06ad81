using System.Collections.Generic;
using System.Text;

namespace BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol
{
    public class AmbeField
    {
        /// <summary>
        /// Field sizes on receive, counting the id byte; -1 marks a field that runs to the end of
        /// the packet.
        /// </summary>
        private static readonly Dictionary<AmbeFieldIdentifier, int> _inboundSizes = new Dictionary<AmbeFieldIdentifier, int>
        {
            {AmbeFieldIdentifier.PKT_ECMODE, 2}, // SPEECH, Float
            {AmbeFieldIdentifier.PKT_DCMODE, 2}, // SPEECH, Float
            {AmbeFieldIdentifier.PKT_RATET, 2}, // DATA
            {AmbeFieldIdentifier.PKT_RATEP, 2}, // DATA
            {AmbeFieldIdentifier.PKT_INIT, 2}, // CONTROL
            {AmbeFieldIdentifier.PKT_LOWPOWER, 2}, // CONTROL
            {AmbeFieldIdentifier.PKT_CHANFMT, 2}, // CONTROL
            {AmbeFieldIdentifier.PKT_SPCHFMT, 2}, // CONTROL
            {AmbeFieldIdentifier.PKT_VERSTRING, 48}, // SPEECH, ASCII
            {AmbeFieldIdentifier.PKT_COMPAND, 2}, // SPEECH, int16_t
            {AmbeFieldIdentifier.PKT_GETCFG, 4}, // CONTROL
            {AmbeFieldIdentifier.PKT_READCFG, 4}, // CONTROL
            {AmbeFieldIdentifier.PKT_READY, 1}, // CONTROL, Float
            {AmbeFieldIdentifier.PKT_PARITYMODE, 2}, // CONTROL
            {AmbeFieldIdentifier.PKT_CHANNEL0, 2}, // SPEECH, Float
            {AmbeFieldIdentifier.PKT_CHANNEL1, 2}, // SPEECH, Float
            {AmbeFieldIdentifier.PKT_CHANNEL2, 2}, // SPEECH, Float
            {AmbeFieldIdentifier.PKT_DELAYNUS, 2},
            {AmbeFieldIdentifier.PKT_DELAYNNS, 2},
            {AmbeFieldIdentifier.PKT_GAIN, 1},
            {AmbeFieldIdentifier.PKT_RTSTHRESH, 1},

            {AmbeFieldIdentifier.SPEECHD, -1}, // "V.170 2 byte little endian pcm sample data" = good indicator of speech data
            {AmbeFieldIdentifier.CHAND, -1}, // often 7? -> Please refer the Reference Manual
            {AmbeFieldIdentifier.CHAND4, -1},
            {AmbeFieldIdentifier.PKT_PRODID, -1},
        };
        public static bool TryGetFieldSize(AmbePacketType pt, AmbeFieldIdentifier fi, out int size)
        {
            size = 0;
            // Outside control packets, a channel selector is only an id byte with no data.
            if (fi >= AmbeFieldIdentifier.PKT_CHANNEL0 && fi <= AmbeFieldIdentifier.PKT_CHANNEL2 && pt != AmbePacketType.ControlPacket)
            {
                size = 1;
            } else if (!_inboundSizes.TryGetValue(fi, out size))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// On-wire size: the id byte plus data.
        /// </summary>
        public int Size => Data.Length + 1;

        public AmbeFieldIdentifier Id { get; set; }

        public byte[] Data { get; set; } = new byte[0];

        public string Value { get; set; } = "";

        public static AmbeField Create(AmbeFieldIdentifier fi, params byte[] data)
        {
            return new AmbeField
            {
                Id = fi,
                Data = data ?? new byte[0]
            };
        }
        public static AmbeField Create(AmbeFieldIdentifier fi)
        {
            return Create(fi, null);
        }

        public static AmbeField CreateChannelSelector(int channel)
        {
            // Channel numbers are added to the PKT_CHANNEL0 code, so 1 gives PKT_CHANNEL1.
            return Create((AmbeFieldIdentifier)((int)AmbeFieldIdentifier.PKT_CHANNEL0 + channel));
        }

        public void Parse()
        {
            if (Id == AmbeFieldIdentifier.PKT_VERSTRING)
            {
                // Only the version string has a text value; all other fields keep Value empty.
                Value = System.Text.Encoding.UTF8.GetString(Data);
            }
        }
    }

    public enum AmbeFieldIdentifier
    {
        SPEECHD = 0x00, // PCM data
        CHAND = 0x01, // AMBE2 data (Old name)
        CMODE = 0x02, // ??? some LSB setting... can't find documentation
        SAMPLES = 0x03, // ??? some unknown data, no documentation
        PKT_ECMODE = 0x05, // Encode Companding control
        PKT_DCMODE = 0x06, // Decode Companding control
        PKT_RATET = 0x09, // Voice Frame Rate Table Control
        PKT_RATEP = 0x0A, // Not in AMBE-1000
        PKT_INIT = 0x0B, // Channel Initialization control
        PKT_LOWPOWER = 0x10, // Not in AMBE-1000
        PKT_CHANFMT = 0x15, // Not in AMBE-1000
        PKT_SPCHFMT = 0x16, // Not in AMBE-1000
        CHAND4 = 0x17, // ??? some AMBE data, no documentation
        PARITY = 0x2F, // parity separator
        PKT_PRODID = 0x30, // product id
        PKT_VERSTRING = 0x31, // chip firmware version
        PKT_COMPAND = 0x32, // Companding Enable/Disable Control
        PKT_RESET = 0x33, // Reset
        PKT_RESETSOFTCFG = 0x34, // Erase config field data
        PKT_HALT = 0x35, // Puts chip into HALT mode
        PKT_GETCFG = 0x36, // Read Configuration Field Control
        PKT_READCFG = 0x37, // Read Configuration Field Data
        PKT_READY = 0x39, // read "ready" status
        PKT_PARITYMODE = 0x3F, // Parity Bit Computation Control (Rev 8C only) - sets bit 0 (even?) or 1 (odd)
        PKT_CHANNEL0 = 0x40, // Channel Selection (Rev 8B and later)
        PKT_CHANNEL1 = 0x41, // Channel Selection (Rev 8B and later)
        PKT_CHANNEL2 = 0x42, // Channel Selection (Rev 8B and later)
        PKT_DELAYNUS = 0x49, // chip delay (~500) us
        PKT_DELAYNNS = 0x4A, // chip delay (0) ns
        PKT_GAIN = 0x4B, // gain setting, default is "3" = "0db"
        PKT_RTSTHRESH = 0x4E, // could not identify
        PKT_TONEXMT = 0x50, // Generate modem tones (Both Cards)
        PKT_TONEGEN = 0x51, // Tone Frame Generation Control (Rev 8B and later)
    }
}
