using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.VchDashboardItem;

/// <summary>
/// The dashboard panel of an open control head (VchDashboardItemVM).
/// </summary>
public partial class VchDashboardItemView : UserControl
{
    public VchDashboardItemView()
    {
        InitializeComponent();
    }
}
