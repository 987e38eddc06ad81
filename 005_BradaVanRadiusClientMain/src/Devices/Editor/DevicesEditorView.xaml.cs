using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Devices.Editor;

public partial class DevicesEditorView : UserControl
{
    /// <summary>
    /// Code-behind holds no logic; the layout comes entirely from the markup.
    /// </summary>
    public DevicesEditorView()
    {
        InitializeComponent();
    }
}
