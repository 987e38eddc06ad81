using System.Windows.Media;

namespace BradaVan.Common.Visual.ExtensionClasses
{
    /// <summary>
    /// Packs a WPF colour into one 32-bit value as 0xAARRGGBB (the byte order of a Bgra32 pixel
    /// on a little-endian machine) and back.
    /// </summary>
    public static class ColorExtensions
    {
        public static uint ToUint32(this Color color)
        {
            return ((uint)color.A << 24) | ((uint)color.R << 16) | ((uint)color.G << 8) | color.B;
        }

        public static Color FromUint32(uint value)
        {
            return Color.FromArgb((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
        }
    }
}
