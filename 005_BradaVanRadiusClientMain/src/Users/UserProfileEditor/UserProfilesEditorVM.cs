/*
 * Lists every user profile held by the repository and passes add, rename and delete requests to
 * it, showing any error text that comes back. The list is a live-sorted view over the repository's
 * own Items, so created, renamed or deleted profiles show up from the repository side and are not
 * changed here. Selection changes feed the embedded UserProfileEditorVM, which gets the first
 * selected profile, or id 0 when nothing is selected. Dispose removes both event subscriptions and
 * disposes the child editor.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main.Users.UserProfileEditor;

public class UserProfilesEditorVM : ViewModelBase, IDisposable
{
    private readonly IUserProfileRepository _userProfileRepository;

    public ObservableCollection<UserProfileVM> SelectedItems { get; } = new();

    public UserProfilesEditorVM(IUserRepository userRepository, IChannelRepository channelRepository,
        ISessionProvider sessionProvider)
    {
        _userProfileRepository = userRepository.UserProfiles;
        _userProfileRepository.ItemUpdated += _UserProfileRepository_ItemUpdated;

        AddCommand = new GUIAction(Add, "Add User Profile", "/Resources/add_user_profile.png");

        DeleteCommand = new GUIAction(Delete,
            _ => SelectedItems.Count > 0, _ => true, "Delete", "/Resources/delete.png",
            "CTRL+DEL", Key.Delete, ModifierKeys.Control);

        // Rename needs exactly one selected profile, and the Rename method checks this again
        // itself.
        RenameCommand = new GUIAction(Rename,
            _ => SelectedItems.Count == 1, "Rename", "/Resources/rename.png");

        // The view wraps the repository collection directly, not a copy, and sorts with the same
        // comparer as the user editor's profile list.
        UserProfiles = new ListCollectionView(_userProfileRepository.Items)
        {
            CustomSort = new StringWithTrailingNumberComparer(),
            IsLiveSorting = true
        };

        UserProfileEditorVM = new UserProfileEditorVM(userRepository, channelRepository, sessionProvider);

        SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
    }


    public void Dispose()
    {
        _userProfileRepository.ItemUpdated -= _UserProfileRepository_ItemUpdated;
        SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;

        UserProfileEditorVM.Dispose();
    }

    private void _UserProfileRepository_ItemUpdated(object sender, UserProfileUpdatedEventArgs e)
    {
    }

    private void SelectedItems_CollectionChanged(object sender,
        System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
            case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
            case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
            case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
            case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                // Every kind of change is handled the same way. With three profiles selected, for
                // example, only SelectedItems[0] goes to the editor, and an empty selection sends
                // id 0 instead.
                if (SelectedItems.Count > 0)
                {
                    UserProfileEditorVM.SetSelected(SelectedItems[0].Id);
                    return;
                }

                UserProfileEditorVM.SetSelected(new UserProfileId(0));
                break;
        }
    }

    private async void Add(object c)
    {
        // The profile is created with id 0, a default name and new AccessRights; the repository's
        // Create decides what is stored, and nothing is added to the list here.
        var item = new UserProfile
        {
            UserProfileId = 0,
            DisplayName = "new user profile",
            AccessRights = new AccessRights()
        };

        var error = await _userProfileRepository.Create(item);
        if (!string.IsNullOrEmpty(error))
        {
            Io.ShowErrorMessage(error);
        }
    }

    private async void Rename(object c)
    {
        if (SelectedItems.Count != 1) { return; }

        var userProfile = SelectedItems[0];

        // Cancelling the prompt leaves the name unchanged; the renamed profile reaches the list
        // through the repository's update.
        if (!Io.GetStringFromUser(out var newName, "", "User Profile Name:", userProfile.Name))
        {
            return;
        }

        var error = await _userProfileRepository.Rename(userProfile.Id, newName);
        if (!string.IsNullOrEmpty(error))
        {
            Io.ShowErrorMessage(error);
        }
    }

    private async void Delete(object c)
    {
        var errors = new List<string>();

        // Profiles are deleted one at a time from a copy of the selection. The loop keeps going
        // past failures and collects each error, so all of them are shown together in one message
        // afterwards.
        foreach (var item in SelectedItems.ToArray())
        {
            var error = await _userProfileRepository.Delete(item.Id);
            if (!string.IsNullOrEmpty(error))
            {
                errors.Add(error);
            }
        }

        if (errors.Count > 0)
        {
            Io.ShowErrorMessage("Error removing user profile:" + Environment.NewLine +
                                string.Join(Environment.NewLine, errors));
        }
    }

    public GUIAction AddCommand { get; }
    public GUIAction DeleteCommand { get; }
    public GUIAction RenameCommand { get; }

    public ListCollectionView UserProfiles { get; }

    public UserProfileEditorVM UserProfileEditorVM { get; }
}
