/*
 * Code-behind for a keypad view registered under a control-head key; its constructor just loads
 * the view's markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KeyPad
{
    [ControlHead("HARRIS-KDU-1")]
    public partial class HarrisKduKeyPadView : ControlHeadKeyPadUserControl
    {
        public HarrisKduKeyPadView()
        {
            InitializeComponent();
        }
    }
}
