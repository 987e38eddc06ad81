/*
 * Copies a control's pixels into a bitmap with a GDI BitBlt between two device contexts. The copy
 * can be returned, or saved to a temporary .bmp file and opened through the shell. The class also
 * crops images and resizes them proportionally.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BradaVan.Global.FileIO;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Visual.PrintScreen;

public class CaptureControlHelper
{
	private static readonly LogSource LS = LogSource.CreateDefault();

	/// <summary>
	/// GDI block transfer that copies pixels from one device context to another; dwRop selects the
	/// raster operation, and every call here passes SourceCopy.
	/// </summary>
	[DllImport("gdi32.dll")]
	private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest,
					  int nWidth, int nHeight, IntPtr hdcSrc,
					  int nXSrc, int nYSrc, int dwRop);

	public static Bitmap CaptureControl(Control control)
	{
		Bitmap bitmap;
		using (Graphics sourceGraphics = control.CreateGraphics())
		{
			// This Bitmap constructor takes its resolution from the control's Graphics, so the
			// copy keeps the screen's DPI.
			bitmap = new Bitmap(control.Width, control.Height, sourceGraphics);
			using (Graphics destinationGraphics = Graphics.FromImage(bitmap))
			{
				// While a Graphics object holds its HDC it cannot be used for GDI+ drawing, so
				// both handles are released before the using blocks dispose the Graphics objects.
				IntPtr sourceHdc = sourceGraphics.GetHdc();
				IntPtr destinationHdc = destinationGraphics.GetHdc();
				BitBlt(destinationHdc, 0, 0, control.Width, control.Height, sourceHdc, 0, 0, (int)CopyPixelOperation.SourceCopy);
				sourceGraphics.ReleaseHdc(sourceHdc);
				destinationGraphics.ReleaseHdc(destinationHdc);
			}
		}

		return bitmap;
	}

	/// <summary>
	/// Does the same capture as CaptureControl inline; errors are shown in a message box and logged
	/// instead of being thrown to the caller.
	/// </summary>
	public static void CaptureAndShow(Control control)
	{
		try
		{
			Bitmap bitmap;
			using (Graphics sourceGraphics = control.CreateGraphics())
			{
				bitmap = new Bitmap(control.Width, control.Height, sourceGraphics);
				using (Graphics destinationGraphics = Graphics.FromImage(bitmap))
				{
					IntPtr sourceHdc = sourceGraphics.GetHdc();
					IntPtr destinationHdc = destinationGraphics.GetHdc();
					BitBlt(destinationHdc, 0, 0, control.Width, control.Height, sourceHdc, 0, 0, (int)CopyPixelOperation.SourceCopy);
					sourceGraphics.ReleaseHdc(sourceHdc);
					destinationGraphics.ReleaseHdc(destinationHdc);
				}
			}
			string tempFile = BradaVanTempFolders.GetRandomFilePath(SyTempFolders.Resources, ".bmp");
			bitmap.Save(tempFile);
			// UseShellExecute lets the .bmp open in whatever application is associated with that
			// extension.
			Process.Start(new ProcessStartInfo(tempFile) { UseShellExecute = true });
		}
		catch (Exception ex)
		{
			SyMessageBoxNew.ShowError(ex.Message);
			LS.WriteError(ex.Message);
		}
	}

	public static Image CropImage(Image img, int x, int y, int wd, int ht)
	{
		Bitmap source = new Bitmap(img);

		Rectangle srcRect = new Rectangle(x, y, wd, ht);
		// Clone throws if the rectangle is not wholly inside the source image.
		Image target = source.Clone(srcRect, source.PixelFormat);
		return target;
	}

	/// <summary>
	/// Scales both sides by the smaller of the two ratios so the result fits inside size, e.g.
	/// 400x200 into 100x100 gives ratios 0.25 and 0.5, picks 0.25, result 100x50.
	/// </summary>
	public static Image ResizeImage(Image imgToResize, Size size)
	{
		int sourceWidth = imgToResize.Width;
		int sourceHeight = imgToResize.Height;

		float nPercent = 0;
		float nPercentW = 0;
		float nPercentH = 0;

		nPercentW = ((float)size.Width / (float)sourceWidth);
		nPercentH = ((float)size.Height / (float)sourceHeight);

		if (nPercentH < nPercentW)
			nPercent = nPercentH;
		else
			nPercent = nPercentW;

		// The casts truncate, so a very small scale can give a width or height of zero, which
		// makes the Bitmap constructor throw.
		int destWidth = (int)(sourceWidth * nPercent);
		int destHeight = (int)(sourceHeight * nPercent);

		System.Drawing.Bitmap b = new System.Drawing.Bitmap(destWidth, destHeight);
		Graphics g = Graphics.FromImage(b);
		g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
		// SourceCopy overwrites destination pixels, including alpha, instead of blending them.
		g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;

		g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
		g.Dispose();

		return (Image)b;
	}

} //End of class CaptureControlHelper
