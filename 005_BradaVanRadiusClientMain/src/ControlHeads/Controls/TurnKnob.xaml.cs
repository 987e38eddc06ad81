namespace BradaVan.Radius.Client.Main.ControlHeads.Controls
{
    public partial class TurnKnob
    {
        /// <summary>
        /// Has no behaviour of its own; its XAML binds the volume level of the control head's view
        /// model.
        /// </summary>
        public TurnKnob()
        {
            InitializeComponent();
        }
    }
}
