namespace BradaVan.Radius.Client.Main.ControlHeads.Controls
{
    public partial class TurnKnob
    {
        /// <summary>
        /// Has no behaviour of its own, and its XAML declares no content.
        /// </summary>
        public TurnKnob()
        {
            InitializeComponent();
        }
    }
}
