/*
 * Converts a bool into a background brush for WPF bindings. True gives a yellow gradient, and
 * false gives a near-white to light-grey one. A non-bool value or a target type other than Brush
 * yields null. ConvertBack always returns null, so the converter only works one way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.Channels.Converters;

public class BoolToSelectedValueConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (targetType != typeof(Brush) || !(value is bool))
            return null;

        // An angle of 90 degrees runs each gradient from top to bottom.
        if ((bool)value)
            return new LinearGradientBrush(Colors.LightYellow, Colors.Yellow, 90);
        else
            return new LinearGradientBrush(Color.FromRgb(252, 252, 252), Color.FromRgb(230, 230, 230), 90); // DefaultButtonBrush
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null;
    }
}
