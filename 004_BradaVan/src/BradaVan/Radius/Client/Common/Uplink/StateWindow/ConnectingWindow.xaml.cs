/*
 * Connection-state window whose button requests a close. WindowConnectingStateSink turns that
 * close into a hide and application shutdown.
 */
using System.Windows;

namespace BradaVan.Radius.Client.Common.Uplink.StateWindow
{
	public partial class ConnectingWindow : Window
	{
		public ConnectingWindow()
		{
			InitializeComponent();
		}

		private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
