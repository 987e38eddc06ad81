/*
 * Code-behind for a WPF user control whose content comes from its XAML.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.Buffering;

public partial class BufferingGroupView : UserControl
{
    public BufferingGroupView()
    {
        // Builds the markup's elements; without this call the control stays empty.
        InitializeComponent();
    }
}
