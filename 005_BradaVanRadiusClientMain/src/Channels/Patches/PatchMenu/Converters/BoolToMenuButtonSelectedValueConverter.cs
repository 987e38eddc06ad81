/*
 * Maps a bool to a vertical gradient brush for a menu button. True gives a pale blue-grey to dark
 * navy gradient, false gives near-white to light grey. It returns null for a non-Brush target or a
 * non-bool value, and ConvertBack always returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.Converters
{
	public class BoolToMenuButtonSelectedValueConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (targetType != typeof (Brush)) 
			{ 
				return null; 
			}

			if(!(value is bool)) 
			{
				return null;
			}

			if((bool)value == true)
			{
				return new LinearGradientBrush(Color.FromRgb(200, 200, 224), Color.FromRgb(00, 31, 51), 90.0);
			}

			return new LinearGradientBrush(Color.FromRgb(252, 252, 252), Color.FromRgb(230, 230, 230), 90.0); 

		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
