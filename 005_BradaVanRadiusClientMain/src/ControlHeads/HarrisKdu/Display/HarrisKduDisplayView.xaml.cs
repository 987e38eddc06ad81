namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.Display
{
    [ControlHead("HARRIS-KDU-1")]
    public partial class HarrisKduDisplayView
    {
        /// <summary>
        /// Shows the KDU display; the base class only lets the view be found by its control head id.
        /// </summary>
        public HarrisKduDisplayView()
        {
            InitializeComponent();
        }
    }
}
