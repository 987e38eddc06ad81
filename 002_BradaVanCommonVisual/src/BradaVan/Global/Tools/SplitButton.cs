/*
 * Implements a button with a split drop-down section. The right edge (the left edge when
 * right-to-left) holds an arrow; pressing it, or the Down key, opens a context menu of named
 * functions, and the clicked item's text becomes the button text. AddFunction adds a menu item and
 * wires its click handler. The drop-down rectangle is computed in OnPaint and then reused by mouse
 * hit tests and the menu-closing logic, so those depend on a paint having happened. A
 * PushButtonState field drives the look, mouse, keyboard and focus overrides update it, and
 * setting ShowSplit to false hands focus, mouse-press and paint handling back to the base button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using BradaVan.Common.Visual;

namespace BradaVan.Global.Tools
{
    public class SplitButton : SyButton
    {
        #region Public members
        public SplitButton(): base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.ContextMenuStrip = new ContextMenuStrip();
            // The custom renderer only changes how the drop-down's border is drawn.
            this.ContextMenuStrip.Renderer = new SplitButtonRenderer();
            // Every item click, whichever function it runs, also copies the item's text onto the
            // button.
            this.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.ContextMenuStrip_ItemClicked);
            ContextMenuStrip.DropShadowEnabled = false;
            ButtonSize = BtnSize.Custom;
            // Holds the function names in parallel with the menu items, so that AddFunction can
            // reject duplicate names.
            _functionList = new System.Collections.ArrayList();
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ShowSplit
        {
            // Changing the value repaints the button and re-runs the parent's layout, because
            // GetPreferredSize adds width only while the split is shown.
            set
            {
                if (value != _showSplit)
                {
                    _showSplit = value;
                    Invalidate();
                    if (Parent != null)
                    {
                        Parent.PerformLayout();
                    }
                }
            }
        }

        public void AddFunction(string name, System.EventHandler handler)
        {
            // A name that is already present is ignored, and the new handler is not attached to
            // anything.
            if (_functionList.Contains(name))
            {
                return;
            }
            this.ContextMenuStrip.Items.Add(name);
            _functionList.Add(name);
            // The item just added is the last one, so its index is Count - 1; its Click runs the
            // caller's handler.
            int index = this.ContextMenuStrip.Items.Count-1;
            this.ContextMenuStrip.Items[index].Click += handler;

            //Setup name shown
            if (index == 0)
            {
                // Only the first function added sets the button text; later additions leave it
                // unchanged.
                Text = name;
            }
        }

        /// <summary>
        /// Removes every menu item together with its handler and blanks the text; calling
        /// SetInitialChoice afterwards would then disable the button.
        /// </summary>
        public void ClearFunctions()
        {
            _functionList.Clear();
            this.ContextMenuStrip.Items.Clear();
            this.Text = "";
        }

        public void SetInitialChoice(string choice)
        {
            bool foundItem = false;
            // A choice that matches no item falls back to the first item's text. For example, with
            // items "Open" and "Save", "Save" shows "Save", while "Print" shows "Open".
            if (choice != "")
            {
                for (int i = 0; i < this.ContextMenuStrip.Items.Count; ++i)
                {
                    if (this.ContextMenuStrip.Items[i].Text == choice)
                    {
                        this.Text = choice;
                        foundItem = true;
                        break;
                    }
                }
                if (foundItem == false && this.ContextMenuStrip.Items.Count > 0)
                {
                    this.Text = this.ContextMenuStrip.Items[0].Text;
                }
                Enabled = true;
            }
            else  //No choice given.  Just pick the first item
            {
                if (this.ContextMenuStrip.Items.Count > 0)
                {
                    this.Text = this.ContextMenuStrip.Items[0].Text;                    
                }
            }
            // Enabled ends up true only when some text is shown, so a button with no items and no
            // earlier text is disabled.
            if (Text == "")
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
            }
        }

        #endregion

        #region Private members

        /// <summary>
        /// On menu selection change the button text to the new selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Text = e.ClickedItem.Text;
        }

        #endregion

        #region Overrided members
        /// <summary>
        /// Width in pixels of the drop-down arrow area.
        /// </summary>
        private const int m_pushButtonWidth = 14;

        private System.Windows.Forms.VisualStyles.PushButtonState _state;
        private bool _skipNextOpen;
        private System.Drawing.Rectangle _dropDownRectangle;
        private bool _showSplit = true;
        private System.Collections.ArrayList _functionList;    //List of functions added via AddFunctions
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Twice the system 3D border width, used as the vertical inset of the arrow area and as
        /// extra width. If that border is 2 pixels wide, this is 4.
        /// </summary>
        private static int m_borderSize = SystemInformation.Border3DSize.Width * 2;

        //drawing state for the button when the the menu items can be shown
        PushButtonState State
        {
            get
            {
                return _state;
            }
            // Repaints only on an actual change, so repeated assignments from mouse and focus
            // events do not cause extra paints.
            set
            {
                if (!_state.Equals(value))
                {
                    _state = value;
                    Invalidate();
                }
            }
        }

        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            Size preferredSize = base.GetPreferredSize(proposedSize);
            // Adds room for the arrow only when the measured text plus the arrow area is wider
            // than the base size. With a 4-pixel border, the extra width is 14 + 4 * 2 = 22
            // pixels.
            if (_showSplit && !string.IsNullOrEmpty(Text))
            {
                int width = TextRenderer.MeasureText(Text, this.Font).Width + m_pushButtonWidth;
                if (width > preferredSize.Width)
                {
                    return preferredSize + new Size(m_pushButtonWidth + (m_borderSize * 2), 0);
                }
            }
            return preferredSize;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Claiming the Down key as input makes it reach OnKeyDown, where it opens the menu
            // instead of moving focus.
            if (keyData.Equals(Keys.Down))
            {
                if (_showSplit)
                {
                    return true;
                }
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (!_showSplit)
            {
                base.OnGotFocus(e);
                return;
            }
            // Pressed and Disabled take priority over the focus look, so focus only switches
            // between Default and Normal.
            if (!State.Equals(System.Windows.Forms.VisualStyles.PushButtonState.Pressed) && !State.Equals(System.Windows.Forms.VisualStyles.PushButtonState.Disabled))
            {
                State = System.Windows.Forms.VisualStyles.PushButtonState.Default;
            }
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            if (_showSplit)
            {
                if (kevent.KeyCode.Equals(Keys.Down))
                {
                    ShowContextMenuStrip();
                }
                else
                {
                    // A bare Space shows the button as pressed until OnKeyUp restores Normal.
                    if (kevent.KeyCode.Equals(Keys.Space) && kevent.Modifiers == Keys.None)
                    {
                        State = System.Windows.Forms.VisualStyles.PushButtonState.Pressed;
                    }
                }
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // The state is reset only when no mouse button is held, so a mouse press in progress
            // keeps its Pressed look.
            if (kevent.KeyCode.Equals(Keys.Space) && MouseButtons == MouseButtons.None)
            {
                State = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            }
            base.OnKeyUp(kevent);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (!_showSplit)
            {
                base.OnLostFocus(e);
                return;
            }
            if (!State.Equals(System.Windows.Forms.VisualStyles.PushButtonState.Pressed) && !State.Equals(System.Windows.Forms.VisualStyles.PushButtonState.Disabled))
            {
                State = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!_showSplit)
            {
                base.OnMouseDown(e);
                return;
            }
            // The hit test uses the rectangle stored by the last OnPaint; before any paint it is
            // empty, so every press counts as a press on the main part.
            if (_dropDownRectangle.Contains(e.Location))
            {
                ShowContextMenuStrip();
            }
            else
            {
                State = System.Windows.Forms.VisualStyles.PushButtonState.Pressed;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!State.Equals(System.Windows.Forms.VisualStyles.PushButtonState.Pressed) && !State.Equals(System.Windows.Forms.VisualStyles.PushButtonState.Disabled))
            {
                State = System.Windows.Forms.VisualStyles.PushButtonState.Hot;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Once the mouse leaves, a focused button falls back to Default and an unfocused one
            // to Normal.
            if (!State.Equals(System.Windows.Forms.VisualStyles.PushButtonState.Pressed) && !State.Equals(System.Windows.Forms.VisualStyles.PushButtonState.Disabled))
            {
                if (Focused)
                {
                    State = System.Windows.Forms.VisualStyles.PushButtonState.Default;
                }
                else
                {
                    State = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
                }
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (!_showSplit)
            {
                base.OnMouseUp(mevent);
                return;
            }
            // While the menu is open, releasing the mouse does nothing, so opening the menu never
            // also triggers a click.
            if (ContextMenuStrip == null || !ContextMenuStrip.Visible)
            {
                SetButtonDrawState();
                // Click is raised only if the cursor is still over the button and outside the
                // arrow area, so dragging off the button before releasing cancels the click.
                if (Bounds.Contains(Parent.PointToClient(Cursor.Position)) && !_dropDownRectangle.Contains(mevent.Location))
                {
                    OnClick(new EventArgs());
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (!_showSplit)
            {
                return;
            }
            Graphics g = pevent.Graphics;
            System.Drawing.Rectangle bounds = ClientRectangle;

            // split into primary and secondary button rectangles.
            _dropDownRectangle = new Rectangle(bounds.Right - m_pushButtonWidth - 1, m_borderSize, m_pushButtonWidth, bounds.Height - (m_borderSize * 2));
            // Worked example with a 100 x 30 client area and a 4-pixel border: the drop-down
            // rectangle is (85, 4, 14, 22) and the focus rectangle is (4, 4, 82, 22).
            int internalBorder = m_borderSize;
            Rectangle focusRect = new Rectangle(internalBorder, internalBorder, bounds.Width - _dropDownRectangle.Width - internalBorder, bounds.Height - (internalBorder * 2));

            // Divider lines appear only while the button is hot or pressed, or always when visual
            // styles are off.
            bool drawSplitLine = State == System.Windows.Forms.VisualStyles.PushButtonState.Hot || State == System.Windows.Forms.VisualStyles.PushButtonState.Pressed || !Application.RenderWithVisualStyles;
            if (RightToLeft == RightToLeft.Yes)
            {
                // In right-to-left mode the arrow moves to the left edge. With the numbers above,
                // the drop-down X becomes 1 and the focus rectangle starts at 15.
                _dropDownRectangle.X = bounds.Left + 1;
                focusRect.X = _dropDownRectangle.Right;
                // draw two lines at the edge of the dropdown button
                if (drawSplitLine)
                {
                    g.DrawLine(SystemPens.ButtonShadow, bounds.Left + m_pushButtonWidth, m_borderSize, bounds.Left + m_pushButtonWidth, bounds.Bottom - m_borderSize);
                    g.DrawLine(SystemPens.ButtonFace, bounds.Left + m_pushButtonWidth + 1, m_borderSize, bounds.Left + m_pushButtonWidth + 1, bounds.Bottom - m_borderSize);
                }
            }
            else
            {
                // draw two lines at the edge of the dropdown button
                if (drawSplitLine)
                {
                    g.DrawLine(SystemPens.ButtonShadow, bounds.Right - m_pushButtonWidth, m_borderSize, bounds.Right - m_pushButtonWidth, bounds.Bottom - m_borderSize);
                    g.DrawLine(SystemPens.ButtonFace, bounds.Right - m_pushButtonWidth - 1, m_borderSize, bounds.Right - m_pushButtonWidth - 1, bounds.Bottom - m_borderSize);
                }
            }

            PaintArrow(g, _dropDownRectangle);

            // These flags are built from UseMnemonic and ShowKeyboardCues, but no text is drawn
            // with them in this method.
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            // Should we do something special with mnemonics?
            if (!UseMnemonic)
            {
                flags |= TextFormatFlags.NoPrefix;
            }
            else if (!ShowKeyboardCues)
            {
                flags |= TextFormatFlags.HidePrefix;
            }
        }

        private void PaintArrow(Graphics g, Rectangle dropDownRect)
        {
            // Only the vertical middle is used; the arrow's X is a fixed 4-pixel offset from the
            // drop-down's left edge.
            Point middle = new Point(Convert.ToInt32(dropDownRect.Left + dropDownRect.Width / 2), Convert.ToInt32(dropDownRect.Top + dropDownRect.Height / 2));
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // A pressed button shows the up-pointing image and any other state the down-pointing
            // one; a disabled button passes 60 instead of 100 to SetImageOpacity.
            Bitmap img = BradaVan.Common.Visual.Images.BradaVanImages.GetBitmap(State == PushButtonState.Pressed ? "angle-up" : "angle-down", 8, 0);
            g.DrawImage(SetImageOpacity(img, Enabled ? 100 : 60), new Point(dropDownRect.Left + 4, middle.Y - 3));
        }

        private void ShowContextMenuStrip()
        {
            // The flag is set by ContextMenuStrip_Closing when a click on the arrow closed the
            // menu, so that same click closes the menu rather than reopening it.
            if (_skipNextOpen)
            {
                // we were called because we're closing the context menu strip
                // when clicking the dropdown button.
                _skipNextOpen = false;
                return;
            }
            State = System.Windows.Forms.VisualStyles.PushButtonState.Pressed;

            if (ContextMenuStrip != null)
            {
                // The Closing handler is attached on every open and removed again in
                // ContextMenuStrip_Closing, so it never piles up across repeated opens.
                ContextMenuStrip.Closing += new ToolStripDropDownClosingEventHandler(ContextMenuStrip_Closing);
                // The menu opens just below the button, aligned with its left edge.
                ContextMenuStrip.Show(this, new Point(0, Height), ToolStripDropDownDirection.BelowRight);
            }
        }

        private void ContextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            ContextMenuStrip contextMenu = sender as ContextMenuStrip;
            if (contextMenu != null)
            {
                contextMenu.Closing -= new ToolStripDropDownClosingEventHandler(ContextMenuStrip_Closing);
            }
            SetButtonDrawState();
            if (e.CloseReason == ToolStripDropDownCloseReason.AppClicked)
            {
                // Only a close caused by clicking elsewhere in the application can set the flag,
                // and only when that click landed inside the arrow area.
                _skipNextOpen = _dropDownRectangle.Contains(PointToClient(Cursor.Position));
            }
        }

        private void SetButtonDrawState()
        {
            // Bounds is in parent coordinates, so the cursor is converted to the parent's client
            // space before testing whether it is over the button.
            if (Bounds.Contains(Parent.PointToClient(Cursor.Position)))
            {
                State = System.Windows.Forms.VisualStyles.PushButtonState.Hot;
            }
            else if (Focused)
            {
                State = System.Windows.Forms.VisualStyles.PushButtonState.Default;
            }
            else
            {
                State = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
            }
        }
        #endregion

        #region VS generated
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
