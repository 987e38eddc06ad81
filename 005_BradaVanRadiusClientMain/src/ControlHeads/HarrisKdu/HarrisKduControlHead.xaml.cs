using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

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
