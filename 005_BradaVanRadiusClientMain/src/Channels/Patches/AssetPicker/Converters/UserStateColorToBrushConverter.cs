/*
 * Turns an asset state colour into a gradient brush. Idle is light grey, selected shades toward
 * blue, transmitting toward red and receiving toward green. A target other than Brush, a value
 * that is not an AssetStateColor, or any other enum value gives null. A new brush is created on
 * every call.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using BradaVan.Radius.Client.Common.Assets;

namespace BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker.Converters
{
    public class UserStateColorToBrushConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Brush)) return null;
            if (!(value is AssetStateColor)) return null;

            AssetStateColor assetStateColor = (AssetStateColor)value;

            switch (assetStateColor)
            {
                case AssetStateColor.Idle:
                    // The 90 degree angle runs each gradient from the first colour at the top to
                    // the second at the bottom.
                    return new LinearGradientBrush(Color.FromRgb(240, 240, 240), Color.FromRgb(210, 210, 210), 90);
                case AssetStateColor.Selected:
                    return new LinearGradientBrush(Color.FromRgb(200, 200, 224), Color.FromRgb(110, 110, 255), 90);
                case AssetStateColor.Transmitting:
                    return new LinearGradientBrush(Color.FromRgb(255, 224, 224), Color.FromRgb(255, 0, 0), 90);
                case AssetStateColor.Receiving:
                    return new LinearGradientBrush(Color.FromRgb(200, 255, 224), Color.FromRgb(0, 255, 110), 90);
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
