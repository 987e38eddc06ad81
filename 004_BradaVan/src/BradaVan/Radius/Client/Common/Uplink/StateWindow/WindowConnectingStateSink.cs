/*
 * Shows a single connecting window while the session connects and hides it on connect or
 * disconnect. It marshals each change to the GUI thread, since callers may be on transport
 * threads.
 */
using System.ComponentModel;
using System.Windows;
using BradaVan.Common.Visual.ExtensionClasses;

namespace BradaVan.Radius.Client.Common.Uplink.StateWindow
{
	public class WindowConnectingStateSink : IConnectingStateSink
	{
		private readonly ConnectingWindow _connectingWindow = new ConnectingWindow();

		public WindowConnectingStateSink()
		{
			_connectingWindow.Closing += _connectingWindow_Closing;
		}

		private void ShowConnectingWindow()
		{
			Application.Current.SynchronizeToGuiThread(() =>
			{
				// Calling Show only when not visible keeps repeated Connecting calls harmless.
				if (_connectingWindow.Visibility != Visibility.Visible)
					_connectingWindow.Show();
			});
		}

		private void HideConnectingWindow()
		{
			Application.Current.SynchronizeToGuiThread(() => { _connectingWindow.Hide(); });
		}

		public void Connecting()
		{
			ShowConnectingWindow();
		}

		public void Connected()
		{
			HideConnectingWindow();
		}

		public void Disconnected()
		{
			HideConnectingWindow();
		}


		/// <summary>
		/// Cancelling keeps the single window instance reusable. Closing it, by the button or
		/// otherwise, shuts down the whole application.
		/// </summary>
		private void _connectingWindow_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			_connectingWindow.Hide();
			Application.Current.Shutdown();
		}
	}
}
