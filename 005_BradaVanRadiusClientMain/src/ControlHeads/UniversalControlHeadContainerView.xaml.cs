using System.Windows;
using System.Windows.Controls;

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
    }
}
