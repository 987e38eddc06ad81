/*
 * Window for one control head: ControlHeadManager sets its content and view model, and closing it
 * goes through the manager. For a device of kind 6 it sets an icon and size limits, restores the
 * saved position and size when the window source is initialised, and from then on writes moves and
 * resizes back into the view model's Location. _isLoaded gates that tracking, so for other kinds
 * nothing is tracked. A left-button press drags the window, and Ctrl with the mouse wheel zooms
 * the panel.
 */
using System;
using System.Windows;
using System.Windows.Input;
using BradaVan.Radius.Client.Common.Devices;

namespace BradaVan.Radius.Client.Main.ControlHeads
{
    // ReSharper disable once RedundantExtendsListEntry
    public partial class ControlHeadWindow : Window
    {
        private readonly ControlHeadManager _controlHeadManager;
        /// <summary>
        /// Stays false until the saved bounds are applied, so location and size events raised while
        /// the window is set up do not overwrite the saved values.
        /// </summary>
        private bool _isLoaded;

        public ControlHeadWindow(
            ControlHeadManager chm,
            DeviceVM deviceVm)
        {
            InitializeComponent();
            _controlHeadManager = chm;
            Title = deviceVm.Dto.DisplayName;

            if (deviceVm.Dto.DeviceKind == 6)
            {
                var uri = new Uri("pack://application:,,,/Radius.Client.Common;component/Resources/TestImages/harris117.png", UriKind.RelativeOrAbsolute);
                Icon = System.Windows.Media.Imaging.BitmapFrame.Create(uri);
                MinWidth = 300;
                MinHeight = 300;
                MaxWidth = 1050;
                MaxHeight = 1000;
                ResizeMode = ResizeMode.CanResizeWithGrip;
                // The manager assigns DataContext after this constructor but before Show, so the
                // view model exists when this handler runs.
                SourceInitialized += (_, _) =>
                {
                    Top = GetViewModel().Location.Top;
                    Left = GetViewModel().Location.Left;
                    Width = GetViewModel().Location.Width;
                    Height = GetViewModel().Location.Height;
                    _isLoaded = true;
                };
            }
            else if (deviceVm.Dto.DeviceKind == 4)
            {
                var uri = new Uri("pack://application:,,,/Radius.Client.Common;component/Resources/TestImages/TMR880i.png", UriKind.RelativeOrAbsolute);
                Icon = System.Windows.Media.Imaging.BitmapFrame.Create(uri);
            }

        }

        private void ControlHeadWindow_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                DragMove();
            }
        }

        private void ControlHeadWindow_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                (DataContext as ControlHeadVM)?.Zoom(e.Delta);
            }
        }

        /// <summary>
        /// The window is hidden first, so the manager, which closes, deregisters and drops it through
        /// Session_Aborting, only drops it and does not close it a second time.
        /// </summary>
        private void On_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Visibility = Visibility.Hidden;
            // DataContext must be a ControlHeadVM here; the manager sets one before showing the
            // window.
            var deviceId = (DataContext as ControlHeadVM).DeviceId;
            _controlHeadManager?.Session_Aborting(deviceId);
        }

        private void ControlHeadWindow_OnLocationChanged(object sender, EventArgs e)
        {
            if (!_isLoaded)
            {
                return;
            }
            GetViewModel().Location.Top = Top;
            GetViewModel().Location.Left = Left;
        }

        private void ControlHeadWindow_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!_isLoaded)
            {
                return;
            }
            GetViewModel().Location.Height = e.NewSize.Height;
            GetViewModel().Location.Width = e.NewSize.Width;
        }

        /// <summary>
        /// Position and size need only the window dimension interface, which ControlHeadVM
        /// implements.
        /// </summary>
        private IHasWindowDimensionsTracked GetViewModel() => (IHasWindowDimensionsTracked)DataContext;

    }
}
