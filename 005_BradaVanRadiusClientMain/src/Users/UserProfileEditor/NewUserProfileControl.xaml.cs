using System.Windows.Controls;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main.Users.UserProfileEditor;

public partial class UserProfileEditorView : UserControl
{
    /// <summary>
    /// Code-behind holds no logic beyond copying the lists' selections; InitializeComponent builds
    /// the editor layout and wires its named elements.
    /// </summary>
    public UserProfileEditorView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// A ListBox's SelectedItems cannot be bound, so each list's selection is copied into the view
    /// model's collection, which enables its Delete.
    /// </summary>
    private void AssignedChannels_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        ((UserProfileEditorVM)DataContext).SelectedAssignedChannels.ApplySelectionChange(e);
    }

    private void AssignedUsers_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        ((UserProfileEditorVM)DataContext).SelectedAssignedUsers.ApplySelectionChange(e);
    }
}
