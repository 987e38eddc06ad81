/*
 * Editor view model for one channel. It lists the channel's members sorted by asset name, with no
 * filtering, and accepts users dropped onto it as new members. CanBeDropped rejects users who are
 * already members. AddedMembersDropped asks the channel repository to add the user and then
 * expands the node. Collapsing the node clears the member selection.
 */
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace BradaVan.Radius.Client.Main.Channels.ChannelsEditor;

public class ChannelsEditorChannelVM : ChannelWrapperVM<ChannelsEditorChannelMemberVM>
{
    public IUserIdProvider MyUserIdProvider { get; set; } = new NullUserIdProvider();

    private bool _isExpanded;

    public ObservableCollection<ChannelsEditorChannelMemberVM> SelectedItems { get; } = new ObservableCollection<ChannelsEditorChannelMemberVM>();

    public ChannelsEditorChannelVM()
    {
        // The sort key is the property path AssetWrapper.AssetVM.Name, built with nameof, so
        // members appear in ascending name order.
        FilteredChannelMembers.SortDescriptions.Add(new SortDescription($"{nameof(ChannelMemberWrapperVM.AssetWrapper)}.{nameof(ChannelMemberWrapperVM.AssetWrapper.AssetVM)}.{nameof(ChannelMemberWrapperVM.AssetWrapper.AssetVM.Name)}", ListSortDirection.Ascending));
    }

    /// <summary>
    /// Every member passes the filter, so only the sort affects the view.
    /// </summary>
    protected override bool FilterMethod(ChannelsEditorChannelMemberVM item)
    {
        return true;
    }

    public bool CanBeDropped(UserId userId)
    {
        // Returns true when no current member has this user id, so an empty channel accepts any
        // user.
        return ChannelMembers.All(x => x.ChannelMemberVM.UserId != userId);
    }

    public void AddedMembersDropped(UserId userId)
    {
        // The new member gets both listen and talk rights and is keyed by the user's internal id.
        ChannelRepository.AddMembers(ChannelVM.Id, new[] { new ChannelMember() { CanListen = true, CanTalk = true, MemberId = userId.InternalId } });
        IsExpanded = true;
    }

    public bool IsExpanded
    {
        get { return _isExpanded; }
        set
        {
            // Collapsing drops the selection, so no hidden members stay selected.
            if (!value)
            {
                SelectedItems.Clear();
            }

            _isExpanded = value;
            OnPropertyChanged(nameof(IsExpanded));
        }
    }
}
