/*
 * WPF value converter that maps a boolean to one of two solid brushes, built once at construction
 * and shared by every conversion.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
namespace BradaVan.Radius.Client.Main.ControlHeads.Converters;

public class BoolToBrushConverter : IValueConverter
{
    private readonly Brush _falseBrush;
    private readonly Brush _trueBrush;

    internal BoolToBrushConverter(Color falseColor, Color trueColor)
    {
        _falseBrush = new SolidColorBrush(falseColor);
        _trueBrush = new SolidColorBrush(trueColor);
    }


    public object Convert(object value, Type targetType, object para, CultureInfo culture)
    {
        // Null and false both give the false brush.
        if ((value != null) && (bool)value)
            return _trueBrush;
        return _falseBrush;
    }

    public object ConvertBack(object value, Type targetType, object para, CultureInfo culture)
    {
        if (value is not Brush brush)
            return false;

        // Reference comparison: only this converter's own true brush maps back to true, not
        // another brush of the same colour.
        return brush == _trueBrush;
    }
}
