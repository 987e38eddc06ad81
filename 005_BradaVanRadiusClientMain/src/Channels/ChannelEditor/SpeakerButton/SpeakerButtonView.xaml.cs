/*
 * Opens a volume popup on mouse-down that shares this control's data context, sits just under the
 * pressed element and is shifted 300 units left, and closes once it loses activation. Space key
 * presses are swallowed here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem.SpeakerButton;

namespace BradaVan.Radius.Client.Main.Channels.ChannelEditor.SpeakerButton;

public partial class SpeakerButtonView : UserControl
{
    public SpeakerButtonView()
    {
        InitializeComponent();
        // Handled in the preview phase, so Space never reaches the inner controls.
        PreviewKeyDown += (s, e) =>
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        };
    }

    private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
    {

    }

    private void UIElement_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        VolumeControlPopupWindow w = new VolumeControlPopupWindow
        {
            DataContext = DataContext,
        };
        
        Point clickWindowsPoint = (sender as UIElement)?.PointToScreen(new Point(0, 0)) ?? new Point(0, 0);

        // PointToScreen returns device pixels, and this converts them to the device-independent
        // units that Window.Top and Left expect, e.g. 300 pixels at 150% scaling becomes 200.
        Point clickScreenPoint =
            PresentationSource.FromVisual(this)?.CompositionTarget?.TransformFromDevice.Transform(clickWindowsPoint) ??
            new Point(0, 0);

        w.Top = clickScreenPoint.Y + (sender as FrameworkElement)?.ActualHeight ?? 0;
        w.Left = clickScreenPoint.X - 300;

        w.Show();
        w.Focus();

        w.Deactivated += (s, ev) =>
        {
            w.Close();
            Keyboard.ClearFocus();
            Dispatcher?.BeginInvoke(() =>
            {
                Application.Current?.MainWindow?.Activate();
            });
        };
    }
}
