/*
 * Draws a drop-down list whose closed box, frame, arrow and list items use theme colours that
 * change with hover, focus, enabled and dropped-down state. DrawCustomItems owner-draws the items,
 * and WndProc draws the frame on each paint message: it clips the default painting to the content
 * area, then draws the border and arrow image into the same device context through Win32 calls.
 * The two drawing paths share the hover flag set by the mouse handlers and the text captured when
 * the list opens. The Simple style and every other message go to the base handling.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;

    public class SyComboBox : ComboBox
    {
        public struct RECT
        {
            public int L, T, R, B;
        }
        /// <summary>
        /// Mirrors the Win32 paint structure, with the update rectangle flattened into four ints
        /// and the 32 reserved bytes into eight ints, so that BeginPaint and EndPaint can fill it
        /// by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PAINTSTRUCT
        {
            public IntPtr hdc;
            public bool fErase;
            public int rcPaint_left;
            public int rcPaint_top;
            public int rcPaint_right;
            public int rcPaint_bottom;
            public bool fRestore;
            public bool fIncUpdate;
            public int reserved1;
            public int reserved2;
            public int reserved3;
            public int reserved4;
            public int reserved5;
            public int reserved6;
            public int reserved7;
            public int reserved8;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr BeginPaint(
            IntPtr hWnd,
            ref PAINTSTRUCT lpPaint
        );

        [DllImport("user32.dll")]
        private static extern bool EndPaint(
            IntPtr hWnd,
            ref PAINTSTRUCT lpPaint
        );

        /// <summary>
        /// Return codes of GDI region functions such as SelectClipRgn.
        /// </summary>
        public enum RegionFlags
        {
            ERROR = 0,
            NULLREGION = 1,
            SIMPLEREGION = 2,
            COMPLEXREGION = 3,
        }

        [DllImport("gdi32.dll")]
        public static extern int SelectClipRgn(IntPtr hDC, IntPtr hRgn);

        [DllImport("user32.dll")]
        public static extern int GetUpdateRgn(
            IntPtr hwnd,
            IntPtr hrgn,
            bool fErase
        );

        private bool isHovering = false;
        /// <summary>
        /// The Win32 paint message number.
        /// </summary>
        private const int WM_PAINT = 0xF;

        /// <summary>
        /// Text shown when the list was last opened, used to mark the matching entry while the list
        /// is open.
        /// </summary>
        private string currentValue = "";

        public SyComboBox()
            : base()
        {
            this.DrawItem += new DrawItemEventHandler(DrawCustomItems);
            // Fixed owner-draw hands every item, including the edit portion, to DrawCustomItems at
            // a uniform height.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public Color SelectedBackColor { get; set; }
        private Color borderColor = Color.Gray;
        [System.ComponentModel.DefaultValue(typeof(Color), "Gray")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }

            // Repaints only when the colour actually changes.
            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                    this.Invalidate();
                }
            }
        }

        private Color buttonColor = Color.LightGray;
        [System.ComponentModel.DefaultValue(typeof(Color), "LightGray")]
        public Color ButtonColor
        {
            get
            {
                return buttonColor;
            }

            set
            {
                if (buttonColor != value)
                {
                    buttonColor = value;
                    this.Invalidate();
                }
            }
        }

        [DllImport("gdi32.dll")] internal static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateRectRgn(
            Int32 x1,
            Int32 y1,
            Int32 x2,
            Int32 y2
        );

        protected override void OnMouseEnter(EventArgs e)
        {
            isHovering = true;
            // Sets the hover background immediately; OnMouseLeave does not restore it because
            // WndProc recomputes BackColor on every paint.
            this.BackColor = ZalvotorColors.color_background_navigation_hover;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHovering = false;
            base.OnMouseLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Refresh repaints at once, so the focus background follows focus changes.
            this.Refresh();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Refresh();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            currentValue = this.Text;
        }

        protected void DrawCustomItems(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // A negative index, which means there is no item to draw, skips drawing entirely.
            if (e.Index >= 0)
            {
                var _this = sender as SyComboBox;
                var g = e.Graphics;
                Brush brush = new SolidBrush(Color.White);
                // Without a DisplayMember the item's ToString is shown; otherwise GetItemText
                // resolves the member.
                String txt = this.DisplayMember == "" ? Items[e.Index].ToString() : GetItemText(Items[e.Index]);
                // Edit portion: the focus or closed rest colour, overridden by hover and then by
                // disabled.
                if ((e.State & System.Windows.Forms.DrawItemState.ComboBoxEdit) == System.Windows.Forms.DrawItemState.ComboBoxEdit)
                {
                    brush = new SolidBrush((e.State & System.Windows.Forms.DrawItemState.Focus) == System.Windows.Forms.DrawItemState.Focus ? ZalvotorColors.color_background_combobox_focus : ZalvotorColors.color_background_combobox_closed_rest);
                    if (isHovering)
                    {
                        brush = new SolidBrush(ZalvotorColors.color_background_combobox_hover);
                    }
                    if (this.Enabled == false)
                    {
                        brush = new SolidBrush(ZalvotorColors.color_background_combobox_disabled);
                    }
                }
                // While the list is open, entries are compared by text with the value captured in
                // OnDropDown, so every item with that text is marked as current; the entry under
                // the pointer (Selected) takes the hover or pressed-hover shade.
                if (_this.DroppedDown == true)
                {
                    // Set the color of the currently selected item to emphasise.
                    if (txt == currentValue)
                    {
                        brush = new SolidBrush((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected ? ZalvotorColors.color_background_combobox_pressed_hover : ZalvotorColors.color_background_combobox_pressed);
                    }
                    else
                    {
                        brush = new SolidBrush((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected ? ZalvotorColors.color_background_combobox_hover : ZalvotorColors.color_background_combobox_open_rest);
                    }
                }
                SolidBrush sb = new SolidBrush(Color.Black);
                g.FillRectangle(brush, e.Bounds);
                if (txt != "")
                {
                    // Text starts at the left padding and is black, or the disabled text colour
                    // when the control is disabled.
                    TextRenderer.DrawText(e.Graphics, txt, e.Font, new System.Drawing.Point(e.Bounds.X + this.Padding.Left, e.Bounds.Y), this.Enabled == true? Color.Black: ZalvotorColors.color_text_disabled);
                }
                brush.Dispose();
                sb.Dispose();
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_PAINT)
            {
                // The Simple style keeps the default drawing.
                if (this.DropDownStyle != ComboBoxStyle.Simple)
                {
                    // fill background
                    Rectangle rectClient = this.ClientRectangle;

                    // The arrow area is as wide as a system scroll bar arrow.
                    int dropDownWidth = SystemInformation.HorizontalScrollBarArrowWidth;

                    // Example with a 120×21 client and a 17-pixel arrow width: outer border 0,0
                    // and 119×20; inner border 1,1 and 100×18; content 2,2 and 98×16; arrow area
                    // at X 102, Y 1, 17×19.
                    Rectangle rectOuterBorder = new Rectangle(rectClient.Location,
                        new Size(rectClient.Width - 1, rectClient.Height - 1));
                    Rectangle rectInnerBorder = new Rectangle(rectOuterBorder.X + 1, rectOuterBorder.Y + 1,
                        rectOuterBorder.Width - dropDownWidth - 2, rectOuterBorder.Height - 2);
                    Rectangle rectContent = new Rectangle(rectInnerBorder.X + 1, rectInnerBorder.Y + 1,
                        rectInnerBorder.Width - 2, rectInnerBorder.Height - 2);

                    // dropdown rect properties don't take into account scroll bar size
                    Rectangle rectDropDown = new Rectangle(
                        rectInnerBorder.Right + 1,
                        rectInnerBorder.Y,
                        dropDownWidth,
                        rectInnerBorder.Height + 1);


                    // Right-to-left mirrors each X as the client width minus the old right edge:
                    // in the example the inner border moves to X 19 and the arrow area to X 1 (120
                    // − 119), one pixel wider.
                    if (this.RightToLeft == RightToLeft.Yes)
                    {
                        rectInnerBorder.X = rectClient.Width - rectInnerBorder.Right;
                        rectContent.X = rectClient.Width - rectContent.Right;
                        rectDropDown.X = rectClient.Width - rectDropDown.Right;
                        rectDropDown.Width += 1;
                    }

                    // Background order: the focus colour, otherwise the rest or disabled colour,
                    // then the hover colour while hovering with the list closed.
                    this.BackColor = this.Focused ? ZalvotorColors.color_background_combobox_focus : (this.Enabled == true ? ZalvotorColors.color_background_combobox_closed_rest : ZalvotorColors.color_background_combobox_disabled);
                    if (isHovering && !this.DroppedDown)
                    {
                        this.BackColor = ZalvotorColors.color_background_combobox_hover;
                    }

                    // bkColor paints the inner borders, and through cmboBoColor the arrow area, so
                    // they blend with the background; only the outer border uses the separate
                    // border colour.
                    Color bkColor = this.Enabled == false ? ZalvotorColors.color_background_combobox_disabled : this.BackColor;
                    Color cmboBkColor = this.Enabled == false ? ZalvotorColors.color_border_combobox_disabled : ZalvotorColors.color_border_combobox_rest;
                    Color cmboBoColor = bkColor;

                    Point dropDownCenter = new Point(rectDropDown.Left + rectDropDown.Width / 2, rectDropDown.Top + rectDropDown.Height / 2);

                    Point[] arrow = new Point[3] {
                    new Point(dropDownCenter.X - 3, dropDownCenter.Y - 2),
                    new Point(dropDownCenter.X + 4, dropDownCenter.Y - 2),
                    new Point(dropDownCenter.X, dropDownCenter.Y + 2) };

                    PAINTSTRUCT paintstruct = new PAINTSTRUCT();
                    bool bDeleteDC = false;
                    IntPtr hdc;
                    // A zero WParam means the message carries no device context, so one is taken
                    // with BeginPaint, passed to the default procedure through WParam and released
                    // with EndPaint at the end.
                    if (m.WParam == IntPtr.Zero)
                    {
                        hdc = BeginPaint(this.Handle, ref paintstruct);
                        m.WParam = hdc;
                        bDeleteDC = true;
                    }
                    else
                    {
                        hdc = m.WParam;
                    }
                    // Clipping to the content rectangle limits the default painting to the text
                    // area; the clip is then widened to the whole client for the custom frame.
                    // SelectClipRgn keeps its own copy, so each region can be deleted after it is
                    // selected.
                    IntPtr hClipRgn = CreateRectRgn(rectContent.Left, rectContent.Top, rectContent.Right, rectContent.Bottom);
                    SelectClipRgn(hdc, hClipRgn);
                    DefWndProc(ref m);
                    DeleteObject(hClipRgn);
                    hClipRgn = CreateRectRgn(rectClient.Left, rectClient.Top, rectClient.Right, rectClient.Bottom);
                    SelectClipRgn(hdc, hClipRgn);
                    using (Graphics g = System.Drawing.Graphics.FromHdc(hdc))
                    {
                        using (SolidBrush brush = new SolidBrush(cmboBoColor))
                        {
                            g.FillRectangle(brush, rectDropDown);
                        }
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // Chooses the up or down arrow bitmap by list state and draws it at 60%
                        // opacity when the control is disabled.
                        Bitmap bi = BradaVan.Common.Visual.Images.BradaVanImages.GetBitmap(DroppedDown ? "angle-up" : "angle-down", 10, 0, 0);
                        g.DrawImage(SyButton.SetImageOpacity(bi, Enabled == true ? 100 : 60), new Point(rectDropDown.Left, dropDownCenter.Y - 5));
                        using (System.Drawing.Pen pen = new Pen(bkColor))
                        {
                            g.DrawRectangle(pen, rectContent);
                            g.DrawRectangle(pen, rectInnerBorder);
                        }
                        using (System.Drawing.Pen pen = new Pen(cmboBkColor))
                        {
                            g.DrawRectangle(pen, rectOuterBorder);
                        }
                    }
                    if (bDeleteDC)
                    {
                        EndPaint(this.Handle, ref paintstruct);
                    }
                    DeleteObject(hClipRgn);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
