/*
 * Turns an asset activity state into a top-to-bottom two-colour gradient brush for a one-way WPF
 * binding, with a different pair of colours for idle, receiving and transmitting. It builds a new
 * brush on every call. The result is null when the binding target isn't a Brush, when the value
 * isn't an AssetActivityState, or when the state matches none of the three cases.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using BradaVan.Radius.Client.Common.Assets;

namespace BradaVan.Radius.Client.Main.Channels.Converters
{
    public class AssetActivityStateToBrushValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Brush) || !(value is AssetActivityState))
            {
                return null;
            }

            switch ((AssetActivityState)value)
            {
                case AssetActivityState.Idle:
                    // The 90.0 angle makes the gradient run from the first colour at the top to
                    // the second at the bottom; the same angle is used in all three cases.
                    return new LinearGradientBrush(
                        Color.FromRgb(0xFC, 0xFC, 0xFC), 
                        Color.FromRgb(0xE6, 0xE6, 0xE6), 
                        90.0);
                case AssetActivityState.Receiving:
                    return new LinearGradientBrush(
                        Color.FromRgb(0xE0, 0xFF, 0xE0), 
                        Color.FromRgb(0x80, 0xFF, 0x80), 
                        90.0);
                case AssetActivityState.Transmitting:
                    return new LinearGradientBrush(
                        Color.FromRgb(0xFF, 0xC0, 0xC0), 
                        Color.FromRgb(0xFF, 0x40, 0x40), 
                        90.0);
                // Any other enum value gives null, so the bound property gets no brush.
                default:
                        return null;
            }
        }

        /// <summary>
        /// Returning null means a change in the UI is never written back to the source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
