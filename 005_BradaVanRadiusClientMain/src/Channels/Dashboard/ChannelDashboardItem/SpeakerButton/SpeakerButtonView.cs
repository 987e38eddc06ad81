/*
 * Code-behind for the speaker button. A mouse press opens a volume popup beside the button, bound
 * to the same data context and owned by the button's window. The popup closes as soon as it loses
 * activation, and the main window is then activated again. Pressing Space is swallowed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem.SpeakerButton
{
    /// <summary>
    /// Interaction logic for SpeakerButtonView.xaml
    /// </summary>
    public partial class SpeakerButtonView : UserControl
    {
        public SpeakerButtonView()
        {
            InitializeComponent();
            PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Space)
                {
                    // Marking Space handled in the preview phase stops it from reaching the button
                    // inside, so the keyboard can't trigger it.
                    e.Handled = true;
                }
            };
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The popup shares this control's DataContext, so its sliders change the same channel's
        /// volume and balance.
        /// </summary>
        private void UIElement_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var sibling = new VolumeControlPopupWindow
            {
                DataContext = DataContext,
                Owner = Window.GetWindow(this)
            };
            // show to the left of this button
            var screenPoint = (sender as UIElement)?.PointToScreen(new Point(0, 0)) ?? new Point(0, 0);

            // PointToScreen returns device pixels; the composition target's transform converts
            // them to the device-independent units that Window.Top and Window.Left use. Without
            // it, the popup would be misplaced on scaled displays.
            var t = PresentationSource.FromVisual(this)?.CompositionTarget?.TransformFromDevice.Transform(screenPoint);
            var point = t.HasValue ? t.GetValueOrDefault() : new Point(0, 0);
            sibling.Top = point.Y + ((sender as FrameworkElement)?.ActualHeight ?? 0);
            // Top puts the popup just below the button, and the offset of 300 units to the left
            // keeps it clear of the button.
            sibling.Left = point.X - 300;
            sibling.Show();
            // sibling is shown, but not activated.
            // activate it's content now.
            sibling.Focus();
            // Closing on deactivation makes the popup vanish when the user clicks elsewhere.
            // Activating the main window is posted through the dispatcher so that it runs after
            // Close has finished.
            sibling.Deactivated += (s, ev) =>
            {
                sibling.Close();
                Keyboard.ClearFocus();
                Dispatcher?.BeginInvoke((Action) (()=>
                {
                    Application.Current?.MainWindow?.Activate();
                }));
            };
            // Marking the press handled stops it from also reaching the button.
            e.Handled = true;
        }
    }
}
