/*
 * Colours the speaker button from a bool: one gradient while the user's asset is receiving and
 * another otherwise, with a new brush on every call. A non-bool value or a non-Brush target gives
 * null, and ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem.SpeakerButton
{
    public class BoolToMyAssetIsReceivingValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Brush) || !(value is bool))
            {
                return null;
            }

            // The true case uses a pale pink-to-red pair; the false case reuses the idle pair from
            // the other converters.
            if ((bool)value)
            {
                return new LinearGradientBrush(
                    Color.FromRgb(0xFF, 0xE0, 0xE0), 
                    Color.FromRgb(0xFF, 0x80, 0x80), 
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
