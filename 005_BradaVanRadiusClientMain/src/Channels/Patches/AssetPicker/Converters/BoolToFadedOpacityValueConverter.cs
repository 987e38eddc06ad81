/*
 * Maps true to 0.3 and false to 1 when the target is double, the opposite sense of the enabled
 * converter. Another target type or a non-bool value gives null, as does ConvertBack.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker.Converters
{
    public class BoolToFadedOpacityValueConverter : IValueConverter
    {
        
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(double)) return null;
            if (!(value is bool)) return null;

            return (bool) value ? 0.3 : (object) 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
