/*
 * Draws a Windows Forms button as a pill-shaped or rectangular tag with its own text, an optional
 * 12-pixel icon and an optional delete mark near the right edge. OnPaint chooses the shape from
 * BorderRadius, clips the control to it with Region and smooths the edge with a pen in the
 * parent's background colour. OnMouseMove tracks whether the pointer is over the delete mark,
 * OnPaint uses that flag to pick the mark's image, and OnMouseClick passes clicks on only while it
 * is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// Tells the debugger to step over this type's members.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public class SyPillButton : Button
    {
        private Color borderColor = Color.PaleVioletRed;
        private int borderSize = 0;
        private int borderRadius = 0;
        private string pillText = "";
        private bool deleteBtn = false;



        [Category("BradaVan Custom Control")]
        public int BorderSize
        {
            get
            {
                return borderSize;
            }
            set
            {
                borderSize = value;
                Invalidate();
            }
        }


        [Category("BradaVan Custom Control")]
        public int BorderRadius
        {
            get
            {
                return borderRadius;
            }
            set
            {
                borderRadius = value;
                Invalidate();
            }
        }

        [Category("BradaVan Custom Control")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        [Category("BradaVan Custom Control")]
        public Color BackgroundColor
        {
            get
            {
                return BackColor;
            }
            set
            {
                BackColor = value;
            }
        }

        [Category("BradaVan Custom Control")]
        public Color TextColor
        {
            get
            {
                return ForeColor;
            }
            set
            {
                ForeColor = value;
            }
        }


        [Category("BradaVan Custom Control")]
        public string PillText
        {
            get
            {
                return pillText;
            }
            set
            {
                pillText = value;
            }
        }


        [Category("BradaVan Custom Control")]
        public bool DeleteBtn
        {
            get
            {
                return deleteBtn;
            }
            set
            {
                deleteBtn = value;
            }
        }

        /// <summary>
        /// Hides the base Text with a read-only view of PillText, which is what OnPaint draws.
        /// </summary>
        public new string Text
        {
            get
            {
                return pillText;
            }
        }

        private string pillImage = null;
        public string PillImage
        {
            get
            {
                return pillImage;
            }
            set
            {
                pillImage = value;
            }
        }

        public SyPillButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Size = new Size(75, 23);
            BackColor = ZalvotorColors.Secondary00;
            ForeColor = Color.FromArgb(255, 55, 55, 55);

            Resize += new EventHandler(Button_Resize);
            // Hover background follows BackColor, here and on every later change, so the flat
            // button doesn't change colour under the pointer.
            FlatAppearance.MouseOverBackColor = BackColor;
            BackColorChanged += (s, e) =>
            {
                FlatAppearance.MouseOverBackColor = BackColor;
            };
        }

        /// <summary>
        /// Builds a rounded rectangle from four quarter arcs, each with a diameter of twice the
        /// radius, going clockwise from the top-left corner; lineSize is zero so it subtracts
        /// nothing.
        /// </summary>
        private GraphicsPath GetFigurePath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            float curveSize = radius * 2F;
            float lineSize = 0F; //we do not want this to be "centered"

            path.StartFigure();
            path.AddArc(rect.X, rect.Y, curveSize - lineSize, curveSize, 180, 90);
            path.AddArc(rect.Right - curveSize - lineSize, rect.Y, curveSize, curveSize - lineSize, 270, 90);
            path.AddArc(rect.Right - curveSize, rect.Bottom - curveSize, curveSize - lineSize, curveSize, 0, 90);
            path.AddArc(rect.X, rect.Bottom - curveSize, curveSize - lineSize, curveSize, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Builds a pill from two half-circles of diameter Height - 1 joined by the straight edges
        /// CloseFigure adds; for a 75 by 23 button the circles sit at x 0 and x 51, each 22 across.
        /// </summary>
        private GraphicsPath GetFigurePath()
        {
            int minSize = Height - 1;
            Rectangle leftRect = new Rectangle(0, 0, minSize, minSize);
            Rectangle rightRect = new Rectangle(Width - minSize - 2, 0, minSize, minSize);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(leftRect, 90, 180);
            path.AddArc(rightRect, 270, 180);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            System.Drawing.Graphics graphics = pevent.Graphics;
            Rectangle rectSurface = ClientRectangle;
            Rectangle.Inflate(rectSurface, -borderSize, -borderSize);
            // Pen width for the edge smoothing: the border width when there is a border, else 2.
            int smoothSize = 2;
            if (borderSize > 0)
            {
                smoothSize = borderSize;
            }

            // BorderRadius above 2 only switches to the pill shape; the shape itself comes from
            // Height and Width, not from the radius.
            if (borderRadius > 2)
            {

                using (GraphicsPath pillPath = GetFigurePath())
                using (GraphicsPath pillBorderPath = GetFigurePath())
                using (Pen penSurface = new Pen(Parent.BackColor, smoothSize))
                using (Pen penBorder = new Pen(borderColor, borderSize))
                {
                    pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // Clipping to the path leaves the corners outside the pill undrawn and deaf to
                    // the mouse.
                    Region = new Region(pillPath);

                    // Tracing the edge in the parent's colour hides the jagged pixels the region
                    // clip leaves against the parent background.
                    pevent.Graphics.DrawPath(penSurface, pillPath);

                    if (borderSize >= 1)
                        pevent.Graphics.DrawPath(penBorder, pillBorderPath);
                }
            }
            else 
            {
                pevent.Graphics.SmoothingMode = SmoothingMode.None;
                Region = new Region(rectSurface);
                if (borderSize >= 1)
                {
                    using (Pen penBorder = new Pen(borderColor, borderSize))
                    {
                        // Inset keeps a wide border inside the drawn rectangle instead of
                        // straddling its edge.
                        penBorder.Alignment = PenAlignment.Inset;
                        pevent.Graphics.DrawRectangle(penBorder, 0, 0, Width - 1, Height - 1);
                    }
                }
            }

            if (deleteBtn) 
            {
                // The delete mark's hit zone starts 20 pixels left of the right edge and, per
                // OnMouseMove, is 10 wide; on a 75-pixel client area it spans x 55 to 65 while the
                // icon is drawn from x 53.
                deleteBtnposition = rectSurface.Right - 20;
                if (overdeletebtn)
                {
                    graphics.DrawImage(Images.BradaVanImages.GetBitmap("x button_black", 10, 10, 1), (rectSurface.Right - 22), rectSurface.Top + 5, 10, 10);
                }
                else 
                {
                    graphics.DrawImage(Images.BradaVanImages.GetBitmap("x button_black2", 10, 10, 1), (rectSurface.Right - 22), rectSurface.Top + 5, 10, 10);
                }
                
            }

            int offset = -5;

            if (PillImage!=null) 
            {
                graphics.DrawImage(Images.BradaVanImages.GetBitmap(PillImage, 12, 12, 1), rectSurface.Left + 6, rectSurface.Top + 4, 12, 12);
                offset = -18;
            }

            // Negative inflate shrinks the text box on both sides, by 5 pixels or by 18 when an
            // icon takes the left edge; on a 75-wide button the text gets x 5 to 70, or x 18 to
            // 57.
            Rectangle txtArea = Rectangle.Inflate(ClientRectangle, offset, 0);
            TextRenderer.DrawText(graphics, pillText, Font, txtArea, ForeColor, TextFormatFlags.Default);
        }

        bool overdeletebtn = false;

        int deleteBtnposition;
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            if (deleteBtn) 
            {
                // Only the X position is checked, so any height along the button counts.
                if (mevent.X >= deleteBtnposition && mevent.X <= (deleteBtnposition + 10))
                {
                    // Invalidates only when the flag flips, so moving within or outside the zone
                    // doesn't repaint on every event.
                    if (!overdeletebtn)
                    {
                        overdeletebtn = true;
                        Invalidate();
                    }
                }
                else 
                {
                    if (overdeletebtn)
                    {
                        overdeletebtn = false;
                        Invalidate();
                    }
                }
            }
           
            base.OnMouseMove(mevent);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // MouseClick handlers hear only clicks made over the delete mark; other clicks stop
            // here.
            if (overdeletebtn) 
            {
                base.OnMouseClick(e);
            }
            
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Cleared so leaving the button drops the hover state before any later click.
            overdeletebtn = false;
            base.OnMouseLeave(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Repaints when the parent's colour changes, because the smoothing pen in OnPaint uses
            // that colour.
            Parent.BackColorChanged += new EventHandler(Container_BackColorChanged);
        }

        private void Container_BackColorChanged(Object sender, EventArgs e)
        {
            Invalidate();
        }

        private void Button_Resize(Object sender, EventArgs e)
        {
            // Caps the radius at the height, e.g. 30 on a 23-pixel button becomes 23; it sets the
            // field directly, so no repaint follows.
            if (borderRadius > Height)
                borderRadius = Height;
        }
    }
}
