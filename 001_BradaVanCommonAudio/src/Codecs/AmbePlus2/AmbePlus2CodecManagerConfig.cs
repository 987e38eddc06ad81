/*
 * Configures the comma-separated serial ports, one AMBE chip each.
 */
namespace BradaVan.Common.Audio.Codecs.AmbePlus2
{
    public class AmbePlus2CodecManagerConfig
    {
        public string SerialPorts { get; set; } = "COM6,COM7,COM8,COM9";
    }
}
