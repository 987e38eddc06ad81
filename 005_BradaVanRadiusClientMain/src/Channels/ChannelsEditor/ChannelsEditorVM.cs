/*
 * Backs the channels editor window by putting the editor's channel items in a filtered, sorted
 * view and offering commands to create channels, add or remove members, delete, rename, enable,
 * disable and show channels. Each command's availability comes from the current user's access
 * rights and the current selection, and the actions themselves go to the channel repository.
 * Changes in the repository, the user profile or the selected site refresh the view so the filter
 * runs again. One inline box serves two modes, naming a new channel or adding members. AddChannel
 * or AddMember sets the box up, and NewChannelBoxDone or NewChannelBoxCancel closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.Sites;

namespace BradaVan.Radius.Client.Main.Channels.ChannelsEditor
{
    public class ChannelsEditorVM : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Every channel change goes through this repository; the editor items in ChannelRepo are
        /// built from it, and the view refreshes on its ItemUpdated event.
        /// </summary>
        private readonly IChannelRepository _channelRepository;
        private readonly ChannelsPreferences _pref;
        private readonly IUserIdProvider _myUserIdProvider;
        private readonly SiteSelectionVM _siteSelection;
        private readonly ISessionProvider _sessionProvider;

        private bool _allowDropInNewChannelBox;
        private bool _channelNameTextBoxVisible;
        private bool _addToChannelHintVisible;
        private bool _newChannelBoxVisible;
        private string _newChannelName;
        private string _cancelButtonCaption;
        private bool _newChannelBoxDoneButtonVisible;
        private bool _newChannelNameIsFocused;
        private bool _newChannelHintVisible;

        public event EventHandler<ChannelVM> ShowRequested;

        public GUIAction AddChannelCommand { get; }
        public GUIAction AddMemberCommand { get; }
        public GUIAction DeleteCommand { get; }
        public GUIAction ShowCommand { get; }
        public GUIAction RenameCommand { get; }
        public GUIAction EnableCommand { get; }
        public GUIAction DisableCommand { get; }
        public GUIAction NewChannelBoxDoneCommand { get; }
        public GUIAction NewChannelBoxCancelCommand { get; }

        /// <summary>
        /// Holds whole channels selected as rows; members picked inside a channel are kept in that
        /// channel item's own SelectedItems, and the delete logic tells the two apart.
        /// </summary>
        public ObservableCollection<ChannelsEditorChannelVM> SelectedItems { get; } = new ObservableCollection<ChannelsEditorChannelVM>();
        /// <summary>
        /// Holds the assets gathered in the inline box; only NewChannelBoxDone turns them into
        /// channel members, and every way of closing the box clears them.
        /// </summary>
        public ObservableCollection<AssetBaseVM> NewChannelMembers { get; } = new ObservableCollection<AssetBaseVM>();

        public ListCollectionView Channels { get; }
        public ChannelsEditorChannelRepository ChannelRepo { get; }

        public string WindowTitle => "Channels";

        internal ChannelsEditorVM(
            IChannelRepository channelRepository,
            IAssetRepository assetRepository,
            ChannelsPreferences pref,
            IUserIdProvider myUserIdProvider,
            SiteSelectionVM siteSelection,
            UserProfileVM userProfile,
            ISessionProvider sessionProvider)
        {
            _channelRepository = channelRepository;
            _channelRepository.ItemUpdated += _channelRepository_ItemUpdated;

            AssetRepository = assetRepository;
            UserProfile = userProfile;

            UserProfile.PropertyChanged += UserProfile_PropertyChanged;

            _pref = pref;
            _myUserIdProvider = myUserIdProvider;
            _siteSelection = siteSelection;
            _sessionProvider = sessionProvider;

            // ChannelRepo is initialised here, before the view below is built on its Channels
            // collection.
            ChannelRepo = new ChannelsEditorChannelRepository(channelRepository, assetRepository, myUserIdProvider);
            ChannelRepo.Init();

            siteSelection.PropertyChanged += SiteSelection_PropertyChanged;

            // Both add commands pass the same CanModifyChannel check twice, so they need only the
            // create/delete right and nothing about the selection.
            AddChannelCommand = new GUIAction(
                _ => AddChannel(),
                _ => CanModifyChannel(),
                _ => CanModifyChannel(),
                "Add Channel",
                "/Channels/Resources/images/channel_add.png");

            AddMemberCommand = new GUIAction(
                _ => AddMember(),
                _ => CanModifyChannel(),
                _ => CanModifyChannel(),
                "Add Members",
                "/Radius.Client.Main;component/Channels/Resources/images/group_add.png");

            DeleteCommand = new GUIAction(
                _ => Delete(),
                _ => CanDeleteChannel(),
                "Remove",
                "/Channels/Resources/images/erase.png");

            // Show needs at least one selected channel and the right to add dashboard items.
            ShowCommand = new GUIAction(
                _ => Show(),
                _ => SelectedItems.Count > 0 && UserProfile.AccessRights.CanAddDeleteDashboardItems,
                "Show",
                "/Channels/Resources/images/show.png");

            // Enable is offered when at least one selected channel is disabled, and Disable when
            // at least one is enabled; a mixed selection offers both, and each action touches only
            // the channels whose state differs.
            EnableCommand = new GUIAction(
                _ => Enable(),
                _ => SelectedItems.Any(y => !y.ChannelVM.Enabled) && UserProfile.AccessRights.CanEnableDisableChannels,
                "Enable",
                "/Channels/Resources/images/power_on.png");

            DisableCommand = new GUIAction(
                _ => Disable(),
                _ => SelectedItems.Any(y => y.ChannelVM.Enabled) && UserProfile.AccessRights.CanEnableDisableChannels,
                "Disable",
                "/Channels/Resources/images/power_off.png");

            // Rename needs exactly one selected channel plus the ownership check in
            // CanRenameChannel.
            RenameCommand = new GUIAction(
                _ => Rename(),
                _ => SelectedItems.Count == 1 && CanRenameChannel(),
                "Rename",
                "/Channels/Resources/images/rename.png");

            NewChannelBoxDoneCommand = new GUIAction(
                _ => NewChannelBoxDone());

            NewChannelBoxCancelCommand = new GUIAction(
                _ => NewChannelBoxCancel());

            // Sits over ChannelRepo.Channels, so items added or removed there show up through the
            // view, filtered by FilterFunction and ordered by channel name through the comparer.
            var channels = new ListCollectionView(ChannelRepo.Channels);
            channels.Filter = FilterFunction;
            channels.CustomSort = new StringWithTrailingNumberComparer(x => (x as ChannelsEditorChannelVM)?.ChannelVM.Name);
            channels.IsLiveSorting = true;
            Channels = channels;

            NewChannelMembers.CollectionChanged += NewChannelMembers_CollectionChanged;
        }

        /// <summary>
        /// Assigned channels feed the filter, so any profile change runs it again.
        /// </summary>
        private void UserProfile_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Channels.Refresh();
        }

        private void _channelRepository_ItemUpdated(object sender, ChannelUpdatedEventArgs e)
        {
            Channels.Refresh();
        }

        private bool CanModifyChannel()
        {
            // A null profile counts as having no right, so every command guarded by this check
            // stays disabled.
            return UserProfile?.AccessRights.CanCreateDeleteChannels ?? false;
        }

        /// <summary>
        /// Follows the same branching as Delete: members selected inside exactly one channel means
        /// removing members, no member selection means deleting the selected channels, and member
        /// selections in two or more channels turn the command off. Example: members picked in
        /// channels A and B give false; with none picked and channels C and D selected, the result
        /// is true only if the user created both or may delete channels of others.
        /// </summary>
        private bool CanDeleteChannel()
        {
            if (!CanModifyChannel())
            {
                return false;
            }

            var channelWithSelectedMembers = ChannelRepo.Channels.Where(x => x.SelectedItems.Count > 0).ToArray();
            if (channelWithSelectedMembers.Length > 1)
            {
                return false;
            }

            ChannelsEditorChannelVM channelWithSelectedItems;
            if (channelWithSelectedMembers.Length == 0)
            {
                if (SelectedItems.Count == 0)
                {
                    return false;
                }

                foreach (var c in SelectedItems)
                {
                    if (c.ChannelVM.Dto.CreatorUserId != _myUserIdProvider.UserId.InternalId && !UserProfile.AccessRights.CanDeleteChannelsOfOthers)
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                channelWithSelectedItems = channelWithSelectedMembers[0];
                if (channelWithSelectedItems.ChannelVM.Dto.CreatorUserId != _myUserIdProvider.UserId.InternalId && !UserProfile.AccessRights.CanDeleteChannelsOfOthers)
                {
                    return false;
                }

                return channelWithSelectedItems.SelectedItems.Count > 0;
            }
        }

        /// <summary>
        /// Uses the deletion ownership rule: every selected channel must have been created by this
        /// user unless the profile has CanDeleteChannelsOfOthers; an empty selection passes here,
        /// while the command itself requires exactly one.
        /// </summary>
        private bool CanRenameChannel()
        {
            if (!CanModifyChannel())
            {
                return false;
            }

            foreach (var c in SelectedItems)
            {
                if (c.ChannelVM.Dto.CreatorUserId != _myUserIdProvider.UserId.InternalId && !UserProfile.AccessRights.CanDeleteChannelsOfOthers)
                {
                    return false;
                }
            }

            return true;
        }

        private void NewChannelBoxDone()
        {
            var newChannelDto = new Channel
            {
                ChannelId = 0, // Creates a new one
                DisplayName = NewChannelName,
                PersistenceRequired = true,
                IsPatch = false,
                Enabled = true
            };

            // Each gathered asset becomes a member with both listen and talk rights.
            foreach (var a in NewChannelMembers)
            {
                newChannelDto.Member.Add(new ChannelMember { CanListen = true, CanTalk = true, MemberId = a.AssetVM.Id.InternalId });
            }

            // Example: with assets A and B dropped and the user not among them, the channel is
            // created with three members, the user last; if the user was dropped in, no second
            // entry is added.
            if (newChannelDto.Member.All(x => x.MemberId != _myUserIdProvider.UserId.InternalId))
            {
                // Always add myself
                newChannelDto.Member.Add(new ChannelMember { CanListen = true, CanTalk = true, MemberId = _myUserIdProvider.UserId.InternalId });
            }

            _channelRepository.Create(newChannelDto);

            NewChannelHide();
        }

        private void NewChannelBoxCancel()
        {
            NewChannelHide();
        }

        /// <summary>
        /// All close paths end here; clearing NewChannelMembers fires the collection handler, which
        /// leaves the Done button hidden and the hint shown for the next opening.
        /// </summary>
        private void NewChannelHide()
        {
            NewChannelBoxVisible = false;
            AssetRepository.AssetDragModeEnabled = false;
            NewChannelMembers.Clear();
        }

        /// <summary>
        /// Only a change of the selected site matters, since the filter compares channel sites
        /// against it.
        /// </summary>
        private void SiteSelection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SiteSelectionVM.SelectedItem))
            {
                // Refresh is sent back to the dispatcher with Invoke from a pool thread; if there
                // is no dispatcher, nothing is refreshed.
                Task.Run(() =>
                {
                    // Ensure GUI thread is no longer entangled in a Wait() from the item selection command
                    Application.Current.Dispatcher?.Invoke(() => Channels.Refresh());
                });
            }
        }

        /// <summary>
        /// Keeps a channel when it is not a monitor channel, when it is either on another site or
        /// assigned to the user if it is on the local site, and when it either lives on the
        /// selected site or has a member from it. Example: with site 5 selected and local site 3, a
        /// channel on site 5 shows, and a channel on site 3 with a member from site 5 shows only if
        /// assigned to the user; selecting site id 0 hides every channel.
        /// </summary>
        private bool FilterFunction(object obj)
        {
            // Every item reaching this cast is a ChannelsEditorChannelVM, because the view wraps
            // ChannelRepo.Channels.
            var channel = (ChannelsEditorChannelVM)obj;

            var selectedSiteId = _siteSelection.SelectedItem?.SiteId;

            bool sameSite = selectedSiteId != 0 && channel.ChannelVM.Id.SiteId == selectedSiteId;
            bool localChannel = channel.ChannelVM.Id.SiteId == _sessionProvider.SessionInfo.MyUsid;
            bool participant = selectedSiteId != 0 && channel.ChannelVM.Members.Any(x => x.UserId.SiteId == selectedSiteId);

            bool assigned = UserProfile.AssignedChannelIds.Contains(channel.ChannelVM.Id);
            bool assignedOrLocalChannel = assigned || !localChannel;

            return !channel.ChannelVM.IsMonitorChannel && assignedOrLocalChannel && (sameSite || participant);
        }

        internal IAssetRepository AssetRepository { get; }
        public UserProfileVM UserProfile { get; }

        public bool AllowDropInNewChannelBox
        {
            get => _allowDropInNewChannelBox;
            set
            {
                _allowDropInNewChannelBox = value;
                OnPropertyChanged();
            }
        }

        public bool ChannelNameTextBoxVisible
        {
            get => _channelNameTextBoxVisible;
            set
            {
                _channelNameTextBoxVisible = value;
                OnPropertyChanged();
            }
        }

        public bool AddToChannelHintVisible
        {
            get => _addToChannelHintVisible;
            set
            {
                _addToChannelHintVisible = value;
                OnPropertyChanged();
            }
        }

        public bool NewChannelBoxVisible
        {
            get => _newChannelBoxVisible;
            set
            {
                _newChannelBoxVisible = value;
                OnPropertyChanged();
            }
        }

        public string NewChannelName
        {
            get => _newChannelName;
            set
            {
                _newChannelName = value;
                OnPropertyChanged();
            }
        }

        public string CancelButtonCaption
        {
            get => _cancelButtonCaption;
            set
            {
                _cancelButtonCaption = value;
                OnPropertyChanged();
            }
        }

        public bool NewChannelBoxDoneButtonVisible
        {
            get => _newChannelBoxDoneButtonVisible;
            set
            {
                _newChannelBoxDoneButtonVisible = value;
                OnPropertyChanged();
            }
        }

        public bool NewChannelNameIsFocused
        {
            get => _newChannelNameIsFocused;
            set
            {
                _newChannelNameIsFocused = value;
                OnPropertyChanged();
            }
        }

        public bool NewChannelHintVisible
        {
            get => _newChannelHintVisible;
            set
            {
                _newChannelHintVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Tracks only the member count; AddChannel and AddMember set both flags again right after
        /// their own Clear, so their values are the ones in force when the box opens.
        /// </summary>
        private void NewChannelMembers_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NewChannelBoxDoneButtonVisible = NewChannelMembers.Count > 0;
            NewChannelHintVisible = NewChannelMembers.Count == 0;
        }

        /// <summary>
        /// Detaches the profile handler attached in the constructor.
        /// </summary>
        public void Dispose()
        {
            UserProfile.PropertyChanged -= UserProfile_PropertyChanged;
        }

        /// <summary>
        /// Opens the box in create mode, with the name box shown, drops allowed, a default name and
        /// asset dragging turned on in the asset repository. The Done button shows even with no
        /// members yet, because it is set after Clear has run the collection handler.
        /// </summary>
        private void AddChannel()
        {
            if (!CanModifyChannel())
            {
                return;
            }

            ChannelNameTextBoxVisible = true;
            AllowDropInNewChannelBox = true;
            NewChannelMembers.Clear();
            NewChannelBoxVisible = true;
            NewChannelName = "New channel";
            NewChannelBoxDoneButtonVisible = true;
            // Setting false then true gives the view a fresh change to true, so a focus binding
            // fires even if the flag was already true.
            NewChannelNameIsFocused = false;
            NewChannelNameIsFocused = true;
            NewChannelHintVisible = true;
            AddToChannelHintVisible = false;
            CancelButtonCaption = "Cancel";
            AssetRepository.AssetDragModeEnabled = true;
        }

        /// <summary>
        /// Opens the same box in add-member mode, with no name field, no drops into the box, no
        /// Done button, and a cancel button that reads Done; closing goes through
        /// NewChannelBoxCancel, which creates no channel.
        /// </summary>
        private void AddMember()
        {
            if (!CanModifyChannel())
            {
                return;
            }

            ChannelNameTextBoxVisible = false;
            AllowDropInNewChannelBox = false;
            NewChannelMembers.Clear();
            NewChannelBoxVisible = true;
            NewChannelBoxDoneButtonVisible = false;
            NewChannelHintVisible = false;
            AddToChannelHintVisible = true;
            CancelButtonCaption = "Done";
            AssetRepository.AssetDragModeEnabled = true;
        }

        /// <summary>
        /// Checks CanDeleteChannel first, then repeats its branching to choose between deleting
        /// whole channels and removing members from a single channel.
        /// </summary>
        private async void Delete()
        {
            if (!CanDeleteChannel()) { return; }

            var channelWithSelectedMembers = ChannelRepo.Channels.Where(x => x.SelectedItems.Count > 0).ToArray();
            if (channelWithSelectedMembers.Length > 1)
            {
                Io.ShowErrorMessage("Multiple channels have assets selected. When removing channel members, please only select assets from one channel.");
                return;
            }

            ChannelsEditorChannelVM channelWithSelectedItems;
            if (channelWithSelectedMembers.Length == 0)
            {
                if (SelectedItems.Count == 0)
                {
                    return;
                }

                // Lists the names alphabetically in the confirmation; No is the default button, so
                // pressing Enter cancels.
                var deleteString = "Do you really want to remove the following channels?\r\n" + string.Join(", ", SelectedItems.Select(x => x.ChannelVM.Name).OrderBy(x => x));

                if (MessageBox.Show(
                    deleteString,
                    "",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning,
                    MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    var errors = new List<string>();

                    // ToArray takes a snapshot so the loop is unaffected if SelectedItems changes
                    // during the awaits. A non-empty string returned from Delete counts as an
                    // error, and all errors are reported together after every channel has been
                    // tried.
                    foreach (var c in SelectedItems.ToArray())
                    {
                        var result = await _channelRepository.Delete(c.ChannelVM.Id);
                        if (!string.IsNullOrEmpty(result))
                        {
                            errors.Add(result);
                        }
                    }

                    if (errors.Count > 0)
                    {
                        Io.ShowErrorMessage("Error removing channel:" + Environment.NewLine + string.Join(Environment.NewLine, errors));
                    }
                }
            }
            else
            {
                channelWithSelectedItems = channelWithSelectedMembers[0];

                var deleteString = "Do you really want to remove the following members from channel '" + channelWithSelectedItems.ChannelVM.Name + "' ?" + Environment.NewLine + string.Join(", ", channelWithSelectedItems.SelectedItems.Select(x => x.AssetWrapper.AssetVM.Name).OrderBy(x => x));

                if (MessageBox.Show(
                    deleteString,
                    "",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning,
                    MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    // Removes all selected members in one RemoveMembers call, passing their asset
                    // ids.
                    await _channelRepository.RemoveMembers(channelWithSelectedItems.ChannelVM.Id, channelWithSelectedItems.SelectedItems.Select(x => x.AssetWrapper.AssetVM.Id).ToArray());
                }
            }
        }

        /// <summary>
        /// Refreshes the view first, then raises ShowRequested once for each selected channel in
        /// selection order.
        /// </summary>
        private void Show()
        {
            Channels.Refresh();

            if (ShowRequested != null)
            {
                foreach (var c in SelectedItems)
                {
                    ShowRequested?.Invoke(this, c.ChannelVM);
                }
            }
        }

        private void Enable()
        {
            foreach (var c in SelectedItems)
            {
                if (!c.ChannelVM.Enabled)
                {
                    _channelRepository.SetEnabled(c.ChannelVM.Id, true);
                }
            }
        }

        private void Disable()
        {
            foreach (var c in SelectedItems)
            {
                if (c.ChannelVM.Enabled)
                {
                    _channelRepository.SetEnabled(c.ChannelVM.Id, false);
                }
            }
        }

        /// <summary>
        /// Stops without change when the prompt returns false; otherwise the name is passed to
        /// Rename as entered.
        /// </summary>
        private void Rename()
        {
            if (SelectedItems.Count != 1) { return; }

            var channelVM = SelectedItems[0];

            if (!Io.GetStringFromUser(out var newName, "", "Channel Name:", channelVM.ChannelVM.Name, nint.Zero))
            {
                return;
            }

            _channelRepository.Rename(channelVM.ChannelVM.Id, newName);
        }
    }
}
