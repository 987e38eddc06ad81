/*
 * Holds one row of a transmission log: identifiers, zone, channel, patch and port names, and a
 * timestamp. The direction is derived from the flags, and the background is always white.
 */
using System;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.TransmissionLog
{
    public class TransmissionLogEntry
    {
        public UInt32 Position { get; set; }
        public UInt32 TransmissionId { get; set; }
        public UInt32 Flags { get; set; }
        public string ThisPortName { get; set; }
        public string UnitId { get; set; }
        public string Zone { get; set; }
        public string Channel { get; set; }
        public string PatchName { get; set; }
        public UInt32 NetId { get; set; }
        public string Direction
        {
            get
            {
                // Only bit 0 of Flags sets the direction: Flags 3 has it set and reads TX, while
                // Flags 2 reads RX; the other bits are ignored.
                if ((Flags & 1) > 0)
                {
                    return "TX";
                }
                return "RX";
            }
        }
        public string Port { get; set; }
        public string OrigPort { get; set; }
        public DateTime Timestamp { get; set; }
        public Color BackgroundColor { get => Colors.White;  }
    }
}
