/*
 * Drives the main channels editor and works against the ChannelsEditorVM set as its DataContext.
 * Its text boxes select all their text when focused. Users dragged onto it are added to the new
 * channel's member list. The channel list's selection and double-click are forwarded to the view
 * model. Each drag check resolves the dragged UserId to an AssetVM through the view model's
 * AssetRepository. It rejects unknown users and users already in NewChannelMembers, and the drop
 * also requires AllowDropInNewChannelBox. The drag handlers cast DataContext to ChannelsEditorVM
 * without checking it first.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main.Channels.ChannelsEditor
{
    /// <summary>
    /// Логика взаимодействия для ChannelsEditorView.xaml
    /// </summary>
    public partial class ChannelsEditorView : UserControl
    {
        public ChannelsEditorView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These three handlers cover focus, mouse capture and keyboard focus, so the whole text is
        /// selected however the box is entered.
        /// </summary>
        private void UIElement_OnGotFocus(object sender, RoutedEventArgs e)
        {
            ((TextBox) sender).SelectAll();
        }

        private void UIElement_OnGotMouseCapture(object sender, MouseEventArgs e)
        {
            ((TextBox) sender).SelectAll();
        }

        private void UIElement_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ((TextBox) sender).SelectAll();
        }

        private void UIElement_OnPreviewDragEnter(object sender, DragEventArgs e)
        {
            // Setting Effects to default gives DragDropEffects.None, which refuses the drop.
            if (!DropIsAllowed(e.Data))
                e.Effects = default;
        }

        private void UIElement_OnPreviewDragOver(object sender, DragEventArgs e)
        {
            if (!DropIsAllowed(e.Data))
                e.Effects = default;
        }

        private bool DropIsAllowed(IDataObject dataObj)
        {
            return GetAssetVMIfDropAcceptable(dataObj) != null;
        }

        /// <summary>
        /// Returns null when there is no UserId, when the repository has no asset for it, or when
        /// NewChannelMembers already holds an entry whose AssetVM equals the asset under ==.
        /// </summary>
        private AssetVM GetAssetVMIfDropAcceptable(IDataObject dataObj)
        {
            if (!TryGetUserId(dataObj, out UserId userId))
                return null;

            var assetVM = ((ChannelsEditorVM) DataContext).AssetRepository.GetById(userId);
            if (assetVM is null)
                return null;

            if (((ChannelsEditorVM) DataContext).NewChannelMembers.Any(c => c.AssetVM == assetVM))
                return null;

            return assetVM;
        }

        private bool TryGetUserId(IDataObject dataObj, out UserId userId)
        {
            userId = default;

            if (dataObj is null)
                return false;

            if (!dataObj.GetDataPresent(typeof(UserId)))
                return false;

            var userIdObj = dataObj.GetData(typeof(UserId));
            // As in the member view, a UserId entry that is present but null still returns true
            // with the default UserId.
            if (userIdObj != null)
                userId = (UserId)userIdObj;

            return true;
        }

        private void UIElement_OnPreviewDrop(object sender, DragEventArgs e)
        {
            // The drop runs the same checks again, so an unknown or duplicate user is never added.
            // In add-member mode drops go to the channels only, never to the new channel box.
            if (!((ChannelsEditorVM) DataContext).AllowDropInNewChannelBox)
                return;
            // The member added is a new AssetBaseVM wrapping the asset, and the duplicate check
            // compares against that wrapper's AssetVM property.
            var assetVM = GetAssetVMIfDropAcceptable(e.Data);
            if (assetVM is null)
                return;

            ((ChannelsEditorVM) DataContext).NewChannelMembers.Add(new AssetBaseVM(assetVM));
        }

        /// <summary>
        /// A ListView's SelectedItems cannot be bound, so the channel selection is copied here.
        /// </summary>
        private void Channels_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(DataContext is ChannelsEditorVM channelsEditorVM))
                return;

            channelsEditorVM.SelectedItems.ApplySelectionChange(e);
        }

        /// <summary>
        /// Handles both Loaded and Unloaded, passing the event and the ListView ic's current
        /// SelectedItems to the view model.
        /// </summary>
        private void Channels_OnLoadedOrUnloaded(object sender, RoutedEventArgs e)
        {
            (DataContext as ChannelsEditorVM)?.SelectedItems.MatchSelection(e, ic.SelectedItems);
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // ShowCommand runs with a null parameter and only when CanExecute allows it; a
            // double-click without a ChannelsEditorVM does nothing.
            if (DataContext is ChannelsEditorVM channelsEditorVM && channelsEditorVM.ShowCommand.CanExecute(null))
                channelsEditorVM.ShowCommand.Execute(null);
        }
    }
}
