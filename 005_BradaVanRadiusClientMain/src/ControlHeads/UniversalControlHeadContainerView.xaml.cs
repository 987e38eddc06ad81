using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BradaVan.Radius.Client.Main.ControlHeads
{
    [ControlHead("HARRIS-KDU-1")]
    public partial class UniversalControlHeadContainerView : ControlHeadUserControl
    {
        /// <summary>
        /// Same "HARRIS-KDU-1" key as the keypad view; the full head uses "HARRIS-KDU-1-FULL".
        /// </summary>
        public UniversalControlHeadContainerView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PTT is held while the left button is down on the PTT button.
        /// </summary>
        private void Ptt_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            ((ControlHeadVM)DataContext).PttDownCommand.Execute(null);
        }

        private void Ptt_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            ((ControlHeadVM)DataContext).PttUpCommand.Execute(null);
        }
    }
}
