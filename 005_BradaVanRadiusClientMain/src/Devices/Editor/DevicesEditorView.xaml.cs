using System.Windows.Controls;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main.Devices.Editor;

public partial class DevicesEditorView : UserControl
{
    /// <summary>
    /// Code-behind holds no logic beyond copying the list's selection; the layout comes entirely
    /// from the markup.
    /// </summary>
    public DevicesEditorView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// A ListView's SelectedItems cannot be bound, so the selection is copied into the view
    /// model's collection, which enables Delete and opens the detail editor.
    /// </summary>
    private void Devices_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        ((DevicesEditorVM)DataContext).SelectedItems.ApplySelectionChange(e);
    }
}
