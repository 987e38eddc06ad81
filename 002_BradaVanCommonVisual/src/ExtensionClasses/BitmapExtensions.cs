/*
 * Converts a GDI+ Bitmap into a WPF ImageSource through a native GDI bitmap handle, and frees that
 * handle with the gdi32 DeleteObject import once the WPF source has been built.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BradaVan.Common.Visual.ExtensionClasses
{
    public static class BitmapExtensions
    {
        public static ImageSource GetImageSource(this Bitmap bitmap)
        {
            // GetHbitmap allocates a native GDI object, so the finally block must release it
            // whether or not the conversion throws.
            IntPtr handle = bitmap.GetHbitmap();
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally { DeleteObject(handle); }
        }

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
