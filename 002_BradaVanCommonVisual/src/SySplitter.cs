/*
 * Paints a splitter bar in one fixed palette color and, when enabled, marks its middle with three
 * small white squares along the bar. The hidden BackColor ignores any assigned value, and OnPaint
 * assigns it again before the base paint, so neither designers nor callers can change the color.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
	public class SySplitter : System.Windows.Forms.Splitter
	{
		public SySplitter()
		{
		}

		/// <summary>
		/// OnPaint Method
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			BackColor = ZalvotorColors.color_background_splitter_rest;
			base.OnPaint(e);

			if (!Enabled)
				return;

			Point[] Triangle = new Point[3];
			int w = Width;
			int h = Height;

			if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
			{
				// For a top- or bottom-docked bar the squares lie on a line through the center, 10
				// pixels apart; a bar 5 pixels tall or less gets them at its top edge. Example:
				// width 200 and height 8 put them at x 90, 100 and 110, y 4.
				Triangle[0] = new Point((w / 2), h >5?h / 2:0);
				Triangle[1] = new Point(Triangle[0].X - 10, Triangle[0].Y);
				Triangle[2] = new Point(Triangle[0].X + 10, Triangle[0].Y);
			}
			else
			{
				Triangle[0] = new Point(w >5?w / 2:0, (h / 2));
				Triangle[1] = new Point(Triangle[0].X, Triangle[0].Y - 10);
				Triangle[2] = new Point(Triangle[0].X, Triangle[0].Y + 10);
			}

			foreach (Point pt in Triangle)
				e.Graphics.FillRectangle(Brushes.White, new System.Drawing.Rectangle(pt, new Size(5, 5)));
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Color BackColor
        {
            get { return ZalvotorColors.color_background_splitter_rest; }
            // The incoming value is discarded.
            set { base.BackColor = ZalvotorColors.color_background_splitter_rest; }
        }
    }
}
