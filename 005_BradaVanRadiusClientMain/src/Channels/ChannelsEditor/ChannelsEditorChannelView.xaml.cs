/*
 * Lets a channel's member list accept users dragged onto it and copies the list's member selection
 * into the ChannelsEditorChannelVM set as DataContext. Drag enter and drag over both read a UserId
 * from the drag data and clear the drop effects when the view model refuses that user. The drop
 * passes the UserId to the view model's AddedMembersDropped. All three drag handlers leave data
 * without a UserId alone. Selection changes and load or unload events are forwarded to the view
 * model's SelectedItems.
 */
using System.Windows;
using System.Windows.Controls;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main.Channels.ChannelsEditor
{
    /// <summary>
    /// Логика взаимодействия для ChannelsEditorChannelView.xaml
    /// </summary>
    public partial class ChannelsEditorChannelView : UserControl
    {
        public ChannelsEditorChannelView()
        {
            InitializeComponent();
        }

        private void ChannelsEditorChannelView_OnPreviewDragEnter(object sender, DragEventArgs e)
        {
            if (!TryGetUserId(e.Data, out UserId userId))
                return;

            // A missing or other-typed DataContext makes the null-conditional yield null, and ??
            // true then counts that as refused, so the effects become DragDropEffects.None.
            if (!(DataContext as ChannelsEditorChannelVM)?.CanBeDropped(userId) ?? true)
                e.Effects = default;
        }

        private void ChannelsEditorChannelView_OnPreviewDragOver(object sender, DragEventArgs e)
        {
            if (!TryGetUserId(e.Data, out UserId userId))
                return;

            if (!(DataContext as ChannelsEditorChannelVM)?.CanBeDropped(userId) ?? true)
                e.Effects = default;
        }

        private void ChannelsEditorChannelView_OnPreviewDrop(object sender, DragEventArgs e)
        {
            if (!TryGetUserId(e.Data, out UserId userId))
                return;

            (DataContext as ChannelsEditorChannelVM)?.AddedMembersDropped(userId);
        }

        /// <summary>
        /// A ListBox's SelectedItems cannot be bound, so the member selection is copied here. The
        /// event is handled so it does not bubble into the channel list's own selection.
        /// </summary>
        private void Members_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;
            if (!(DataContext is ChannelsEditorChannelVM vm))
                return;

            vm.SelectedItems.ApplySelectionChange(e);
        }

        /// <summary>
        /// Handles both Loaded and Unloaded, passing the event and the ListBox's live SelectedItems
        /// to the view model's selection.
        /// </summary>
        private void Members_OnLoadedOrUnloaded(object sender, RoutedEventArgs e)
        {
            (DataContext as ChannelsEditorChannelVM)?.SelectedItems.MatchSelection(e, Members.SelectedItems);
        }

        private bool TryGetUserId(IDataObject dataObj, out UserId userId)
        {
            userId = default;

            if (dataObj is null)
                return false;

            if (!dataObj.GetDataPresent(typeof(UserId)))
                return false;

            var userIdObj = dataObj.GetData(typeof(UserId));
            // If a UserId entry is present but holds null, the method still returns true with the
            // default UserId.
            if (userIdObj != null)
                userId = (UserId)userIdObj;

            return true;
        }
    }
}
