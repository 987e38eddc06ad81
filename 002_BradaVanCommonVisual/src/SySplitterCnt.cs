/*
 * Extends the split container so that a panel whose minimum size is zero can collapse against an
 * edge, behind a wider bar carrying three arrow glyphs that reopen it. OnPaint detects the
 * collapsed state, sets the shared paint and collapsedPanel fields and widens the bar to 21
 * pixels. The mouse handlers read paint to decide whether a press or a hover falls in the 75-pixel
 * band around the glyphs. A press there raises EllipseClicked, or moves the splitter to a fixed
 * share of the control when nobody subscribes. Hover toggles OverEllipse, which repaints the
 * glyphs black instead of dark gray.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
	[DebuggerStepThrough()]
	public class SySplitterCnt : System.Windows.Forms.SplitContainer
    {
		/// <summary>
		/// Ellipse Clicked Event Handler.
		/// </summary>
		public event EventHandler<EventArgs> EllipseClicked;
		/// <summary>
		/// Any value other than None keeps the bar at 21 pixels in OnPaint, even when no panel is
		/// collapsed.
		/// </summary>
		private SplitterPanel showCollapseIcon = SplitterPanel.None;

		public enum SplitterColors
		{
			Gray10,
			Gray20
		}

		/// <summary>
		/// Enum for Panel
		/// </summary>
		public enum SplitterPanel
		{
			None,
			Panel1,
			Panel2,
		}

		public SySplitterCnt()
		{
			((ISupportInitialize)this).BeginInit();
			this.SuspendLayout();

			// 
			// SySplitterCnt
			// 
			this.SplitterWidth = 8;
			this.SplitterColor= SySplitterCnt.SplitterColors.Gray20;
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(SySplitterCnt_MouseUp);
			// The click handler is wired to MouseDown, so the glyphs react on press rather than on
			// release.
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(SySplitterCnt_MouseClick);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(SySplitterCnt_MouseMove);
			this.MouseLeave += new System.EventHandler(SySplitterCnt_MouseLeave);

			((ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Written only through OverEllipse, so each change triggers a repaint.
		/// </summary>
		bool overEllipse = false;
		SplitterPanel collapsedPanel = SplitterPanel.None;
		/// <summary>
		/// Set by OnPaint when a panel collapses. The mouse handlers act only while it is true, and
		/// every press clears it.
		/// </summary>
		private bool paint;
		/// <summary>
		/// Starts at the color that matches the Gray20 default of SplitterColor.
		/// </summary>
		private Color _splitterColor = ZalvotorColors.Gray20;

		#region Overridden Methods.

		/// <summary>
		/// OnPaint Method
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Reading the panel colors now and assigning them back below pins them explicitly.
			// Without that, setting the container's BackColor to the splitter color would flow
			// into panels that inherit it.
			Color col1 = Panel1.BackColor;
			Color col2 = Panel2.BackColor;

			this.BackColor = this._splitterColor;

			int dim = 0;
			int heightOrWidth = 0;
			if (Orientation == Orientation.Vertical)
			{
				dim = this.Right;
				heightOrWidth = SplitterDistance;
			}
			else
			{
				dim = this.Bottom;
				heightOrWidth = SplitterDistance;
			}
			// Panel1 counts as collapsed when the splitter lies within its own width of the top or
			// left edge and Panel1 may shrink to zero. The splitter then snaps to 0.
			if (SplitterDistance <= SplitterWidth && Panel1MinSize == 0)
			{
				SplitterDistance = 0;
				collapsedPanel = SplitterPanel.Panel1;
				paint = true;
			}
			else if (Panel2MinSize == 0)
			{
				// Panel2 counts as collapsed when it is within 25 pixels of its zero minimum. The
				// splitter then snaps 21 pixels short of the far edge, which leaves room for the
				// wide bar (client height 400 gives 379). If Panel2 is larger, paint and
				// collapsedPanel keep whatever the previous paint left.
				if (Orientation == Orientation.Horizontal)
				{
					if (Panel2.Height - 25 <= Panel2MinSize)
					{
						Rectangle arect = ClientRectangle;
						SplitterDistance = arect.Height - 21;
						paint = true;
						collapsedPanel = SplitterPanel.Panel2;
					}
				}
				else
				{
					if (Panel2.Width - 25 <= Panel2MinSize)
					{
						Rectangle arect = ClientRectangle;
						SplitterDistance = arect.Width - 21;
						paint = true;
						collapsedPanel = SplitterPanel.Panel2;
					}
				}
			}
			else
			{
				// Reached only when Panel2MinSize is nonzero and Panel1 is not collapsed.
				paint = false;
				collapsedPanel = SplitterPanel.None;
			}

			// The 21-pixel bar holds the 10-pixel triangles. The SplitterWidth setter maps
			// anything else to 8.
			if (paint || this.showCollapseIcon != SplitterPanel.None)
				SplitterWidth = 21;
			else
				SplitterWidth = 8;
			Panel1.BackColor = col1;
			Panel2.BackColor = col2;

			base.OnPaint(e);

			// A fixed splitter gets only the base paint and no markers.
			if (IsSplitterFixed)
			{
				ResumeLayout();
				return;
			}

			Point[] Triangle = new Point[3];
			int x = Width / 2;
			int y = Height / 2;
			int w = Width;
			int h = Height;
			int splt = SplitterDistance;
			// In the expanded state the marker squares are spaced by the splitter width, or by 20
			// when that width is 21. Example: width 8 puts them at center-8, center and center+8.
			int arrowOff = (SplitterWidth == 21) ? 20 : SplitterWidth;
			Brush toUse = new SolidBrush((OverEllipse) ? Color.Black : Color.DarkGray);

			e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			if (!paint)
			{
				if (Orientation == Orientation.Horizontal)
				{
					int splitterX = SplitterDistance;
					// The squares sit 2 pixels inside the bar, centered along its length.
					Triangle[0] = new Point((w / 2), splt + 2);
					Triangle[1] = new Point(Triangle[0].X - arrowOff, Triangle[0].Y);
					Triangle[2] = new Point(Triangle[0].X + arrowOff, Triangle[0].Y);
				}
				else
				{
					int splitterY = SplitterDistance;
					Triangle[0] = new Point(splt + 2, (h / 2));
					Triangle[1] = new Point(Triangle[0].X, Triangle[0].Y - arrowOff);
					Triangle[2] = new Point(Triangle[0].X, Triangle[0].Y + arrowOff);
				}

				foreach (Point pt in Triangle)
					e.Graphics.FillRectangle(Brushes.Black, new System.Drawing.Rectangle(pt, new Size(5, 5)));
            }
            else
            {
                if (Orientation == Orientation.Horizontal)
                {
                    // With Panel1 collapsed, three 20-wide, 10-tall triangles point down, one at
                    // the center and one 25 pixels to each side. Example: width 300 gives midx 140
                    // and triangles spanning x 140–160, 115–135 and 165–185.
                    if (collapsedPanel == SplitterPanel.Panel1)
                    {
                        int midx = (w / 2) - 10;
                        int mixy = splt + 6;
                        Triangle = new Point[3] { new Point(midx, mixy), new Point(midx + 20, mixy), new Point(midx + 10, mixy + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                        midx = midx - 25;
                        Triangle = new Point[3] { new Point(midx, mixy), new Point(midx + 20, mixy), new Point(midx + 10, mixy + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                        midx = midx + 50;
                        Triangle = new Point[3] { new Point(midx, mixy), new Point(midx + 20, mixy), new Point(midx + 10, mixy + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                    }
                    else
                    {
                        // With Panel2 collapsed, the same three triangles have their base at
                        // splt+16 and their apex 10 pixels above it, so they point up.
                        int midx = (w / 2) - 10;
                        int mixy = splt + 16;
                        Triangle = new Point[3] { new Point(midx, mixy), new Point(midx + 20, mixy), new Point(midx + 10, mixy - 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                        midx = midx - 25;
                        Triangle = new Point[3] { new Point(midx, mixy), new Point(midx + 20, mixy), new Point(midx + 10, mixy - 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                        midx = midx + 50;
                        Triangle = new Point[3] { new Point(midx, mixy), new Point(midx + 20, mixy), new Point(midx + 10, mixy - 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                    }
                }
                else
                {
                    // This is the vertical variant with the axes swapped: midy holds an x
                    // coordinate and mixx a y coordinate. The apex points right for a collapsed
                    // Panel1 and left for a collapsed Panel2.
                    if (collapsedPanel == SplitterPanel.Panel1)
                    {
                        int midy = splt + 6;
                        int mixx = (h / 2) - 10;
                        Triangle = new Point[3] { new Point(midy, mixx), new Point(midy, mixx + 20), new Point(midy + 10, mixx + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                        mixx = mixx - 25;
                        Triangle = new Point[3] { new Point(midy, mixx), new Point(midy, mixx + 20), new Point(midy + 10, mixx + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                        mixx = mixx + 50;
                        Triangle = new Point[3] { new Point(midy, mixx), new Point(midy, mixx + 20), new Point(midy + 10, mixx + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                    }
                    else
                    {
                        int midy = splt + 16;
                        int mixx = (h / 2) - 10;
                        Triangle = new Point[3] { new Point(midy, mixx), new Point(midy, mixx + 20), new Point(midy - 10, mixx + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                        mixx = mixx - 25;
                        Triangle = new Point[3] { new Point(midy, mixx), new Point(midy, mixx + 20), new Point(midy - 10, mixx + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                        mixx = mixx + 50;
                        Triangle = new Point[3] { new Point(midy, mixx), new Point(midy, mixx + 20), new Point(midy - 10, mixx + 10) };
                        e.Graphics.FillPolygon(toUse, Triangle);
                    }
                }
            }
		}

        /// <summary>
        /// Ellipse Clicked event method.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void OnEllipseClicked(object sender, System.EventArgs e)
		{
			// Any subscriber replaces the default entirely. Otherwise the splitter moves to a
			// fixed share of the control: 30% or 60% of the height, or 40% or 75% of the width,
			// taking the smaller share when Panel1 was collapsed. Example: height 500 with Panel1
			// collapsed gives 150.
			if (EllipseClicked != null) 
			{
				this.EllipseClicked(sender, e);
				return;
            }
	     	// Default Behavior
			if (this.Orientation == Orientation.Horizontal)
			{
				// HORIZONTALLY Split.
				this.SplitterDistance = (collapsedPanel == SplitterPanel.Panel1) ? (int) (this.Height * .30) : (int) (this.Height * .6);
			}
			else
			{
				// VERTICALLY Split.
				this.SplitterDistance = (collapsedPanel == SplitterPanel.Panel1) ? (int) (this.Width * .40) : (int) (this.Width * .75);
			}
		}
		#endregion

		/// <summary>
		/// Get or set SplitterPanel Visibility.
		/// </summary>
		[DefaultValue(SplitterPanel.None)]
		public SplitterPanel ShowCollapsIcon
		{
			get
			{
				return this.showCollapseIcon;
			}
			set
			{
				this.showCollapseIcon = value;
			}
		}

		/// <summary>
		/// Get or set the splitter width; only 21 or 8 is applied.
		/// </summary>
		public int SplitterWidth
		{
			get
			{
				return base.SplitterWidth;
			}
			set
			{
				// Example: setting 12 yields 8.
				if (value == 21)
					base.SplitterWidth = 21;
				else
					base.SplitterWidth = 8;
			}
		}

		private bool OverEllipse
		{
			get
			{
				return this.overEllipse;
			}
			set
			{
				// Equal values return early, so mouse moves don't force a full Refresh each time.
				// A real change repaints at once to swap the glyph brush.
				if (value.Equals(this.overEllipse))
					return;

				this.overEllipse = value;
				this.Refresh();
			}
		}

		#region Private Methods.

		private void SySplitterCnt_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only acts while a panel is collapsed.
			if (!this.paint)
				return;

			int min = 0;
			int max = 0;
			int mouse = 0;
			if (this.Orientation == Orientation.Horizontal)
			{
				// The hit band starts 35 pixels before the center along the bar and spans 75
				// pixels. Example: width 300 gives 115 to 190.
				min = this.Width / 2 - 35;
				mouse = e.Location.X;
			}
			else
			{
				min = this.Height / 2 - 35;
				mouse = e.Location.Y;
			}

			max = min + 75;
			
			// A double press counts anywhere, even outside the band.
			if (e.Clicks == 2 || (mouse >= min && mouse <= max))
				OnEllipseClicked(this, EventArgs.Empty);

			// Cleared after every press, so later presses are ignored until OnPaint finds a panel
			// collapsed again.
			this.paint = false;
		}

		private void SySplitterCnt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Focus goes to Panel1's first control; when that is a nested SySplitterCnt, its first
			// child control gets it instead.
			if (Panel1.Controls.Count == 0)
				return;
			// Apply focus to the first control of Panel1.
			if (!(Panel1.Controls[0] is SySplitterCnt))
				Panel1.Controls[0].Focus();
			else
				Panel1.Controls[0].Controls[0]?.Focus();

		}

		private void SySplitterCnt_MouseLeave(object sender, System.EventArgs e)
		{
			this.OverEllipse = false;
		}

		private void SySplitterCnt_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Outside the collapsed state the hover highlight is always cleared.
			if (!this.paint)
			{
				this.OverEllipse = false;
				return;
			}

			int min = 0;
			int max = 0;
			if (this.Orientation == Orientation.Horizontal)
			{
				// This is the same 75-pixel band that the press handler tests.
				min = this.Width / 2 - 35;
				Point pt = e.Location;
				if (pt.X >= min)
				{
					pt = e.Location;
					if (pt.X <= min + 75)
					{
						this.OverEllipse = true;
						return;
					}
				}
			}
			else
			{
				min = this.Height / 2 - 35;
				Point pt = e.Location;
				if (pt.Y >= min)
				{
					pt = e.Location;
					if (pt.Y <= min + 75)
					{
						this.OverEllipse = true;
						return;
					}
				}
			}

			this.OverEllipse = false;
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new Color BackColor
        {
            // Reads return the palette color picked through SplitterColor, while writes go
            // straight to the base. OnPaint assigns the palette color again on every paint.
            get { return _splitterColor; }
            set { base.BackColor = value; }
        }
        private SplitterColors _splitterColorPropertyValue;
        [DefaultValue(SplitterColors.Gray20)]
        public SplitterColors SplitterColor
        {
            get
            {
                return _splitterColorPropertyValue;
            }
            set
            {
                _splitterColorPropertyValue = value;
                // Only the palette field changes here; the new color shows on the next paint.
                switch (_splitterColorPropertyValue)
                {
                    case SplitterColors.Gray10:
                        _splitterColor = ZalvotorColors.Gray10;
                        break;
                    case SplitterColors.Gray20:
                        _splitterColor = ZalvotorColors.Gray20;
                        break;
                }
            }
        }

        #endregion
    }
}
