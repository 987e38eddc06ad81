/*
 * Picks the selected or unselected cluster-centre background brush for a bool binding by looking
 * up a named application resource. A non-bool value or a non-Brush target gives null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.Channels.Converters
{
    public class BoolToCenterSelectedValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Brush) || !(value is bool))
            {
                return null;
            }
            
            // TryFindResource returns null when no resource has that key, and the `as Brush` cast
            // also gives null when the resource isn't a brush, so a missing style leaves the
            // target unset and nothing is thrown.
            return Application.Current.TryFindResource(
                (bool)value ? "ClusterCenterSelectedBackgroundBrush" : "ClusterCenterBackgroundBrush") as Brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
