/*
 * Provides a dark-faced control head button that presses and releases like ControlHeadButton and
 * can also hold any content. Content set on it is copied into the ContentHost element inside the
 * button's own layout. Pressing captures the mouse, lights up the face and sends the press to the
 * view model's mouse-down command. The preview mouse-up releases the capture and restores the dark
 * face.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BradaVan.Radius.Client.Main.ControlHeads.Controls
{
    public partial class HarrisControlHeadButton
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(HarrisControlHeadButton), new UIPropertyMetadata(""));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Here the raised face is dark, 32 to 64 and lightening downward, while the pressed face
        /// is the light grey gradient. A press therefore shows as the face lighting up.
        /// </summary>
        private Brush btnUpBush = new LinearGradientBrush(Color.FromRgb(32, 32, 32), Color.FromRgb(64, 64, 64), 90);
        private Brush btnDownBush = new LinearGradientBrush(Color.FromRgb(176, 176, 176), Color.FromRgb(128, 128, 128), 90);


        public HarrisControlHeadButton()
        {
            InitializeComponent();

            Bd.Background = btnUpBush;
        }

        /// <summary>
        /// Declared with new, so it hides the inherited Content. Because the default is null, the
        /// callback first runs only when a value is actually set.
        /// </summary>
        public new static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(HarrisControlHeadButton),
            new PropertyMetadata(null, OnContentChanged));

        public new object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only a HarrisControlHeadButton has a ContentHost, so any other sender is ignored.
            if (d is HarrisControlHeadButton matrix)
                matrix.ContentHost.Content = e.NewValue;
        }

        private void Bd_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var element = (UIElement)sender;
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
            // The release does not check whether the button was pressed first, so it restores the
            // dark face whenever a preview mouse-up reaches this border.
            element.ReleaseMouseCapture();
            ((Border)element).Background = btnUpBush;
            e.Handled = true;
        }
    }
}
