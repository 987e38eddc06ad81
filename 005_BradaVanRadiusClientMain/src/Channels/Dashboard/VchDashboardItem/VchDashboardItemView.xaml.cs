using System.Windows.Controls;
using System.Windows.Input;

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

    /// <summary>
    /// PTT is keyed on the press and released on the release; the button holds the mouse capture
    /// in between, so a release outside it still ends the transmission.
    /// </summary>
    private void PttButton_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        (DataContext as VchDashboardItemVM)?.ControlHeadVM.PttDownCommand.Execute(null);
    }

    private void PttButton_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        (DataContext as VchDashboardItemVM)?.ControlHeadVM.PttUpCommand.Execute(null);
    }
}
