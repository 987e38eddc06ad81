/*
 * A progress dialog that appears only if the work lasts longer than half a second: the constructor
 * starts a 500 ms DispatcherTimer, and its single tick shows the window. Callers get the window
 * from the static Show(caption) as an IProgressSinkWithCancel, feed it values through
 * ProgressUpdate and end it with Remove. The user can leave only through the button, which raises
 * Cancelled. OnClosing refuses every other close until _okToClose is set, and a window hook greys
 * out the Close entry of the system menu.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using BradaVan.Common.Visual.Properties;

namespace BradaVan.Common.Visual.ProgressIndicator
{
	/// <summary>
	/// Interaction logic for ProgressWindow.xaml
	/// </summary>
	public partial class ProgressWindow : Window, IProgressSinkWithCancel
	{
		#region externals

		[DllImport("user32.dll")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

		[DllImport("user32.dll")]
		private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

		#endregion // externals

		/// <summary>
		/// Delays the first display; Remove and the cancel path stop it so that a finished or
		/// cancelled operation never pops up a window afterwards.
		/// </summary>
		DispatcherTimer _showTimer;
		const UInt32 MF_BYCOMMAND = 0x00000000;
		const UInt32 MF_GRAYED = 0x00000001;
		const UInt32 SC_CLOSE = 0xF060;

		const int WM_SHOWWINDOW = 0x00000018;
		/// <summary>
		/// Set only just before this class's own Close calls; while it is false, OnClosing cancels
		/// any close request, such as Alt+F4.
		/// </summary>
		bool _okToClose = false;

		public event EventHandler Cancelled;

		#region construction

		public ProgressWindow()
		{
			InitializeComponent();

			// If the work calls Remove after 300 ms, the timer has not ticked yet, so the window
			// is never displayed.
			this._showTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
			this._showTimer.Tick += new EventHandler(_showTimer_Tick);
			this._showTimer.Start();
		}

		void _showTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the tick fire once.
			this._showTimer.Stop();
			Show();
		}

		#endregion // construction

		#region static methods

		/// <summary>
		/// creates a progress window that appears after a short delay
		/// </summary>
		/// <param name="caption">window title</param>
		/// <returns>controller object for the window</returns>
		public static IProgressSinkWithCancel Show(string caption)
		{
			// The window is not displayed here; the timer started by the constructor shows it
			// later.
			var pw = new ProgressWindow
			{
				Title = caption,
				Topmost = true,
				WindowStartupLocation = WindowStartupLocation.CenterScreen,
			};
			return pw;
		}

		#endregion // static methods


		#region event firing

		void FireCancelledEvent()
		{
			_showTimer.Stop();
			if (Cancelled != null)
				Cancelled(this, EventArgs.Empty);
		}

		#endregion // event firing

		#region IProgressSinkWithCancel Members

		public void ProgressUpdate(double newPosition)
		{
			// Values that arrive before the window is visible are dropped, so the bar starts from
			// the first update after display.
			if (Visibility == Visibility.Visible)
				pb.Value = newPosition;
		}

		public void Remove()
		{
			_showTimer.Stop();
			// Detaches every subscriber, so nothing reacts to this window once it has been
			// removed.
			this.Cancelled = null;
			_okToClose = true;
			Close();
		}
		#endregion // IProgressSinkWithCancel Members


		private void Button_Click(object sender, RoutedEventArgs e)
		{
			FireCancelledEvent();
			_okToClose = true;
			Close();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (!_okToClose)
				e.Cancel = true;
		}

		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);
			// The HwndSource exists only once the source is initialized, so the hook cannot be
			// added earlier.
			var source = PresentationSource.FromVisual(this) as HwndSource;
			if (source != null)
				source.AddHook(new HwndSourceHook(this.HwndSourceHook));
		}

		/// <summary>
		/// When the window is shown, the Close entry of its system menu is greyed out, so the
		/// title bar offers no close either.
		/// </summary>
		IntPtr HwndSourceHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			if (msg == WM_SHOWWINDOW)
			{
				IntPtr hMenu = GetSystemMenu(hwnd, false);
				if (hMenu != IntPtr.Zero)
					EnableMenuItem(hMenu, SC_CLOSE, MF_BYCOMMAND | MF_GRAYED);
			}
			// Returns zero without setting handled, so WM_SHOWWINDOW still gets its normal
			// processing.
			return IntPtr.Zero;
		}
	}
}
