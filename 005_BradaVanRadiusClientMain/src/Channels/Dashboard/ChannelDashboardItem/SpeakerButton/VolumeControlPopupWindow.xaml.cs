/*
 * Window code-behind whose constructor builds the layout declared in its paired XAML markup.
 */
using System.Windows;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem.SpeakerButton;

/// <summary>
/// Логика взаимодействия для VolumeControlPopupWindow.xaml
/// </summary>
public partial class VolumeControlPopupWindow : Window
{
    public VolumeControlPopupWindow()
    {
        // Named elements from the markup stay null until this call creates them.
        InitializeComponent();
    }
}
