/*
 * View model for editing one user profile. It keeps the profile's assigned channels and users in
 * observable lists, adds entries through a picker, removes selected ones, and writes the result
 * back in Apply. SetSelected loads a fresh copy of the profile and rebuilds both lists, recording
 * which users were assigned so Apply can work out the difference. Repository events keep the user
 * list in step with outside changes and reload the profile when it is updated elsewhere. Edits set
 * Modified, while Reset, SetSelected and a successful Apply clear it. Dispose detaches the
 * handlers that the constructor attaches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main.Users.UserProfileEditor
{
    public class UserProfileEditorVM : DetailEditorVM, IDisposable
    {
        private readonly IUserProfileRepository _userProfileRepository;
        private readonly IUserRepository _userRepository;
        private readonly IChannelRepository _channelRepository;
        private readonly ISessionProvider _sessionProvider;
        private UserProfileVM        _selectedUserProfile;

        public ObservableCollection<ChannelVM> AssignedChannels { get; } = new ObservableCollection<ChannelVM>();
        public ObservableCollection<ChannelVM> SelectedAssignedChannels { get; } = new ObservableCollection<ChannelVM>();

        public ObservableCollection<UserVM> AssignedUsers { get; } = new ObservableCollection<UserVM>();
        public ObservableCollection<UserVM> SelectedAssignedUsers { get; } = new ObservableCollection<UserVM>();

        /// <summary>
        /// Ids of the users assigned when the profile was last loaded. Apply compares AssignedUsers
        /// against this list to find users to detach and users to attach.
        /// </summary>
        private readonly List<UserId>        _assignedUsersBackup = new List<UserId>();

        public UserProfileEditorVM(IUserRepository userRepository, IChannelRepository channelRepository, ISessionProvider sessionProvider)
        {
            // The profile repository is reached through the user repository rather than being
            // passed in separately.
            _userProfileRepository =  userRepository.UserProfiles;
            _userRepository        =  userRepository;

            _userRepository.ItemDeleted += _userRepository_ItemDeleted;
            // Added and updated users share one handler, because both cases are decided by
            // re-reading the user's profile id list.
            _userRepository.ItemAdded   += _userRepository_ItemUdpated;
            _userRepository.ItemUpdated += _userRepository_ItemUdpated;


            _channelRepository =  channelRepository;
            _sessionProvider   =  sessionProvider;

            _userProfileRepository.ItemUpdated += _UserProfileRepository_ItemUpdated;

            AddChannelCommand    = new GUIAction((_) => AddChannel(), "Add Channels", "/Resources/add_channel.png");
            // Delete is enabled only while at least one assigned channel is selected, and it is
            // bound to Ctrl+Delete.
            DeleteChannelCommand = new GUIAction((_) => DeleteChannel(), (_) => SelectedAssignedChannels.Count > 0, (_) => true, "Delete", "/Resources/delete.png", "CTRL+DEL", Key.Delete, ModifierKeys.Control);

            AddUserCommand    = new GUIAction(_ => AddUser(),    "Add Users",                 "/Resources/add_user.png");
            DeleteUserCommand = new GUIAction(_ => DeleteUser(), (_) => SelectedAssignedUsers.Count > 0, (_) => true, "Delete", "/Resources/delete.png", "CTRL+DEL", Key.Delete, ModifierKeys.Control);


            // The sorted views wrap the live collections and order them with
            // StringWithTrailingNumberComparer. Live sorting re-sorts them as items change.
            AssignedUsersSorted    = new ListCollectionView(AssignedUsers)   {CustomSort = new StringWithTrailingNumberComparer(), IsLiveSorting = true};
            AssignedChannelsSorted = new ListCollectionView(AssignedChannels) {CustomSort = new StringWithTrailingNumberComparer(), IsLiveSorting = true};
        }

        public void Dispose()
        {
            _userRepository.ItemDeleted -= _userRepository_ItemDeleted;
            _userRepository.ItemAdded   -= _userRepository_ItemUdpated;
            _userRepository.ItemUpdated -= _userRepository_ItemUdpated;
            _userProfileRepository.ItemUpdated -= _UserProfileRepository_ItemUpdated;
        }

        private void _userRepository_ItemUdpated(object sender, UserUpdatedEventArgs e)
        {
            // With no profile selected, -1 is looked up instead. Such a user takes the else branch
            // and is dropped from the list if present.
            if (e.Item.Dto.UserProfileId.Contains(SelectedUserProfile?.Id.InternalId ?? -1))
            {
                if (AssignedUsers.All(x => x.Id != e.Item.Id))
                {
                    AssignedUsers.Add(e.Item);
                }
            }
            else
            {
                // SingleOrDefault relies on each user id appearing at most once in AssignedUsers,
                // which the All check above preserves for event-driven adds.
                var user = AssignedUsers.SingleOrDefault(x => x.Id == e.Item.Id);
                if (user != null)
                {
                    AssignedUsers.Remove(user);
                }
            }
        }

        private void _userRepository_ItemDeleted(object sender, UserUpdatedEventArgs e)
        {
            // Removing a user that is not listed has no effect.
            AssignedUsers.Remove(e.Item);
        }
        private void AddUser()
        {
            // If Pick returns false, nothing changes. Otherwise every entry of items not already
            // in AssignedUsers is added.
            var items = _userRepository.Items.OrderBy(x => $"{x}", new StringWithTrailingNumberComparer()).ToList();

            if (!ListPicker.Pick(items))
            {
                return;
            }

            var itemsToAdd = items.Where(item => !AssignedUsers.Contains(item)).ToArray();

            foreach (var item in itemsToAdd)
            {
                AssignedUsers.Add(item);
            }

            // Only a real addition marks the editor dirty, so picking users who are already
            // assigned leaves Modified unchanged.
            if (itemsToAdd.Length > 0)
            {
                Modified = true;
            }
        }

        private void DeleteUser()
        {
            foreach (var item in SelectedAssignedUsers.ToArray())
            {
                AssignedUsers.Remove(item);
            }

            // Set unconditionally, since the command's can-execute check keeps this from running
            // with an empty selection.
            Modified = true;
        }

        /// <summary>
        /// Candidates are the non-monitor channels whose site id matches the session's own site,
        /// ordered by their text.
        /// </summary>
        private void AddChannel()
        {
            //show only channel from current user's site
            var items = _channelRepository.Items.Where(x=>!x.IsMonitorChannel).Where(x=>x.Id.SiteId==_sessionProvider.SessionInfo.MyUsid).OrderBy(x => $"{x}", new StringWithTrailingNumberComparer()).ToList();

            if (!ListPicker.Pick(items))
            {
                return;
            }

            var itemsToAdd = items.Where(item => !AssignedChannels.Contains(item)).ToArray();

            foreach (var item in itemsToAdd)
            {
                AssignedChannels.Add(item);
            }

            if (itemsToAdd.Length > 0)
            {
                Modified = true;
            }
        }

        private void DeleteChannel()
        {
            foreach (var item in SelectedAssignedChannels.ToArray())
            {
                AssignedChannels.Remove(item);
            }

            Modified = true;
        }

        private void _UserProfileRepository_ItemUpdated(object sender, UserProfileUpdatedEventArgs e)
        {
            // Reloads only when the updated profile is the one being edited. The reload replaces
            // any unsaved edits with the repository's state.
            if (_selectedUserProfile?.Id == e.Item.Id)
            {
                Reset();
            }
        }

        protected override void Reset()
        {
            // Cleared first, so with no profile selected the editor still ends up unmodified.
            Modified = false;

            if (_selectedUserProfile == null)
            {
                return;
            }

            SetSelected(_selectedUserProfile.Id);
        }

        protected override async void Apply()
        {
            // Users to detach are the backup ids minus the current ones. For example, backup {A,B}
            // and current {B,C} give usersLeft {A}, and the block below gives newUser {C}.
            var usersLeft = _assignedUsersBackup.ToList();
            foreach (var item in AssignedUsers)
            {
                usersLeft.Remove(item.Id);
            }

            foreach (var user in usersLeft) // removed users from profile
            {
                // A user deleted meanwhile resolves to null and is skipped. Users whose DTO no
                // longer lists the profile are not updated.
                var userVM = _userRepository.GetById(user);

                if (userVM != null)
                {
                    if (userVM.Dto.UserProfileId.Contains(_selectedUserProfile.Id.InternalId))
                    {
                        // The DTO is cloned so the repository's copy changes only through Update.
                        var usr = userVM.Dto.Clone();
                        usr.UserProfileId.Remove(_selectedUserProfile.Id.InternalId);
                        await _userRepository.Update(usr);
                    }
                }
            }

            var newUser = AssignedUsers.ToList();
            foreach (var item in _assignedUsersBackup)
            {
                newUser.RemoveAll(x => x.Id == item);
            }

            // Only users that do not already list the profile's id get an update, so attaching is
            // not repeated.
            foreach (var user in newUser) // new users added to profile
            {
                if (!user.Dto.UserProfileId.Contains(_selectedUserProfile.Id.InternalId))
                {
                    var usr = user.Dto.Clone();
                    usr.UserProfileId.Add(_selectedUserProfile.Id.InternalId);
                    await _userRepository.Update(usr);
                }
            }

            // Channel ids are replaced wholesale from AssignedChannels, and Deleted is forced to
            // false before saving.
            var dtoClone = _selectedUserProfile.GetDtoClone();

            dtoClone.Deleted = false;
            dtoClone.AssignedChannel.Clear();
            dtoClone.AssignedChannel.AddRange(AssignedChannels.Select(x => x.Id.InternalId));

            // A null or empty message means success. Any other message is shown, and Modified
            // stays true so the edits can be retried.
            var msg = await _userProfileRepository.Update(dtoClone);

            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(msg);
            }
            else
            {
                Modified = false;
            }
        }

        public UserProfileVM SelectedUserProfile
        {
            get =>  _selectedUserProfile;
            private set
            {
                // IsVisible is derived from this property, so both notifications are raised.
                _selectedUserProfile = value; 
                 OnPropertyChanged(nameof(SelectedUserProfile));
                 OnPropertyChanged(nameof(IsVisible));
            }
        }

        public void SetSelected(UserProfileId id)
        {
             var lab = _userProfileRepository.GetById(id);

            if (SelectedUserProfile != null)
            {
                // The old view model is unhooked before it is replaced, so later changes on a
                // discarded copy cannot mark the editor dirty.
                SelectedUserProfile.PropertyChanged -= SelectedUserProfile_PropertyChanged;
            }

            if (lab == null)
            {
                SelectedUserProfile = null;
            }
            else
            {

                // The editor works on a view model built from a DTO clone, so form edits stay out
                // of the repository until Apply.
                SelectedUserProfile =  new UserProfileVM(lab.GetDtoClone());
                SelectedUserProfile.PropertyChanged += SelectedUserProfile_PropertyChanged;
                SetupChannelsAndUsers();
            }

            // The freshly loaded state, or an empty selection, counts as unmodified.
            Modified = false;
        }

        private void SelectedUserProfile_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Modified = true;
        }

        private void SetupChannelsAndUsers()
        {
            AssignedChannels.Clear();
            AssignedChannels.Clear();  
            AssignedUsers.Clear();
            _assignedUsersBackup.Clear();

            // Channel ids that no longer resolve in the channel repository are left out of the
            // list.
            foreach (var channelId in _selectedUserProfile.AssignedChannelIds)
            {
                var channel = _channelRepository.GetById(channelId);
                if (channel != null)
                {
                    AssignedChannels.Add(channel);
                }
            }

            // Membership is read from each user's own profile id list. The backup keeps these ids
            // as the baseline for Apply.
            foreach (var user in _userRepository.Items)
            {
                if (user.Dto.UserProfileId.Contains(_selectedUserProfile.Id.InternalId))
                {
                    AssignedUsers.Add(user);
                    _assignedUsersBackup.Add(user.Id);
                }
            }
        }


        public bool IsVisible => SelectedUserProfile != null;
        /// <summary>
        /// Constant false.
        /// </summary>
        public bool DebugItemsVisible => false;

        public ListCollectionView AssignedChannelsSorted { get; }
        public ListCollectionView AssignedUsersSorted { get; }

        public System.Windows.Input.ICommand AddChannelCommand    { get; }
        public System.Windows.Input.ICommand DeleteChannelCommand { get; }

        public System.Windows.Input.ICommand AddUserCommand    { get; }
        public System.Windows.Input.ICommand DeleteUserCommand { get; }
    }
}
