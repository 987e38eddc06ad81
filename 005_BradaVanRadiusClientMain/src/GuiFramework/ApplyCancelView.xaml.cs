/*
 * Code-behind for a user control that only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.GuiFramework;

public partial class ApplyCancelView : UserControl
{
    public ApplyCancelView()
    {
        InitializeComponent();
    }
}
