/*
 * Draws a one-pixel border around a Windows Forms panel in a colour that depends on whether the
 * panel is enabled. Painting takes a device context for the panel's window through GetDCEx, draws
 * the rectangle on it with GDI+, then hands the context back through ReleaseDC.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
	public class SyPanel : Panel
	{
		[DllImport("User32.dll", EntryPoint = "GetDCEx")]
		internal extern static nint GetDCEx(nint hWnd, nint hRgn, int flags);

		[DllImport("User32.dll", EntryPoint = "ReleaseDC")]
		internal extern static int ReleaseDC(nint hWnd, nint hDC);

		#region Attributes
		private Color _borderEnabledColor;
        private Color _borderDisabledColor;
        private Color _borderHoverColor;
		#endregion Attributes
		#region Properties
		[System.ComponentModel.Category("BradaVan Custom Control")]
        public Color BorderEnabledColor
		{
			get { return _borderEnabledColor; }
			set
			{
				// Only this colour setter repaints; a change to the other two colours shows at the
				// next repaint.
				_borderEnabledColor = value;
				Invalidate();
			}
		}

		public Color BorderDisabledColor
		{
			get { return _borderDisabledColor; }
			set { _borderDisabledColor = value; }
		}

		public Color BorderHoverColor
		{
			get { return _borderHoverColor; }
			set { _borderHoverColor = value; }
		}
		#endregion Properties
		#region Ctor
		public SyPanel()
		{
		}
		#endregion Ctor
		#region Methods
		//Draw the panel border.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// If the border style is not visible then don't draw it.
			if (BorderStyle == System.Windows.Forms.BorderStyle.None)
			{
				return;
			}

			nint hwnd = this.Handle;
			nint hRgn = System.IntPtr.Zero;
			nint hdc = GetDCEx(hwnd, hRgn, 1027);
			using (var graphics = Graphics.FromHdc(hdc))
			{
				// Width - 1 and Height - 1 keep the right and bottom edges inside the panel, since
				// a 1-pixel pen on an X by Y rectangle covers X+1 by Y+1 pixels.
				var drawingRect = new Rectangle(0, 0, Width - 1, Height - 1);
				var borderPen = new Pen(Enabled? _borderEnabledColor : _borderDisabledColor, 1);
				graphics.DrawRectangle(borderPen, drawingRect);
			}
			ReleaseDC(hwnd, hdc);
		}
		#endregion Methods
	}
}
