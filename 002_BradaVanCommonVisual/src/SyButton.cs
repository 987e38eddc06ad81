/*
 * Draws a flat, rounded button whose fill, border and text colours come from one of four palettes
 * chosen by ButtonType, and keeps its width in step with its text, font and image. The palette
 * sits in private colour fields that the ButtonType setter fills and OnPaint reads; the mouse
 * handlers only set hover and pressed flags, and OnPaint picks the matching colour on the next
 * repaint. Text, font and size changes all go through EnforceButtonSize, which sets Size and
 * Padding from the measured text. Images can be assigned by name through ImageName and its size
 * properties, each of which reloads the bitmap. A Graphics extension provides the rounded fill
 * used for the body.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
    [System.Diagnostics.DebuggerStepThrough()]
    public class SyButton : Button
    {
        /// <summary>
        /// Palette colours filled by the ButtonType setter; _buttonColor can also be replaced
        /// through the BackColor property.
        /// </summary>
        private Color _buttonColor;
        private Color _onHoverButtonColor;
        private Color _onEnterButtonColor;
        private Color _buttonBorderColor;
        private Color _buttonDisableBack;
        private Color _buttonDisableText;
        private Color _buttonDisableBord;
        private Color _buttonFocusBorder;
        /// <summary>
        /// Set by the mouse enter/leave and down/up handlers and read by OnPaint, where pressed
        /// takes precedence over hover.
        /// </summary>
        private bool _isHovering;
        private bool _isMouseDown;

        #region Public Properties Section
        /// <summary>
        /// Hides the base BackColor: a non-transparent value becomes the rest fill colour in
        /// _buttonColor, while the underlying control colour is always forced to Transparent, so
        /// the getter returns Transparent after any set.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), BrowsableAttribute(false)]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                if (value != Color.Transparent)
                {
                    _buttonColor = value;
                }
                base.BackColor = Color.Transparent;
            }
        }
        /// <summary>
        /// Hidden from the designer and the code editor; ButtonType rewrites these settings
        /// whenever it is set.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never), BrowsableAttribute(false)]
        public new FlatButtonAppearance FlatAppearance => base.FlatAppearance;

        [EditorBrowsableAttribute(EditorBrowsableState.Never), BrowsableAttribute(false)]
        public new FlatStyle FlatStyle { get => base.FlatStyle; set => base.FlatStyle = value; }

        public enum BtnType
        {
            Primary,
            Secondary,
            Tertiary,
            Icon
        }

        /// <summary>
        /// Setting the type resets the flat look (transparent backgrounds, no base border, Flat
        /// style) and then loads the whole palette and ForeColor, overwriting colours set earlier
        /// through BackColor or ForeColor.
        /// </summary>
        public BtnType ButtonType
        {
            get
            {
                return _btnType;
            }
            set
            {
                _btnType = value;
                BackColor = Color.Transparent;
                FlatAppearance.MouseOverBackColor = Color.Transparent;
                FlatAppearance.MouseDownBackColor = Color.Transparent;
                FlatAppearance.BorderSize = 0;
                FlatStyle = FlatStyle.Flat;
                switch (_btnType)
                {
                    case BtnType.Primary:
                        _buttonColor = ZalvotorColors.color_background_button_primary_rest;
                        _onEnterButtonColor = ZalvotorColors.color_background_button_primary_pressed;
                        _onHoverButtonColor = ZalvotorColors.color_background_button_primary_hover;
                        _buttonBorderColor = ZalvotorColors.color_border_button_primary_rest;
                        _buttonDisableBack = ZalvotorColors.color_background_button_primary_disabled;
                        _buttonDisableText = ZalvotorColors.color_text_button_secondary_disabled;
                        _buttonDisableBord = ZalvotorColors.color_border_button_primary_disabled;
                        _buttonFocusBorder = ZalvotorColors.color_border_button_primary_focus;
                        ForeColor = ZalvotorColors.color_text_button_primary_rest;
                        break;
                    case BtnType.Secondary:
                        _buttonColor = ZalvotorColors.color_background_button_secondary_rest;
                        _onEnterButtonColor = ZalvotorColors.color_background_button_secondary_pressed;
                        _onHoverButtonColor = ZalvotorColors.color_background_button_secondary_hover;
                        _buttonBorderColor = ZalvotorColors.color_border_button_secondary_rest;
                        _buttonDisableBack = ZalvotorColors.color_background_button_secondary_disabled;
                        _buttonDisableText = ZalvotorColors.color_text_button_secondary_disabled;
                        _buttonDisableBord = ZalvotorColors.color_border_button_secondary_disabled;
                        _buttonFocusBorder = ZalvotorColors.color_border_button_secondary_focus;
                        ForeColor = ZalvotorColors.color_text_button_secondary_rest;
                        break;
                    case BtnType.Tertiary:
                        _buttonColor = ZalvotorColors.color_background_button_tertiary_rest;
                        _onEnterButtonColor = ZalvotorColors.color_background_button_tertiary_pressed;
                        _onHoverButtonColor = ZalvotorColors.color_background_button_tertiary_hover;
                        _buttonBorderColor = ZalvotorColors.color_border_button_tertiary_rest;
                        _buttonDisableBack = ZalvotorColors.color_background_button_tertiary_disabled;
                        _buttonDisableText = ZalvotorColors.color_text_button_secondary_disabled;
                        _buttonDisableBord = ZalvotorColors.color_border_button_tertiary_disabled;
                        _buttonFocusBorder = ZalvotorColors.color_border_button_tertiary_focus;
                        ForeColor = ZalvotorColors.color_text_button_tertiary_rest;
                        break;
                    case BtnType.Icon:
                        _buttonColor = ZalvotorColors.color_background_button_icon_rest;
                        _onEnterButtonColor = ZalvotorColors.color_background_button_icon_pressed;
                        _onHoverButtonColor = ZalvotorColors.color_background_button_icon_hover;
                        // In the designer an icon button gets a black border instead of its
                        // palette border.
                        if (DesignMode == true)
                        {
                            _buttonBorderColor = Color.Black;
                        }
                        else
                        {
                            _buttonBorderColor = ZalvotorColors.color_border_button_icon_rest;
                        }
                        _buttonDisableBack = ZalvotorColors.color_background_button_icon_disabled;
                        _buttonDisableText = ZalvotorColors.color_text_button_secondary_disabled;
                        _buttonDisableBord = ZalvotorColors.color_border_button_icon_disabled;
                        _buttonFocusBorder = ZalvotorColors.color_border_button_icon_focus;
                        ForeColor = ZalvotorColors.color_text_button_icon_rest;
                        break;
                }
            }
        }

        public enum BtnSize
        {
            Small,
            Default,
            Custom
        }

        /// <summary>
        /// The setter only stores the value; the new size takes effect the next time the font, size
        /// or text changes and EnforceButtonSize runs.
        /// </summary>
        public BtnSize ButtonSize
        {
            get
            {
                return _btnSize;
            }
            set
            {
                _btnSize = value;
            }
        }

        private string _imageName = "";

        /// <summary>
        /// Backing field for ButtonType; buttons start as Secondary, and the constructor applies
        /// that palette.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("Secondary")]
        [Description("Set Bradavan Design Button Type.  Overrides all color settings")]
        [ListBindable(true)]
        [Editor(typeof(ComboBox), typeof(UITypeEditor))]
        private BtnType _btnType = BtnType.Secondary;

        [Browsable(true)]
        [DefaultValue("Standard")]
        [Description("Set Bradavan Design Button Size.")]
        [ListBindable(true)]
        [Editor(typeof(ComboBox), typeof(UITypeEditor))]
        private BtnSize _btnSize = BtnSize.Default;

        /// <summary>
        /// Returned by the ShowFocusCues override at the end of the class, which decides whether a
        /// focused button draws the focus border.
        /// </summary>
        public bool DisplayFocusCues { get; set; } = true;
        #endregion ////////////// Public Properties End ///////////////

        public SyButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            // Going through the ButtonType setter loads the Secondary palette, so a new button has
            // colours before its first paint.
            ButtonType = BtnType.Secondary;              // Set default type of button

            FlatAppearance.MouseDownBackColor = FlatAppearance.MouseOverBackColor = this.BackColor = Color.Transparent;
        }
        

        /// <summary>
        /// Left empty, so the base class's handling of becoming or ceasing to be the form's default
        /// button does not run.
        /// </summary>
        public override void NotifyDefault(bool value)
        {
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            EnforceButtonSize();
        }

        /// <summary>
        /// The fill is chosen in rising priority: the rest colour (or the nearest non-transparent
        /// ancestor colour when the rest colour is Transparent), hover, pressed, then disabled.
        /// Hover and pressed apply only when the control paints itself (UserPaint). The custom
        /// drawing covers what base.OnPaint drew.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Brush colorButton = new SolidBrush(_buttonColor);
            if (_buttonColor == Color.Transparent)
            {
                 colorButton = new SolidBrush(FindParentBackColor(this));
            }
            // The focus border is used only when the button has focus and ShowFocusCues, that is
            // DisplayFocusCues, is true.
            Pen borderColor = (Focused == true && ShowFocusCues == true) ? new Pen(_buttonFocusBorder) : new Pen(_buttonBorderColor);

            if (GetStyle(ControlStyles.UserPaint))
            {
                if (_isHovering)
                {
                    colorButton = new SolidBrush(_onHoverButtonColor);
                }
                if (_isMouseDown)
                {
                    colorButton = new SolidBrush(_onEnterButtonColor);
                }
            }
            if (!Enabled)
            {
                // A transparent disabled fill takes the direct parent's BackColor, while the rest
                // fill walks the whole ancestor chain.
                colorButton = new SolidBrush((_buttonDisableBack == Color.Transparent)? Parent.BackColor : _buttonDisableBack);
                borderColor = new Pen(_buttonDisableBord);
            }
            // Fills the whole control area with corner arcs drawn in 4-pixel boxes.
            g.FillRoundedRectangle(borderColor, colorButton, 0, 0, this.Width, this.Height, 4);
            colorButton.Dispose();

            // Draw text
            var tff = Convert2TFF(TextAlign) | TextFormatFlags.WordBreak;
            // NoPrefix draws '&' literally; HidePrefix keeps the mnemonic working but hides its
            // underline when keyboard cues are off.
            if (UseMnemonic == false)
            {
                tff |= TextFormatFlags.NoPrefix;
            }
            else if (ShowKeyboardCues == false)
            {
                tff |= TextFormatFlags.HidePrefix;
            }
            tff |= TextFormatFlags.LeftAndRightPadding;

            Rectangle bounds = this.ClientRectangle;
            int x = 1;
            int y = 1;
            if (Image != null)
            {
                // Icon buttons centre the image horizontally; other types place it at the left
                // padding. Vertically it is centred plus one pixel: a 23-pixel button with a
                // 16-pixel image gives y = 7/2 + 1 = 4.
                x = (ButtonType == BtnType.Icon) ? ((this.Width - this.Image.Width) / 2 + 1) : Padding.Left;
                y = ((this.Height - Image.Height) /2) + 1;
                // Disabled buttons draw a copy of the image at 25% opacity.
                g.DrawImage(Enabled ? Image : SetImageOpacity(Image, 25f), x, y, Image.Width, Image.Height);
                // Calculate location of text next to icon
                Size size = TextRenderer.MeasureText(Text, Font);
                // With an image the text is drawn at a point after the image, with a 4-pixel gap
                // on buttons wider than 75 and 6 otherwise, so TextAlign and the tff flags have no
                // effect on this path.
                x = x + Image.Width + ((Width > 75) ? 4 : 6 );
                y = (Height - size.Height) / 2;
                TextRenderer.DrawText(g, Text, Font, new System.Drawing.Point(x, y), Enabled == true ? ForeColor : _buttonDisableText);
            }
            else
            {
                // Without an image the text fills the client area, placed by TextAlign through tff
                // and wrapped at word breaks.
                TextRenderer.DrawText(g, Text, Font, bounds, Enabled == true ? ForeColor : _buttonDisableText, tff);
            }
        }

        /// <summary>
        /// Walks up the parent chain to the first non-transparent BackColor and returns White once
        /// it runs out of parents; the recursive result is never Transparent, so the loop body runs
        /// at most once.
        /// </summary>
        private Color FindParentBackColor(Control control)
        {
            if (control == null)
                return Color.White;

            Color c = control.BackColor;
            while (c == Color.Transparent)
            {
                c = FindParentBackColor(control.Parent);
            }
            return c;
        }

        /// <summary>
        /// Maps each of the nine ContentAlignment values to one vertical and one horizontal
        /// TextFormatFlags value; any other value gives Default.
        /// </summary>
        private TextFormatFlags Convert2TFF(ContentAlignment contentAlignment)
        {
            switch (contentAlignment)
            {
                case ContentAlignment.BottomCenter:
                    return TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.BottomLeft:
                    return TextFormatFlags.Bottom | TextFormatFlags.Left;
                case ContentAlignment.BottomRight:
                    return TextFormatFlags.Bottom | TextFormatFlags.Right;
                case ContentAlignment.MiddleCenter:
                    return TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.MiddleLeft:
                    return TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
                case ContentAlignment.MiddleRight:
                    return TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                case ContentAlignment.TopCenter:
                    return TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopLeft:
                    return TextFormatFlags.Top | TextFormatFlags.Left;
                case ContentAlignment.TopRight:
                    return TextFormatFlags.Top | TextFormatFlags.Right;
            }
            return TextFormatFlags.Default;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Forces the base colours back to Transparent so that only OnPaint's own fill shows,
            // then repaints with the hover colour.
            BackColor = FlatAppearance.MouseOverBackColor = Color.Transparent;
            _isHovering = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            BackColor = FlatAppearance.MouseOverBackColor = Color.Transparent;
            _isHovering = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the flag changes here; the next repaint picks the pressed colour.
            _isMouseDown = true;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _isMouseDown = false;
            base.OnMouseUp(mevent);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            EnforceButtonSize();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Assigning a trimmed text that differs raises TextChanged again, so this method
            // re-enters with the trimmed text and EnforceButtonSize can run twice.
            Text = Text.Trim();
            base.OnTextChanged(e);
            EnforceButtonSize();
        }

        /// <summary>
        /// Used to update button so that it follows rules based on the button's text, font, size and spacing set
        /// </summary>
        private void EnforceButtonSize()
        {
            // Icon buttons keep whatever size they are given.
            if (ButtonType == BtnType.Icon) return;

            // The width is the measured text plus 16 pixels, matching the 8-pixel left and right
            // padding set next, or 75 for empty text.
            int width = Text != "" ? TextRenderer.MeasureText(Text, Font).Width + 16 : 75;
            // Default button width = 75. But expands if text + padding is wider than default.
            Padding = new Padding(8, Padding.Top, 8, Padding.Bottom);

            // An image adds its own width plus 2 pixels when the width already exceeds 75, or plus
            // 4 otherwise, and the padding becomes 6 left, 8 right and none top or bottom.
            // Example: text measuring 50 gives 66; with a 16-pixel image, 66 ≤ 75 so the width
            // becomes 86; without an image, 66 is raised to the 75 minimum.
            if (Image != null)
            {
                if (width > 75)
                {
                    width += Image.Width + 2;
                }
                else
                {
                    width += Image.Width + 4;
                }
                Padding = new Padding(6, 0, 8, 0);
            }

            if (width < 75) width = 75;     // Default button width

            switch (ButtonSize)
            {
                case BtnSize.Small:
                    Padding = new Padding(0);
                    // Small buttons are square: 26 pixels for a Segoe UI font and 21 for any
                    // other; Custom leaves Size untouched.
                    Size = Font.Name == "Segoe UI" ? new Size(26, 26) : new Size(21, 21);
                    break;
                case BtnSize.Default:
                    // Setting Size raises OnSizeChanged, which calls this method again; the width
                    // check turns that second call into a no-op. A Default button whose width
                    // already matches keeps its current height.
                    if (width != Size.Width)
                    {
                        Size = new Size(width, 23);
                    }
                    break;
            }
        }

        #region Image Drawing Section ///////////////////

        /// <summary>
        /// Defaults passed to the bitmap lookup in SetImage; a height of 0 is passed through as it
        /// is.
        /// </summary>
        private int _imageWidth = 16;
        private int _imageHeight;
        private int _imageCropSize = 1;


        /// <summary>
        /// Each of the four image setters reloads the bitmap, so setting several of them loads it
        /// several times.
        /// </summary>
        public string ImageName
        {
            get
            {
                return _imageName;
            }
            set
            {
                _imageName = value;
                SetImage();
            }
        }

        public int ImageWidth
        {
            get
            {
                return _imageWidth;
            }
            set
            {
                _imageWidth = value;
                SetImage();
            }
        }

        public int ImageHeight
        {
            get
            {
                return _imageHeight;
            }
            set
            {
                _imageHeight = value;
                SetImage();
            }
        }

        public int ImageCropSize
        {
            get
            {
                return _imageCropSize;
            }
            set
            {
                _imageCropSize = value;
                SetImage();
            }
        }

        private void SetImage()
        {
            // Nothing is loaded in the designer, and an empty name leaves the current Image in
            // place; a name that yields no bitmap clears Image.
            if (DesignMode == true) return;

            if (string.IsNullOrEmpty(_imageName) == true)
            {
                return;
            }

            Bitmap bi = Images.BradaVanImages.GetBitmap(_imageName, ImageWidth, ImageHeight, _imageCropSize);
            if(bi == null)
            {
                Image = null;
                return;
            }
            
            Image = bi;
        }
        #endregion

        #region Image methods
        /// <summary>
        /// opacity is a percentage: Matrix33 scales the alpha channel, so 25 gives an alpha factor
        /// of 0.25. Returns a new bitmap of the same size, or the original image if drawing throws.
        /// SyComboBox also uses it for its arrow.
        /// </summary>
        public static Image SetImageOpacity(Image image, float opacity)
        {
            try
            {
                Bitmap b = new Bitmap(image.Width, image.Height);
                using (Graphics g = Graphics.FromImage(b))
                {
                    System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
                    colorMatrix.Matrix33 = opacity / 100.0f;
                    System.Drawing.Imaging.ImageAttributes imgAttribs = new System.Drawing.Imaging.ImageAttributes();
                    imgAttribs.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                    g.DrawImage(image, new Rectangle(0, 0, b.Width, b.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttribs);
                }                
                return b;
            }
            catch (Exception) { return image; }
        }
        #endregion

        /// <summary>
        /// Links the base focus-cue check to DisplayFocusCues, which OnPaint consults when choosing
        /// the border.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return DisplayFocusCues;
            }
        }
    }

    public static class GraphicsExtensions
    {
        [System.Diagnostics.DebuggerStepThrough()]
        public static void FillRoundedRectangle(this Graphics g, Pen pen, Brush brush, int x, int y, int width, int height, int radius)
        {
            // Each corner arc sits in a radius-by-radius box, added clockwise from the top left;
            // the right and bottom boxes are placed from width-1 and height-1 so the outline stays
            // inside the area. Example: x 0, width 75 and radius 4 put the right arcs' box at X
            // 70.
            Rectangle r = new Rectangle(x, y, radius, radius);
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(r, 180, 90);                 // ^> 
            r.X = x + (width-1) - radius;
            gp.AddArc(r, 270, 90);                 // ^>v
            r.Y = y + (height-1) - radius;
            gp.AddArc(r, 0, 90);                   // ^>v<
            r.X = x;
            gp.AddArc(r, 90, 90);                  // ^>v< ^
            gp.CloseFigure();
            g.FillPath(brush, gp);
            if (pen != null)
            {
                // A transparent pen is replaced by one made from the fill brush, so the outline
                // matches the fill.
                if (pen.Color == Color.Transparent)
                {
                    pen = new Pen(brush);
                }
                g.DrawPath(pen, gp);
            }
        }
    }
}
