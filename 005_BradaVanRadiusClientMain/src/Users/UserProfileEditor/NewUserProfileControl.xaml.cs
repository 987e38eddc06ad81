using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Users.UserProfileEditor;

public partial class UserProfileEditorView : UserControl
{
    /// <summary>
    /// Code-behind holds no logic; InitializeComponent builds the editor layout and wires its named
    /// elements.
    /// </summary>
    public UserProfileEditorView()
    {
        InitializeComponent();
    }
}
