/*
 * Gives a push-to-talk button its background from a bool: one gradient while PTT is held and
 * another while it is released, with a new brush on every call. The colour pairs are the same as
 * the receiving and idle pairs in the activity-state converter. A non-bool value or a non-Brush
 * target gives null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.Channels.Converters
{
    public class BoolToPttIsDownValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Brush) || !(value is bool))
            {
                return null;
            }

            // True takes the same pair as the receiving activity state; false takes the idle pair.
            if ((bool)value)
            {
                return new LinearGradientBrush(
                    Color.FromRgb(0xE0, 0xFF, 0xE0), 
                    Color.FromRgb(0x80, 0xFF, 0x80), 
                    90.0);
            }
            return new LinearGradientBrush(
                Color.FromRgb(0xFC, 0xFC, 0xFC), 
                Color.FromRgb(0xE6, 0xE6, 0xE6), 
                90.0);

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
