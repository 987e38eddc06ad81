/*
 * Collapses the first grid column while the watched element is hidden and restores that column's
 * previous width when the element is shown again.
 */
using System.Windows;

namespace BradaVan.Radius.Client.Main.Channels;

public partial class CommandDocView
{
    public CommandDocView()
    {
        InitializeComponent();
    }

    private GridLength _backupPatchGridLength = new GridLength(0);
    private void UIElement_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if ((bool)e.NewValue == false)
        {
            _backupPatchGridLength = grid.ColumnDefinitions[0].Width;
            grid.ColumnDefinitions[0].Width = new GridLength(0);
        }
        else
        {
            // _backupPatchGridLength starts at 0, so a show with no earlier hide gets 35 star
            // units.
            grid.ColumnDefinitions[0].Width = _backupPatchGridLength.Value == 0 ? new GridLength(35, GridUnitType.Star) : _backupPatchGridLength;
        }
    }
}
