namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.Display
{
    [ControlHead("HARRIS-KDU-1")]
    public partial class HarrisKduDisplayView
    {
        /// <summary>
        /// All appearance comes from the ControlHeadDisplayUserControl base class.
        /// </summary>
        public HarrisKduDisplayView()
        {
            InitializeComponent();
        }
    }
}
