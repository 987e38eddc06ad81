using System.Drawing;


using System.Drawing.Drawing2D;


using System.Windows.Forms;


namespace BradaVan.Common.Visual
{
    /// <summary>
    /// A TabPage that supports setting its TabColor in markup.
    /// </summary>
    /// <remarks>This is used in conjunction with SyTabControl. The TabColor set here
    /// is pass up to the parent SyTabControl when it is set.</remarks>
    public class SyTabPage : TabPage
    {

        #region Private Fields

        string _fullTabText;
        bool _isMouseOver = false;
        Color _tabColor = Color.Transparent;

        private string _imageName = "";



        #endregion //Private Fields

        #region Constructor

        public SyTabPage() : base()
        {
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Gets or sets the tab page's tab header text color.
        /// </summary>
        public Color TabColor
        {
            get { return _tabColor; }
            set
            {
                _tabColor = value;

                // Update the TabControl Tab
                SyTabControl parentSyTabControl = this.Parent as SyTabControl;
                // A page not yet added to a SyTabControl only stores the color, so nothing is
                // passed up at that point.
                if (parentSyTabControl != null)
                {
                    parentSyTabControl.ChangeTabColor(this, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the tab page's tab header image name.
        /// </summary>
        public string ImageName
        {
            get { return _imageName; }
            set
            {
                _imageName = value;
            }
        }


        public override string Text
        {
            get { return base.Text; }
            set
            {
                // The untruncated value is kept so FullTabText can still return it after the
                // header text is shortened.
                _fullTabText = value;
                // Titles over 36 characters become 33 characters plus "...", 36 in all, unless the
                // mouse is over the tab; for example, a 40-character title shows its first 33
                // characters and the ellipsis.
                if (value?.Length > 36 && !_isMouseOver)
                    base.Text = value.Substring(0, 33) + "...";
                else
                    base.Text = value;
            }
        }

        public string FullTabText
        {
            get { return _fullTabText; }
        }

        /// <summary>
        /// Setting this does not redo the truncation; Text must be assigned again for the new state
        /// to take effect.
        /// </summary>
        public bool isMouseOver
        {
            get => _isMouseOver;
            set => _isMouseOver = value;
        }

        #endregion //Public Properties
    }
}
