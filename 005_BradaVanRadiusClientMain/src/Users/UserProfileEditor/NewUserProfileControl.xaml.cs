using System.Windows.Controls;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Users;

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
        var selectedItems = ((UserProfileEditorVM)DataContext).SelectedAssignedChannels;
        foreach (ChannelVM item in e.RemovedItems)
            selectedItems.Remove(item);
        foreach (ChannelVM item in e.AddedItems)
            selectedItems.Add(item);
    }

    private void AssignedUsers_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var selectedItems = ((UserProfileEditorVM)DataContext).SelectedAssignedUsers;
        foreach (UserVM item in e.RemovedItems)
            selectedItems.Remove(item);
        foreach (UserVM item in e.AddedItems)
            selectedItems.Add(item);
    }
}
