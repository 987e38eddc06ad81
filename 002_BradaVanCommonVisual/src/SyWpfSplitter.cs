/*
 * Extends the WPF grid splitter with a SplitterType dependency property that selects one of two
 * colour schemes. The property-change callback and template application both call
 * SetSplitterColor, which writes two brushes into the control's own resources under the keys
 * Splitter.Color and Grip.Color.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BradaVan.Common.Visual
{
    public class SyWpfSplitter : GridSplitter
    {
        public enum SplitterColor
        {
            Default,
            Light
        }
           
        /// <summary>
        /// Registered with a default of Default; each change runs OnSplitterTypeChanged.
        /// </summary>
        public static readonly DependencyProperty SplitterTypeProperty;


        static SyWpfSplitter()
        {
            SplitterTypeProperty = DependencyProperty.Register("SplitterType", typeof(SplitterColor), typeof(SyWpfSplitter), new PropertyMetadata(SplitterColor.Default, new PropertyChangedCallback(OnSplitterTypeChanged)));
            // Makes WPF look up a default style keyed to SyWpfSplitter rather than GridSplitter.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SyWpfSplitter), new FrameworkPropertyMetadata(typeof(SyWpfSplitter)));
        }


        public override void OnApplyTemplate()
        {
            // A splitter left at the default value never raises the change callback, so the
            // brushes are set here too.
            SetSplitterColor(this);


            return;
        }


        public SplitterColor SplitterType
        {
            get { return (SplitterColor)GetValue(SplitterTypeProperty); }
            set { SetValue(SplitterTypeProperty, value); }
        }


        static void OnSplitterTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SetSplitterColor(d);
            return;
        }

        static void SetSplitterColor(DependencyObject d)
        {
            // The cast holds because the callback is registered only for SyWpfSplitter.
            var instance = (SyWpfSplitter)d;
            switch (instance.SplitterType)
            {
                // Each case overwrites both entries, replacing the previous scheme's brushes.
                case SplitterColor.Default:
                    instance.Resources["Splitter.Color"] = (SolidColorBrush)new BrushConverter().ConvertFrom("#D6DFE6");
                    instance.Resources["Grip.Color"] = (SolidColorBrush)new BrushConverter().ConvertFrom("#000000");
                    break;
                case SplitterColor.Light:
                    instance.Resources["Splitter.Color"] = (SolidColorBrush)new BrushConverter().ConvertFrom("#F4F4F4");
                    instance.Resources["Grip.Color"] = (SolidColorBrush)new BrushConverter().ConvertFrom("#A8A8A8");
                    break;
            }
        }
    }
}
