/*
 * WPF user control code-behind; InitializeComponent builds the XAML-defined layout, and nothing
 * else runs.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Devices.Editor;

public partial class DeviceEditorView : UserControl
{
    public DeviceEditorView()
    {
        InitializeComponent();
    }
}
