using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem;

/// <summary>
/// Логика взаимодействия для ChannelDashboardItemView.xaml
/// </summary>
public partial class ChannelEditorView : UserControl
{
    public ChannelEditorView()
    {
        // Loads the markup layout; elements named in the markup stay null until this call returns.
        InitializeComponent();
    }
}
