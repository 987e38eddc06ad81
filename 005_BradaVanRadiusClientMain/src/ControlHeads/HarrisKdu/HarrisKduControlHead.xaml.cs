using System.Windows;
using System.Windows.Controls;
using BradaVan.Radius.Client.Common.Interfaces.Audio;
using BradaVan.Radius.Client.Common.Settings;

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
