/*
 * Maps a bool to a menu button opacity: true gives 1.0, false gives 0.2. It returns null when the
 * target type is not double or the value is not a bool. ConvertBack always returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.Converters
{
	public class BoolToMenuButtonEnabledOpacityValueConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType != typeof(double))
			{
				return null;
			}

			if(!(value is bool))
			{
				return null;
			}

			if ((bool)value == true)
			{
				return 1.0;
			}

			return 0.2;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
