using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

/// <summary>
/// Converts three boolean values (push-to-talk down, receiving, flashing) to a background brush.
/// </summary>
public class MultiBooleanToColorConverter : IMultiValueConverter
{
    /// <summary>
    /// Selects the brush matching the state.  Flashing has the highest priority, then push-to-talk, then receiving.
    /// </summary>
    /// <param name="values">The push-to-talk, receiving and flashing states, in that order.</param>
    /// <param name="targetType">Not used.</param>
    /// <param name="parameter">Not used.</param>
    /// <param name="culture">Not used.</param>
    /// <returns>The brush for the state, or a transparent brush if the values are not all booleans.</returns>
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // The bindings must supply three values in the order push-to-talk, receiving, flashing; if
        // any is not a bool the result is transparent.
        if (values[0] is bool pttDown && values[1] is bool receiving && values[2] is bool flash)
        {
            // Flashing wins even while push-to-talk is down or audio is received.
            if (flash)
            {
                return _flashBrush;
            }

            // Push-to-talk is checked before receiving, so transmitting is shown when both are
            // true.
            if (pttDown)
            {
                return _pttDownBrush;
            }

            if (receiving)
            {
                return _receivingBrush;
            }

            return _idleBrush;
        }

        return Brushes.Transparent;
    }

    /// <summary>
    /// Converting back is not supported.
    /// </summary>
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Every brush is a vertical gradient (angle 90) from a light top colour to the state colour at
    /// the bottom.
    /// </summary>
    private Brush _idleBrush =
        new LinearGradientBrush(Color.FromRgb(252, 252, 252), Color.FromRgb(230, 230, 230), 90);

    private Brush _pttDownBrush =
        new LinearGradientBrush(Color.FromRgb(224, 255, 224), Color.FromRgb(128, 255, 128), 90);

    private Brush _receivingBrush =
        new LinearGradientBrush(Color.FromRgb(252, 252, 252), Color.FromRgb(255, 64, 64), 90);

    private Brush _flashBrush =
        new LinearGradientBrush(Color.FromRgb(252, 252, 252), Color.FromRgb(255, 255, 64), 90);
}
