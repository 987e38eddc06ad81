/*
 * Loads SVG images embedded as manifest resources, renders them at a requested size with the Svg
 * library, optionally trims a border, and hands them out as WinForms bitmaps, WPF image sources,
 * recoloured bitmaps or icons. GetBitmap and GetWpfBitmap follow one path: enlarge the size by the
 * crop margin, build a cache key and choose the resource assembly, then render through
 * GetImageAndRenderBitmapThrow, which substitutes a red error image when the resource is missing.
 * Both caches are plain static dictionaries shared by every caller. ConvertSvgColor, GetIcon and
 * PadImage stand apart from the caches.
 */
using System;
using BradaVan.Global.Tools;
using Svg;
using BradaVan.Common.Visual.ExtensionClasses;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Drawing.Imaging;
using ImageSource = System.Windows.Media.ImageSource;

namespace BradaVan.Common.Visual.Images;

/// <summary>
/// Renders embedded SVG resources named BradaVan.&lt;assembly&gt;.Images.svg.&lt;name&gt;.svg into
/// bitmaps. Results are cached by name and padded size for the life of the process, so returned
/// instances are shared and callers must not dispose or modify them.
/// </summary>
public static class BradaVanImages
{
    private static readonly LogSource LS = LogSource.CreateDefault();

    /// <summary>
    /// Example: name "save", width 16, height 0, crop 1 becomes width 18 and height 0, key
    /// "save_18_0_1"; the SVG is drawn 18 wide and one pixel is trimmed from every edge, giving 16
    /// wide. A size of 0 is not enlarged and is passed to Draw unchanged.
    /// </summary>
    public static Bitmap GetBitmap(string imageName, int width, int height, int cropSize = 0)
    {
        //If we want the image cropped at the end we must scale it up before hand
        if (width > 0)
        {
            width += cropSize * 2;
        }

        if (height > 0)
        {
            height += cropSize * 2;
        }

        // The crop size is appended to the key because the same enlarged size with a different
        // crop yields a different image.
        string keyName = GetKeyNameAndResourceAssembly(imageName, width, height, out var resourceAssembly) + "_" + cropSize;

        //Get from image cache if available - Note: Was encountering freaky issues referencing drawing.image instead of drawing.bitmap
        if (__bitmapCache.TryGetValue(keyName, out var cachedImage))
        {
            return cachedImage;
        }

        var result = GetImageAndRenderBitmapThrow(imageName, width, height, cropSize, resourceAssembly);
        // A missing resource's error image is cached under the requested key as well, so the
        // resource warning is logged only once per key.
        __bitmapCache.Add(keyName, result);
        return result;
    }

    /// <summary>
    /// Both caches use the same key format; they are kept apart because a Bitmap and its WPF
    /// ImageSource are distinct objects.
    /// </summary>
    private static readonly IDictionary<string, Bitmap> __bitmapCache = new Dictionary<string, Bitmap>();
    private static readonly IDictionary<string, ImageSource> __imageSourceCache = new Dictionary<string, ImageSource>();


    public static ImageSource GetWpfBitmap(string imageName, int width, int height, int cropSize = 0)
    {
        if (width > 0)
        {
            width += cropSize * 2;
        }

        if (height > 0)
        {
            height += cropSize * 2;
        }

        string keyName = GetKeyNameAndResourceAssembly(imageName, width, height, out var resourceAssembly) + "_" + cropSize;

        //Get from image cache if available
        if (__imageSourceCache.TryGetValue(keyName, out var cachedImage))
        {
            return cachedImage;
        }

        // The intermediate Bitmap is converted through a GDI handle and is not stored in
        // __bitmapCache.
        var result = GetImageAndRenderBitmapThrow(imageName, width, height, cropSize, resourceAssembly).GetImageSource();
        __imageSourceCache.Add(keyName, result);
        return result;
    }


    /// <summary>
    /// Always reads from this assembly and bypasses both caches, so every call opens and renders a
    /// fresh document; unlike GetBitmap it returns null, not the error image, when the resource is
    /// missing.
    /// </summary>
    public static Bitmap ConvertSvgColor(string imageName, Color color, int width, int height, int cropSize = 0)
    {
        if (width > 0)
        {
            width += cropSize * 2;
        }

        if (height > 0)
        {
            height += cropSize * 2;
        }


        Assembly assembly = Assembly.GetExecutingAssembly();
        var resourceName = $"BradaVan.{assembly.GetName().Name}.Images.svg.{imageName}.svg";
        var s = GetResourceStream(assembly, resourceName);
        if (s == null)
        {
            return null;
        }

        var file = SvgDocument.Open<SvgDocument>(s);
        ChangeSvgColorRecursively(file.Children, color);
        var bm = file.Draw(width, height);
        if (cropSize > 0)
            bm = new Bitmap(bm).Clone(
                new Rectangle(cropSize, cropSize, bm.Width - (cropSize * 2), bm.Height - (cropSize * 2)),
                PixelFormat.DontCare);
        return bm;
    }

    /// <summary>
    /// Walks the element tree depth-first and replaces only fills whose text equals the marker
    /// compared below; strokes and other fills are left as drawn.
    /// </summary>
    private static void ChangeSvgColorRecursively(SvgElementCollection children, Color color)
    {
        foreach (var c in children)
        {
            if (c.Fill != null)
            {
                // The match is an exact, case-sensitive string comparison on the Svg library's
                // text form of the fill.
                if (c.Fill.ToString() == "#123456")
                {
                    //this is fugly but this is the way the change color is done in the svg libary, I dont see a different way
                    c.Fill = new SvgColourServer(color);
                }
            }


            if (c.Children.Count > 0)
            {
                ChangeSvgColorRecursively(c.Children, color);
            }
        }
    }


    /// <summary>
    /// An empty or null name goes straight to the error image; the method throws only when the
    /// error image resource itself cannot be found.
    /// </summary>
    private static Bitmap GetImageAndRenderBitmapThrow(string imageName, int width, int height, int cropSize,
        Assembly resourceAssembly)
    {
        if (string.IsNullOrEmpty(imageName))
        {
            return GetErrorBitmap(width, height, cropSize);
        }

        var bitmap = GetImageAndRenderBitmap(imageName, width, height, cropSize, resourceAssembly)
                     ?? GetErrorBitmap(width, height, cropSize);
        if (bitmap == null)
        {
            throw new Exception("Unable to retrieve images");
        }

        return bitmap;
    }

    private static Bitmap GetErrorBitmap(int width, int height, int cropSize)
    {
        // Only when both sizes are 0 is width forced to 16, so the error image still gets a
        // definite size.
        if (width == 0 && height == 0)
        {
            width = 16;
        }

        // The error image always comes from this assembly, even when the request targeted another
        // assembly.
        return GetImageAndRenderBitmap("box_x_red", width, height, cropSize, Assembly.GetExecutingAssembly());
    }

    private static Bitmap GetImageAndRenderBitmap(string imageName, int width, int height, int cropSize,
        Assembly resourceAssembly)
    {
        //trim first . from imagename if local assembly resource
        if (imageName.StartsWith("."))
        {
            imageName = imageName.Substring(1);
        }

        var resourceName = $"BradaVan.{resourceAssembly.GetName().Name}.Images.svg.{imageName}.svg";
        var s = GetResourceStream(resourceAssembly, resourceName);
        if (s == null)
        {
            return null;
        }

        var bm = SvgDocument.Open<SvgDocument>(s)
            .Draw(width, height);
        // The crop rectangle starts crop pixels in and is 2 * crop smaller per axis: an 18 by 18
        // render with crop 1 becomes 16 by 16. A crop of 0 skips this and returns the render as
        // drawn.
        if (cropSize > 0)
            bm = new Bitmap(bm).Clone(
                new Rectangle(cropSize, cropSize, bm.Width - (cropSize * 2), bm.Height - (cropSize * 2)),
                PixelFormat.DontCare);
        return bm;
    }

    private static Stream GetResourceStream(Assembly assembly, string resourceName)
    {
        Stream s = assembly.GetManifestResourceStream(resourceName);
        if (s == null)
        {
            LS.WriteWarning("Image resource not found: " + resourceName);
            return null;
        }

        return s;
    }


    /// <summary>
    /// Picks the assembly that holds the resource and builds the cache key, name_width_height,
    /// without the crop suffix that callers append.
    /// </summary>
    private static string GetKeyNameAndResourceAssembly(string imageName, int width, int height,
        out Assembly resourceAssembly)
    {
        resourceAssembly = Assembly.GetExecutingAssembly();

        if (string.IsNullOrEmpty(imageName))
        {
            return "";
        }

        if (imageName.StartsWith("."))
        {
            //image name starts with '.' - try to obtain local resource from the calling assembly
            var frames = new System.Diagnostics.StackTrace().GetFrames();
            if (frames != null)
            {
                foreach (var frame in frames)
                {
                    var assembly = frame.GetMethod()?.ReflectedType?.Assembly;
                    if (assembly != null && assembly != resourceAssembly)
                    {
                        resourceAssembly = assembly;
                        return $"{assembly.GetName().Name}_{imageName}_{width}_{height}";
                    }
                }
            }
        }

        return $"{imageName}_{width}_{height}";
    }

    public static Icon GetIcon(string name)
    {
        // Example: FullName BradaVan.Common.Visual.Images.BradaVanImages becomes
        // BradaVan.Common.Visual.Images.ico.<name>.ico.
        var iconName = typeof(BradaVanImages).FullName ?? "";
        // Unlike the SVG path, icons are neither cached nor replaced by an error image.
        iconName = iconName.Remove(iconName.LastIndexOf('.')) + ".ico." + name + ".ico";
        var resource = GetResourceStream(Assembly.GetExecutingAssembly(), iconName);
        return new Icon(resource);
    }

    public static Icon GetMainIcon()
    {
        return GetIcon("zalvotor-application-main-icon");
    }


    /// <summary>
    /// Returns a new bitmap enlarged by the given margins, with the source drawn at (padLeft,
    /// padTop) and the margins set transparent. Example: a 16 by 16 image with padLeft 2 and padTop
    /// 1 gives an 18 by 17 bitmap drawn at (2, 1).
    /// </summary>
    public static Image PadImage(Image Image2Pad, int padLeft = 0, int padTop = 0, int padRight = 0, int padBottom = 0)
    {
        Bitmap input = new Bitmap(Image2Pad.Width + padLeft + padRight, Image2Pad.Height + padTop + padBottom);

        //pad top
        for (int x = 0; x <= input.Width - 1; x++)
        {
            for (int y = 0; y <= padTop; y++)
            {
                input.SetPixel(x, y, Color.Transparent);
            }
        }

        //pad bottom
        for (int x = 0; x <= input.Width - 1; x++)
        {
            for (int y = (input.Height - 1); y >= input.Height - 1 - padBottom; y += -1)
            {
                input.SetPixel(x, y, Color.Transparent);
            }
        }

        //pad left
        for (int x = 0; x <= padLeft; x++)
        {
            for (int y = 0; y <= input.Height - 1; y++)
            {
                input.SetPixel(x, y, Color.Transparent);
            }
        }

        //pad right
        for (int x = (input.Width - 1); x >= input.Width - 1 - padRight; x += -1)
        {
            for (int y = 0; y <= input.Height - 1; y++)
            {
                input.SetPixel(x, y, Color.Transparent);
            }
        }

        // The Graphics is disposed here, while the returned bitmap belongs to the caller.
        Graphics gfx = Graphics.FromImage(input);
        gfx.DrawImage(Image2Pad, padLeft, padTop, Image2Pad.Width, Image2Pad.Height);
        gfx.Dispose();
        return input;
    }
}
