using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BradaVan.Radius.Client.Main.Utils;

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

    private ChannelDashboardItemVM Vm => DataContext as ChannelDashboardItemVM;

    /// <summary>
    /// PTT is keyed on the press and released on the release; the button holds the mouse capture
    /// in between, so a release outside it still ends the transmission.
    /// </summary>
    private void PttButton_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        Vm?.PttDownCommand.Execute(null);
    }

    private void PttButton_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        Vm?.PttUpCommand.Execute(null);
    }

    /// <summary>
    /// A ListBox's SelectedItems cannot be bound, so the selection is copied here.
    /// </summary>
    private void Members_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (Vm == null)
            return;

        Vm.SelectedItems.ApplySelectionChange(e);
    }

    private void Members_OnLoadedOrUnloaded(object sender, RoutedEventArgs e)
    {
        Vm?.SelectedItems.MatchSelection(e, Members.SelectedItems);
    }
}
