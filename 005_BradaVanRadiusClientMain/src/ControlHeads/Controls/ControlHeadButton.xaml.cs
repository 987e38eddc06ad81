/*
 * Provides a pressable control head button. Pressing it captures the mouse, switches to a darker
 * gradient and passes the press to the view model's mouse-down command. Releasing it drops the
 * capture and restores the raised gradient.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.ControlHeads.Controls
{
    public partial class ControlHeadButton
    {
        /// <summary>
        /// Bindable label text, which defaults to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(ControlHeadButton), new UIPropertyMetadata(""));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Both gradients run at 90 degrees, top to bottom, from lighter to darker grey. The
        /// pressed one is a step darker: 176 to 128, against 224 to 176 for the raised one.
        /// </summary>
        private Brush btnUpBush = new LinearGradientBrush(Color.FromRgb(224, 224, 224), Color.FromRgb(176, 176, 176), 90);
        private Brush btnDownBush = new LinearGradientBrush(Color.FromRgb(176, 176, 176), Color.FromRgb(128, 128, 128), 90);


        public ControlHeadButton()
        {
            InitializeComponent();

            Bd.Background = btnUpBush;
        }

        private void Bd_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var element = (UIElement)sender;
            // Capture keeps the release coming to this border even if the pointer has moved off
            // it, so the raised background still gets restored.
            element.CaptureMouse();
            ((Border)element).Background = btnDownBush;
            // The button's code travels in its Tag, which the view model reads from the event's
            // source, so the event handed on names this button as its source.
            (DataContext as ControlHeadVM)?.ButtonMouseDownCommand.Execute(
                new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, e.ChangedButton) { RoutedEvent = e.RoutedEvent, Source = this });
            e.Handled = true;
        }

        private void Bd_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var element = (UIElement)sender;
            element.ReleaseMouseCapture();
            ((Border)element).Background = btnUpBush;
            // Because this is marked handled at the preview stage, the bubbling MouseUp that
            // follows reaches no ordinary handlers.
            e.Handled = true;
        }
    }
}
