/*
 * WPF Image whose Source comes from BradaVanImages.GetWpfBitmap, driven by four string dependency
 * properties that XAML can set. All four share one change callback, which reads every current
 * value, parses the three size strings as integers and replaces Source; the defaults are width 16,
 * height 0 and crop 1.
 */
using System.Windows.Controls;
using System.Windows;
using Image = System.Windows.Controls.Image;

namespace BradaVan.Common.Visual.Images.Components
{
    public class SyImage : Image
    {

        /// <summary>
        /// The CLR wrappers only forward to GetValue and SetValue; XAML and bindings set the
        /// dependency property directly, so any logic belongs in the callback, not in these
        /// accessors.
        /// </summary>
        public string ImageName
        {
            get { return (string)GetValue(ImageNameProperty); }
            set { SetValue(ImageNameProperty, value); }

        }

        public string ImageWidth
        {
            get { return (string)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }

        }

        public string ImageHeight
        {
            get { return (string)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }


        public string CropSize
        {
            get { return (string)GetValue(CropSizeProperty); }
            set { SetValue(CropSizeProperty, value); }
        }

        public static readonly DependencyProperty ImageNameProperty = DependencyProperty.Register(
            "ImageName", typeof(string), typeof(SyImage), new PropertyMetadata("", PropertyChangedCallback));

        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register(
            "ImageWidth", typeof(string), typeof(SyImage), new PropertyMetadata("16", PropertyChangedCallback));

        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register(
            "ImageHeight", typeof(string), typeof(SyImage), new PropertyMetadata("0", PropertyChangedCallback));

        public static readonly DependencyProperty CropSizeProperty = DependencyProperty.Register(
            "CropSize", typeof(string), typeof(SyImage), new PropertyMetadata("1", PropertyChangedCallback));

        /// <summary>
        /// WPF does not invoke the callback for default values, so a SyImage with no property set
        /// keeps whatever Source it has. A size string that int.Parse rejects throws
        /// FormatException out of the property set, and a null ImageName makes the ToString call
        /// throw.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bitmap = BradaVanImages.GetWpfBitmap(
                            d.GetValue(ImageNameProperty).ToString(),
                            int.Parse(d.GetValue(ImageWidthProperty).ToString()),
                            int.Parse(d.GetValue(ImageHeightProperty).ToString()),
                            int.Parse(d.GetValue(CropSizeProperty).ToString()));
            (d as Image).Source = bitmap;
        }
    }
}
