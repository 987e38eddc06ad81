/*
 * Maps true to full opacity 1 and false to 0.2 when the target is double. Another target type or a
 * non-bool value gives null, and converting back always gives null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker.Converters
{
    public class BoolToEnabledOpacityValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(double)) return null;
            if (!(value is bool)) return null;

            return (bool) value ? (object) 1 : 0.2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
