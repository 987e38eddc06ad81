using System;
using System.Globalization;
using System.Windows.Data;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem.SpeakerButton
{
    /// <summary>
    /// Maps a level of 0.0 to 1.0 (VolumeLevel) to a BarControl value of 0 to the bar's MaxValue,
    /// which the parameter gives, and back; for example 0.5 with parameter 100 is 50.
    /// </summary>
    public class LevelToBarValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is double level))
            {
                return 0;
            }

            return (int)Math.Round(level * System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is int barValue))
            {
                return Binding.DoNothing;
            }

            return barValue / System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
        }
    }
}
