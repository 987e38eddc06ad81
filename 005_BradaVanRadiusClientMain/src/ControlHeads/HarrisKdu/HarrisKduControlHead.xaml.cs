using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu;

[ControlHead("HARRIS-KDU-1-FULL")]
public partial class HarrisKduControlHead : ControlHeadUserControl
{
    /// <summary>
    /// Keyed "HARRIS-KDU-1-FULL"; the XAML makes Display public so outside code can reach it.
    /// </summary>
    public HarrisKduControlHead()
    {
        InitializeComponent();
    }
}
