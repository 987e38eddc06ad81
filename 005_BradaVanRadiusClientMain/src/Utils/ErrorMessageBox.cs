/*
 * Shows a modal message box titled "Error" with an OK button and an error icon.
 */
using System.Windows;

namespace BradaVan.Radius.Client.Main.Utils
{
	public static class ErrorMessageBox
	{
		public static void Show(string errorText)
		{
            MessageBox.Show(errorText, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
