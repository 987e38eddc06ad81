using System.Windows.Controls;
using BradaVan.Radius.Client.Main.Utils;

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

    /// <summary>
    /// A ListBox's SelectedItems cannot be bound, so the selection is copied into the view model's
    /// collection, which enables Delete and Rename and opens the detail editor.
    /// </summary>
    private void UserProfiles_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        ((UserProfilesEditorVM)DataContext).SelectedItems.ApplySelectionChange(e);
    }
}
