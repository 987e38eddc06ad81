/*
 * Code-behind whose constructor only loads this control's XAML layout, with no other logic.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Devices.Editor;

public partial class CfgItemsView : UserControl
{
    public CfgItemsView()
    {
        InitializeComponent();
    }
}
