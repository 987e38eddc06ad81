/*
 * WPF image showing a 122 by 32 pixel display, with each logical pixel drawn as a 4 by 4 block in
 * a Bgra32 writeable bitmap. It creates its own HarrisKduDisplay and serves as that object's
 * IPixelDisplay, so decoded commands end up in Draw.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Global.Tools;
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.Display;

public class WpfPixelImage : Image, IPixelDisplay
{
    private const int PixelSize = 4;
    private const int Rows = 32;
    private const int Columns = 122;
    private static readonly LogSource LS = LogSource.CreateDefault();
    private readonly WriteableBitmap _writableBitmap;
    public HarrisKduDisplay DisplayLogic { get; }

    public WpfPixelImage()
    {
        DisplayLogic = new HarrisKduDisplay(this, Colors.DarkGreen, Color.FromArgb(0xff, Rows, Rows, Rows));
        var dpi = 96.0;
        _writableBitmap = new WriteableBitmap(Columns * PixelSize, Rows * PixelSize, dpi, dpi, PixelFormats.Bgra32, null);
        Source = _writableBitmap;
        Width = _writableBitmap.PixelWidth;
        Height = _writableBitmap.PixelHeight;
    }

    public void Draw(int x, int y, int width, uint[] pixels)
    {
        // Writes are marshalled to the GUI thread. The back buffer may only be written and dirty
        // rectangles added between Lock and Unlock, and finally guarantees the unlock.
        Application.Current.SynchronizeToGuiThread(() =>
        {
            _writableBitmap.Lock();

            try
            {
                var row = 0;
                var col = 0;
                foreach (var pixel in pixels)
                {
                    var color = ColorExtensions.FromUint32(pixel);

                    DrawPixel(col + x, row + y, color);
                    // The flat array is read row-major: after width values the column resets and
                    // the row advances.
                    if (++col < width)
                        continue;
                    col = 0;
                    row++;
                }
            }
            finally
            {
                _writableBitmap.Unlock();
            }
        });
    }

    private unsafe void DrawPixel(int x, int y, Color color)
    {
        // Out-of-range pixels are logged and skipped instead of being written outside the back
        // buffer.
        if (x < 0 || x >= Columns || y < 0 || y >= Rows)
        {
            LS.WriteError($"Invalid pixel: {x}/{y}");
            return;
        }
            
        var oy = y * PixelSize;
        var ox = x * PixelSize;

        for (var yy = 0; yy < PixelSize; yy++)
        {
            for (var xx = 0; xx < PixelSize; xx++)
            {
                // The row offset uses the stride, which may exceed the row width, and 4 bytes per
                // Bgra32 pixel; logical pixel (1,2) starts at bitmap pixel (4,8).
                var pixelOffset = (oy + yy) * _writableBitmap.BackBufferStride + (ox + xx) * 4;
                var buffer = (byte*)_writableBitmap.BackBuffer;
                buffer[pixelOffset] = color.B;
                buffer[pixelOffset + 1] = color.G;
                buffer[pixelOffset + 2] = color.R;
                buffer[pixelOffset + 3] = color.A;
            }
        }

        _writableBitmap.AddDirtyRect(new Int32Rect(ox, oy, 4, 4));
    }
}
