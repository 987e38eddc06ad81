/*
 * Shows a bool as a black brush when true and a gray brush when false, using the shared frozen
 * brushes from Brushes. A non-bool value or a non-Brush target gives null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.Channels.Converters
{
    public class BoolToInUseValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Brush) || !(value is bool))
            {
                return null;
            }

            return (bool)value ? Brushes.Black : Brushes.Gray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
