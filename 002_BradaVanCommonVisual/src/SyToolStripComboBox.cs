using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// Adds a ComboBox to the toolbar and exposes control events.
    /// </summary>
    public class SyToolStripComboBox : ToolStripControlHost
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyToolStripComboBox"/> class.
        /// </summary>
        public SyToolStripComboBox() : base(new SyComboBox())
        {
        }

        /// <summary>
        /// Gets the owned <see cref="T:System.Windows.Forms.ComboBox"/>.
        /// </summary>
        /// <value>
        /// The owned <see cref="T:System.Windows.Forms.ComboBox"/>.</value>
        public SyComboBox SyComboBox => Control as SyComboBox;

        /// <summary>
        /// Gets or sets a value indicating the drop-down style of the
        /// owned <see cref="T:System.Windows.Forms.ComboBox"/>.
        /// </summary>
        /// <value>
        /// One of the <see cref="T:System.Windows.Forms.ComboBoxStyle"/> values.
        /// </value>
        public ComboBoxStyle DropDownStyle
        {
            // The hosted control is always the SyComboBox passed to the base constructor, so these
            // accessors forward straight to it and this item keeps no copy of the value.
            get { return SyComboBox.DropDownStyle; }
            // Changes apply to the hosted control at once, so a later read always reflects its
            // current state.
            set { SyComboBox.DropDownStyle = value; }
        }

        /// <summary>
        /// Gets or sets the flat style appearance of the
        /// owned <see cref="T:System.Windows.Forms.ComboBox"/>.
        /// </summary>
        public FlatStyle FlatStyle
        {
            // Forwards to the hosted control in the same way as DropDownStyle; this item stores
            // nothing of its own.
            get { return SyComboBox.FlatStyle; }
            set { SyComboBox.FlatStyle = value; }
        }

        /// <summary>
        /// Gets an collection of items to be shown in the
        /// owned <see cref="T:System.Windows.Forms.ComboBox"/>.
        /// </summary>
        public ComboBox.ObjectCollection Items => SyComboBox.Items;

        /// <summary>
        /// Gets or sets the index of the selected item in the
        /// owned <see cref="T:System.Windows.Forms.ComboBox"/>.
        /// </summary>
        public int SelectedIndex
        {
            // The value is the hosted control's own index, so -1 means no item is selected.
            get { return SyComboBox.SelectedIndex; }
            // The hosted ComboBox rejects indexes outside -1 to Items.Count - 1. Setting a new
            // index raises its SelectedIndexChanged, which IndexChanged passes on with this item
            // as sender while events are subscribed.
            set { SyComboBox.SelectedIndex = value; }
        }

        /// <summary>
        /// Occurs when the <see cref="SelectedIndex"/> property changes in the
        /// owned <see cref="T:System.Windows.Forms.ComboBox"/>.
        /// </summary>
        public event System.EventHandler SelectedIndexChanged;

        /// <summary>
        /// Subscribes to events of the hosted <see cref="SyComboBox"/> to re-raise them
        /// on this <see cref="SyToolStripComboBox"/>.
        /// </summary>
        /// <param name="c">
        /// The <see cref="T:System.Windows.Forms.Control"/> from which to subscribe events.
        /// </param>
        protected override void OnSubscribeControlEvents(Control c)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(c);

            // Cast the control to a SyComboBox control.
            var ComboBoxControl = (SyComboBox)c;

            // Add the event. 
            ComboBoxControl.SelectedIndexChanged += new System.EventHandler(IndexChanged);
        }

        /// <summary>
        /// Unsubscribes events of the hosted <see cref="SyComboBox"/> to stop re-raising them.
        /// </summary>
        /// <param name="c">
        /// The Control from which to unsubscribe events.
        /// </param>
        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Call the base method so the basic events are unsubscribed.
            base.OnUnsubscribeControlEvents(c);

            // Cast the control to a SyComboBox control.
            var ComboBoxControl = (SyComboBox)c;

            // Remove the added event.
            ComboBoxControl.SelectedIndexChanged -= new System.EventHandler(IndexChanged);
        }

        // Re-raises SelectedIndexChanged of the hosted control on this item.
        void IndexChanged(object sender, System.EventArgs e)
        {
            // Check if there are any subscribers to the event.
            if (SelectedIndexChanged != null)
            {
                // Raise the SelectedIndexChanged event.
                SelectedIndexChanged(this, e);
            }
        }
    }
}
