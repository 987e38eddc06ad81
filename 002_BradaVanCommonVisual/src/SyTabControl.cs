/*
 * Paints the tab headers itself. Each tab gets a background from its page's TabColor, centered
 * text with an optional 12-pixel icon, a highlight bar under the selected tab and a thinner bar
 * under the hovered one, plus optional border lines and an underline across the strip. The mouse
 * handlers track hoveredTab and repaint. Meanwhile hovering and currentTab record the selection at
 * entry, so a selection made by preview-mode hovering can be undone when the pointer leaves. The
 * mouse wheel steps the selection while over the strip, and WndProc alters the rectangle passed
 * through one native message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BradaVan.Common.Visual.Images;


namespace BradaVan.Common.Visual
{
	/// <summary>
	/// Provides an BradaVan default customization of Control
	/// This custom control forces the owner drawn mode
	/// </summary>
	public class SyTabControl : System.Windows.Forms.TabControl
	{
		/// <summary>
		/// Holds the last icon DrawTab loaded; it is replaced for each tab that has an image name.
		/// </summary>
		private Image _image;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SyTabControl()
		{
            _showTabsUnderline = true;
            hoveredTab = -1;
            currentTab = -1;

			// UserPaint hands all drawing to OnPaint below. Transparent back color support is
			// required for the fixed Transparent value that BackColor returns.
			SetStyle( ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true );
            // Double buffering smooths the repaints that follow each hover change, and
            // ResizeRedraw repaints the whole control when it is resized.
            this.DoubleBuffered = ResizeRedraw = true;
            TabsUnderlineThinkness = 3;
            ShowTabPreview = false;
        }

        public AnchorStyles ShowBorder
        {
            get { return _showBorder; }
            set { _showBorder = value; }
        }
        public bool ShowTabPreview
        {
            get { return _showTabPreview; }
            // Enabling preview also turns on the native tooltips, and OnMouseMove then selects
            // whichever tab is hovered.
            set { _showTabPreview= value; this.ShowToolTips = _showTabPreview; }
        }
        public bool ShowTabsUnderline
        {
            get { return _showTabsUnderline; }
            set { _showTabsUnderline = value; }
        }
        public int TabsUnderlineThinkness
        {
            get { return _tabsUnderlineThickness; }
            set { _tabsUnderlineThickness= value; }
        }
		public override Color BackColor
		{
			get { return Color.Transparent; }
			// Assigned values are ignored.
			set { base.BackColor = Color.Transparent; }
		}

        /// <summary>
        /// A value for not allowing user to switch tabs. Used mainly for scripting.
        /// </summary>
        public bool DisableTabSwitching { get; set; }

        protected virtual void DrawTabRectangle(Graphics g, int index, Rectangle r)
		{
			// Modify the selected tab rectangle to address pixel offsets.
			if (index == 0)
				r = new Rectangle(r.Left, r.Top, r.Width, r.Height);

            // Unselected tabs are drawn 2 pixels lower and shorter, so the selected tab stands
            // taller.
            if (index != this.SelectedIndex)
                r = new Rectangle(r.Left, r.Top + 2, r.Width, r.Height - 2);

            // Pages that are not SyTabPage get a transparent fill.
            Color cl = Color.Transparent;
			SyTabPage sp = this.TabPages[index] as SyTabPage;
			if (sp != null)
                cl = sp.TabColor;
                        
            using (SolidBrush b = new SolidBrush(cl))
            {
                g.FillRectangle(b, r);
            }
        }

        /// <summary>
        /// Method to Highlight Script Tabs
        /// </summary>
        public void ChangeTabColor(TabPage tp, Color tabColor)
        {
            this.SuspendLayout();

			// Draws at once on the parent's surface rather than waiting for OnPaint: it fills the
			// tab rectangle, then redraws the icon and text over it. The color is not stored, so
			// the next OnPaint paints the page's TabColor again. tp must belong to this control
			// for GetTabRect to accept its index.
			Graphics g = tp.Parent.CreateGraphics();

			int index = this.TabPages.IndexOf(tp);

			Rectangle r = this.GetTabRect(index);
            using (SolidBrush br = new SolidBrush(tabColor))
            {
                g.FillRectangle(br, r);
            }

			DrawTab(g, index, r);
            this.ResumeLayout();
        }
        /// <summary>
        /// Text color is chosen in this order: hover black beats the selected color, which beats
        /// default gray. Selected text is also bold, so a tab both selected and hovered shows bold
        /// black text.
        /// </summary>
        protected virtual void DrawTab(Graphics g, int index, Rectangle rect)
		{
            // Default values
            Color fc = ZalvotorColors.Gray70;
            Font fo = this.Font;
            if (index == this.SelectedIndex)
            {
                fc = ZalvotorColors.Primary50;
                fo = new Font(this.Font, FontStyle.Bold);
            }                
            if (index == hoveredTab)
                fc = Color.Black;

            // Shrinks the rectangle by one pixel on each side so the icon and text stay inside the
            // tab edges.
            rect.Inflate(-1, -1);

            SyTabPage st = this.TabPages[index] as SyTabPage;
            // The icon goes at the top-left corner, while the text is still centered over the
            // whole rectangle and can overlap it.
            if (st != null && st.ImageName != "")
            {
                _image = BradaVanImages.GetBitmap(st.ImageName, 12, 12, 0);
                g.DrawImage(_image, rect.X, rect.Y);
            }

            TextRenderer.DrawText(g, this.TabPages[index].Text, fo, rect, fc,
              TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// With no tabs nothing is painted, not even the border.
			if (this.TabCount <= 0)
				return;

            // Border
            Rectangle r = this.ClientRectangle;
            // The bottom of the first tab is the y position of the strip underline.
            int th = this.GetTabRect(0).Bottom;
            if (_showBorder.HasFlag(AnchorStyles.Top))
                e.Graphics.DrawLine(Pens.Black, new Point(r.Left, r.Top), new Point(r.Right, r.Top));
            if (_showBorder.HasFlag(AnchorStyles.Bottom))
                e.Graphics.DrawLine(Pens.Black, new Point(r.Left, r.Bottom - 1), new Point(r.Right, r.Bottom - 1));
            if (_showBorder.HasFlag(AnchorStyles.Left))
                e.Graphics.DrawLine(Pens.Black, new Point(r.Left, r.Top), new Point(r.Left, r.Bottom));
            if (_showBorder.HasFlag(AnchorStyles.Right))
                e.Graphics.DrawLine(Pens.Black, new Point(r.Right - 1, r.Top), new Point(r.Right - 1, r.Bottom));

            // The underline is one pixel high at th - 1 and starts 2 pixels left of the first tab.
            if (_showTabsUnderline)
                e.Graphics.FillRectangle(new SolidBrush(ZalvotorColors.Gray40), this.GetTabRect(0).Left -2, th -1,
                        r.Width + 2, 1);

			for (int index = 0; index < this.TabCount; index++)
			{
				r = GetTabRect(index);
				// Control tab background color
                DrawTabRectangle(e.Graphics, index, r);
                // Text
                DrawTab(e.Graphics, index, r);

                // Highlight the selected tab
                if (SelectedIndex == index)
                {
                    // The selected bar is TabsUnderlineThinkness high, inset 2 pixels on each side
                    // and aligned to the tab bottom; a hovered tab gets a fixed 2-pixel bar.
                    // Example: thickness 3 on a tab from x 10 to 90 with bottom 24 gives a bar
                    // over x 12..88, y 21..23.
                    e.Graphics.FillRectangle(new SolidBrush(ZalvotorColors.Primary50), r.Left + 2, r.Bottom - TabsUnderlineThinkness,
                        r.Width-4, TabsUnderlineThinkness);
                }
                else if (hoveredTab == index)
                {
                    e.Graphics.FillRectangle(new SolidBrush(ZalvotorColors.Primary50), r.Left + 2, r.Bottom - 2,
                        r.Width - 4, 2);
                }
            }
		}
		#region Internal Structures
        /// <summary>
        /// Current selected tab index
        /// </summary>
        public int CurrentlySelectedTabIndex
        {
            get { return currentTab; }
            set { currentTab = value; }
        }
        /// <summary>
        /// Four ints in sequential layout, read from and written back to native memory in WndProc.
        /// </summary>
        internal struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        #endregion
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Stops at the first tab under the pointer. Moving over empty strip space leaves
            // hoveredTab unchanged.
            for (int i = 0; i < this.TabCount; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                {
                    if (i != hoveredTab)
                    {
                        // On entering a different tab, marks its page as hovered, shows
                        // FullTabText and invalidates so the highlight bar moves.
                        hoveredTab = i;
                        this.SuspendLayout();

                            // Making Tab hover status  true                       
                            if (this.TabPages[i] is SyTabPage)
                            {
                                ((SyTabPage)this.TabPages[i]).isMouseOver= true;
                                this.TabPages[i].Text = ((SyTabPage)this.TabPages[i]).FullTabText;
                            }

                            this.Invalidate();
                            this.ResumeLayout();
                    }

                    // In preview mode hovering selects the tab. OnSelecting then leaves currentTab
                    // alone, so OnMouseLeave can return to it.
                    if (SelectedIndex != i)
                    {
                        if (ShowTabPreview)
                        {
                            this.SelectTab(i);
                        }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Replaces any open preview with a new bordered window, sized to the image and centered on
        /// screen. A picture box fills the window, and clicking it disposes the window.
        /// </summary>
        private void showPreviewWindow(Image tabHovered)
        {
            // Window cleanup
                if (_formHover != null)
                {
                    _formHover.Dispose();
                    _formHover = null;
                }

                _formHover = new Form();
                _formHover.StartPosition = FormStartPosition.CenterScreen;
                _formHover.Size = tabHovered.Size;
                _formHover.FormBorderStyle = FormBorderStyle.FixedDialog;
                _formHover.ShowInTaskbar = true;

            // Image in form
                var pb = new PictureBox();
                pb.Dock = DockStyle.Fill;
                pb.Image = tabHovered;
                pb.Click += Pb_Click;
                _formHover.Controls.Add(pb);

                // Makes it window instead of popup
                    _formHover.Parent = null;
                _formHover.Show();
        }

        private void Pb_Click(System.Object sender, System.EventArgs e)
        {
            // Closing form when mouse down on the image in the form
            if (_formHover != null)
            {
                _formHover.Dispose();
                _formHover = null;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        private AnchorStyles _showBorder;
        private bool _showTabPreview;
        private bool _showTabsUnderline;
        private int _tabsUnderlineThickness;
        /// <summary>
        /// -1 means no tab is hovered.
        /// </summary>
        private int hoveredTab;
        /// <summary>
        /// True from OnMouseEnter until OnMouseLeave.
        /// </summary>
        private bool hovering;
        /// <summary>
        /// The selection to restore after preview hovering; -1 until the pointer first enters.
        /// </summary>
        private int currentTab;

        private Form _formHover;
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving closes any preview window, then resets the hovered page's state and text and
            // selects currentTab again.
            if (_formHover != null)
            {
                _formHover.Dispose();
                _formHover = null;
            }


            // Making Tab hover status as false
            if (hovering)
            {
                    hovering = false;
                    // hoveredTab may be -1 here. The empty catch swallows any exception from the
                    // lookup or the selection, so leaving always finishes.
                    try
                    {
                        if (this.TabPages[hoveredTab] is SyTabPage)
                        {
                            ((SyTabPage)this.TabPages[hoveredTab]).isMouseOver = false;
                            this.TabPages[hoveredTab].Text = ((SyTabPage)this.TabPages[hoveredTab]).FullTabText;
                        }
                        SelectTab(currentTab);
                    }
                    catch
                    {

                    }
            }
            // Cleared before the synchronous Refresh so the hover bar is gone from that repaint.
            hoveredTab = -1;
            base.OnMouseLeave(e);
            this.Refresh();
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Passing true also invalidates the child tab pages.
            this.Invalidate(true);
            base.OnMouseClick(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            hovering = true;
            // Records the selection before any preview hovering changes it.
            currentTab = SelectedIndex;
            base.OnMouseEnter(e);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            bool selected = false;

            base.OnMouseWheel(e);

            // The wheel only changes tabs while the pointer is over a tab header. Scrolling up
            // selects the previous tab and scrolling down the next, clamped at both ends; with 5
            // tabs and tab 4 selected, scrolling down keeps tab 4.
            for (int i = 0; i < this.TabCount; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                {
                    selected = true;
                    break;
                }
            }
            if (!selected) { return; }
            if (e.Delta > 0)
                SelectTab(Math.Max(this.SelectedIndex - 1, 0));
            else
                SelectTab(Math.Min(this.SelectedIndex + 1, this.TabCount - 1));
            this.Refresh();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            // During preview hovering currentTab keeps the selection recorded on entry; every
            // other selection change records SelectedIndex here.
            if (!(ShowTabPreview && hovering))
                currentTab = SelectedIndex;
            base.OnSelecting(e);
        }


        protected override void WndProc(ref Message m)
        {
            //Extends Tab Width Slightly
            if (m.Msg == 0x1328)
            {
                // Reads the rectangle from lParam, widens it 4 pixels on the left and right and 4
                // at the bottom, leaves the top unchanged, and writes it back before the base
                // handler sees the message.
                RECT rc = (RECT)m.GetLParam(typeof(RECT));
                rc.Left -= 4;
                rc.Right += 4;
                rc.Top -= 0;
                rc.Bottom += 4;
                Marshal.StructureToPtr(rc, m.LParam, true);
            }
            base.WndProc(ref m);
        }
    }
}
