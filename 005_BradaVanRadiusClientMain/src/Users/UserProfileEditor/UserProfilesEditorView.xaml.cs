using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Users.UserProfileEditor;

public partial class UserProfilesEditorView : UserControl
{
    /// <summary>
    /// Screen for the list of all profiles; InitializeComponent must run first so XAML-defined
    /// elements exist.
    /// </summary>
    public UserProfilesEditorView()
    {
        InitializeComponent();
    }
}
