using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Media.Ptt;
using BradaVan.Radius.Client.Main.Channels;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;


namespace BradaVan.Radius.Client.Main.GuiFramework
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window, IPttTrigger
	{
		private static readonly LogSource LS = LogSource.CreateDefault();

		private bool _ctrlIsDown = false;
		private bool _spaceIsDown = false;
		private bool _pttIsDown = false;

		public event EventHandler PttPushed;
		public event EventHandler PttReleased;

		public MainWindow()
		{
			InitializeComponent();
			InputManager.Current.PreProcessInput += OnPreviewInput;
		}


		/// <summary>
		/// Watches every key event that reaches the application's input manager, so Ctrl+Space
		/// works while any of its windows has focus.
		/// </summary>
		private void OnPreviewInput(object sender, PreProcessInputEventArgs e)
		{
			var stagingItemInput = (e as NotifyInputEventArgs).StagingItem.Input as KeyEventArgs;
			// We need a key event
			if (stagingItemInput != null)
			{
				// Check if control is being pressed
				if (stagingItemInput.Key == Key.LeftCtrl ||
					stagingItemInput.Key == Key.RightCtrl)
					_ctrlIsDown = stagingItemInput.IsDown;

				// Check if space is being pressed
				else if (stagingItemInput.Key == Key.Space)
					_spaceIsDown = stagingItemInput.IsDown;

				// Push is raised on every down event while both keys are held, so key auto-repeat
				// raises PttPushed again.
				if (_ctrlIsDown && _spaceIsDown && stagingItemInput.IsDown)
				{
					SetPtt(true);
				}
				// Released once, when either key goes up while PTT is down.
				else if (_pttIsDown && (!_ctrlIsDown || !_spaceIsDown))
				{
					SetPtt(false);
				}
			}
		}


		private void MainWindow_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			if ((Keyboard.Modifiers & ModifierKeys.Control) == 0) return;
			(DataContext as MainVM)?.Zoom(e.Delta);
		}


		private void MainWindow_OnClosing(object sender, CancelEventArgs e)
		{
			// A closed window keys nothing: each log on opens a new one as trigger.
			InputManager.Current.PreProcessInput -= OnPreviewInput;
		}

		private void MainWindow_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
		}

		private void SetPtt(bool pushed)
		{
			_pttIsDown = pushed;
		
			if (pushed)
			{
				LS.WriteDebug("Keyboard PTT down");
				PttPushed?.Invoke(this, EventArgs.Empty);
			}
			else
			{
				LS.WriteDebug("Keyboard PTT up");
				PttReleased?.Invoke(this, EventArgs.Empty);
			}
		}

		private void MainWindow_OnPreviewKeyUp(object sender, KeyEventArgs e)
		{
		}
	}
}
