/*
 * Edits one selected user: its display name, logon credentials and assigned user profiles. Setting
 * SelectedUser, or a repository update for that user, runs Reset, which copies the user's Dto into
 * the editable fields and clears Modified. Any later edit sets Modified again, whether it comes
 * through Name, CredentialsVM or the profile commands. Apply checks the password, builds a User
 * from the fields and sends it to the repository, and it clears Modified only when no error comes
 * back.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Users.UserEditor.Credentials;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main.Users.UserEditor;

public class UserEditorVM : DetailEditorVM
{
    private readonly IUserRepository _userRepository;
    private string _name;
    private bool _isVisible;
    private UserVM _selectedUser;

    public CredentialsVM CredentialsVM { get; } = new();

    public ObservableCollection<UserProfileVM> UserProfiles { get; } = new();

    public ObservableCollection<UserProfileVM> SelectedItems { get; } = new();

    public UserEditorVM(IUserRepository userRepository)
    {
        _userRepository = userRepository;
        _userRepository.ItemUpdated += UserRepository_ItemUpdated;

        CredentialsVM.Modified += (s, e) =>
        {
            Modified = true;
        };

        AddUserProfileCommand = new GUIAction(_ =>
            {
                AddUserProfile();
            }, "Add User Profile", "/Resources/add_user.png");
        
        // The delete command can run only while at least one assigned profile is selected, and it
        // is also bound to Ctrl+Delete.
        DeleteUserProfileCommand = new GUIAction(_ =>
            {
                DeleteUserProfile();
            },
            x => SelectedItems.Count > 0, _ => true, "Delete", "/Resources/delete.png", 
            "CTRL+DEL", Key.Delete, ModifierKeys.Control);

        // The view is only for display and is kept sorted as UserProfiles changes, while
        // UserProfiles itself stays in the order items were added.
        UserProfilesSorted = new ListCollectionView(UserProfiles)
        {
            CustomSort = new StringWithTrailingNumberComparer(),
            IsLiveSorting = true
        };
    }

    private void UserRepository_ItemUpdated(object sender, UserUpdatedEventArgs e)
    {
        // Only an update for the user being edited matters; Reset then reloads every field from
        // SelectedUser.Dto, so unapplied edits to that user are dropped.
        if (SelectedUser != null && e.Item.Id == SelectedUser.Id)
        {
            Reset();
        }
    }

    private void DeleteUserProfile()
    {
        // The selection is copied first, so the loop does not enumerate SelectedItems while
        // removals from UserProfiles may also change it.
        foreach (var selectedItem in SelectedItems.ToArray())
        {
            UserProfiles.Remove(selectedItem);
        }

        Modified = true;
    }

    private void AddUserProfile()
    {
        var allUserProfiles = _userRepository.UserProfiles.Items
            .OrderBy(x => x.ToString(), new StringWithTrailingNumberComparer()).ToList();

        if (!ListPicker.Pick(allUserProfiles)) return;
        
        // After the picker is confirmed, only profiles not yet assigned are added, so no profile
        // appears twice; if the picker is cancelled, the method returns before anything changes.
        var selectedUserProfiles = allUserProfiles.Where(item => !UserProfiles.Contains(item)).ToArray();
        foreach (var selectedItem in selectedUserProfiles)
        {
            UserProfiles.Add(selectedItem);
        }

        // If nothing new was added, for example because every listed profile was already assigned,
        // Modified is left as it was.
        if (selectedUserProfiles.Length != 0)
        {
            Modified = true;
        }
    }

    protected override async void Apply()
    {
        // An invalid password stops Apply before anything is sent, and the edits stay in place.
        if (!CredentialsVM.ValidatePassword())
        {
            return;
        }

        var user = new User
        {
            UserId = SelectedUser.Id.InternalId,
            UserGroupId = SelectedUser.ParentUserGroupId.InternalId,

            DisplayName = Name,
            LogonId = CredentialsVM.LogonId,
            Password = CredentialsVM.Password
        };
        user.UserProfileId.AddRange(UserProfiles.Select(x => x.Id.InternalId));
        
        var error = await _userRepository.Update(user);
        if (!string.IsNullOrEmpty(error))
        {
            // Modified stays set, so the edits are kept and can be applied again.
            Io.ShowErrorMessage(error);
            return;
        }
        Modified = false;
    }

    public string Name
    {
        get => _name;
        set
        {
            _name = value;
            OnPropertyChanged(nameof(Name));
            Modified = true;
        }
    }

    public bool IsVisible
    {
        get => _isVisible;
        set
        {
            _isVisible = value;
            OnPropertyChanged(nameof(IsVisible));
        }
    }

    public UserVM SelectedUser
    {
        get => _selectedUser;
        set
        {
            _selectedUser = value;
            OnPropertyChanged(nameof(SelectedUser));
            Reset();
        }
    }

    protected override void Reset()
    {
        CredentialsVM.LogonId = _selectedUser.Dto.LogonId;
        CredentialsVM.Password = _selectedUser.Dto.Password;
        CredentialsVM.PasswordRetyped = _selectedUser.Dto.Password;
        Name = _selectedUser.Dto.DisplayName;

        // The assigned list is rebuilt from the Dto's profile ids. An id with no matching profile
        // in the repository is skipped, and SingleOrDefault throws if two profiles share an id.
        UserProfiles.Clear();
        foreach (var userProfileInternalId in _selectedUser.Dto.UserProfileId)
        {
            var item =
                _userRepository.UserProfiles.Items.SingleOrDefault(x =>
                    x.Id == new UserProfileId(userProfileInternalId));
            if (item != null)
            {
                UserProfiles.Add(item);
            }
        }

        // Modified is cleared last because the assignments above set it: the Name setter does so,
        // and credential changes can raise CredentialsVM.Modified.
        Modified = false;
    }

    public ListCollectionView UserProfilesSorted { get; }

    public GUIAction AddUserProfileCommand { get; }

    public GUIAction DeleteUserProfileCommand { get; }
}
