/*
 * Loads and tracks the client's users through one user manager proxy that it creates and shares
 * with the user group and user profile repositories it also builds. Each time the proxy raises
 * Connected, Load fetches a full snapshot and refills users, groups and profiles on the GUI
 * thread. After that, UserUpdated pushes add, update or remove single users on the dispatcher.
 * Delete and Rename, like Create and Update, only send requests. UserId packs a site number and an
 * item number into one long.
 */
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using BradaVan.Radius.Client.Common.Users.Groups;
using BradaVan.Radius.Client.Common.Users.Profiles;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace BradaVan.Radius.Client.Common.Users
{
    /// <summary>
    /// Same packing as the other ids: raw 4294967298 (1 shifted left 32, plus 2) is SiteId 1,
    /// ItemId 2, printed "1.2", and "N" gives back 4294967298.
    /// </summary>
    public readonly struct UserId : IComparable, IEquatable<UserId>
    {
        readonly long _backingField;
        public UserId(long id)
        {
            _backingField = id;
        }
        public int SiteId => (int)(_backingField >> 32);
        public int ItemId => (int)(_backingField & 0x7fffffffL);
        public long InternalId => _backingField;
        public bool Equals(UserId other)
        {
            return other.SiteId == SiteId && other.ItemId == ItemId;
        }            
        /// <summary>
        /// Orders by SiteId, then ItemId; an argument that is null or not a boxed UserId throws on
        /// the unboxing cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            var c = (UserId)obj;
            if (c.SiteId < SiteId) return 1; if (c.SiteId > SiteId) return -1;
            if (c.ItemId < ItemId) return 1; if (c.ItemId > ItemId) return -1;
            return 0;
        }
        public override string ToString()
        {
            return $"{SiteId}.{ItemId}";
        }
        public string ToString(string format)
        {
            if (format == "N") return _backingField.ToString();
            return ToString();
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            // Site 1, item 2 hashes to 171717 + 2 = 171719.
            return SiteId * 171717 + ItemId;
        }
        public static bool operator ==(UserId c1, UserId c2)
        {
            return c1.Equals(c2);
        }
        public static bool operator !=(UserId c1, UserId c2)
        {
            return !c1.Equals(c2);
        }        
    }    

    [DebuggerStepThrough]
    public class UserUpdatedEventArgs : ItemUpdatedEventArgs<UserVM>
    {
        public UserUpdatedEventArgs(UserVM item) : base(item) { }
    }

    public class UserRepository : IUserRepository, IGenericRepository<UserUpdatedEventArgs, UserVM, UserId>, IDisposable
    {
        readonly UsermanagerApiProxy _proxy;

        /// <summary>
        /// Both sub-repositories are built on this repository's proxy and receive their snapshots
        /// from Load.
        /// </summary>
        public IUserGroupRepository UserGroups { get; }
        public IUserProfileRepository UserProfiles { get; }

        /// <summary>
        /// Create and Update return the server's error, or null on success. The list changes only
        /// when the push event arrives.
        /// </summary>
        public async Task<string> Create(User dto)
        {
            return await _proxy.CreateUserAsyncStr(new UsermanagerCreateUserReq { User = dto });
        }
        public async Task<string> Update(User dto)
        {
            return await _proxy.UpdateUserAsyncStr(new UsermanagerUpdateUserReq { User = dto });
        }
        readonly ObservableCollection<UserVM> _items = new ObservableCollection<UserVM>();

        public event EventHandler<UserUpdatedEventArgs> ItemAdded;
        public event EventHandler<UserUpdatedEventArgs> ItemUpdated;
        public event EventHandler<UserUpdatedEventArgs> ItemDeleted;
        public event EventHandler Loaded;
        public SyReadOnlyObservableCollection<UserVM> Items { get; }

        public UserRepository(ISessionProvider session)
        {
            // The proxy is created here and disposed here; the sub-repositories only subscribe to
            // it.
            _proxy = new UsermanagerApiProxy(session.Router, session);
            _proxy.UserUpdated += _userApiClient_UserUpdated;
            _proxy.Connected += _proxy_Connected;
            UserGroups = new UserGroupRepository(_proxy);
            UserProfiles = new UserProfileRepository(_proxy);
            Items = new SyReadOnlyObservableCollection<UserVM>(_items);
        }
        /// <summary>
        /// Because this is async void, an exception from Load is raised on the synchronization
        /// context, and any error text that Load returns is dropped.
        /// </summary>
        async void _proxy_Connected(object sender, EventArgs e)
        {
            await Load();
        }
        /// <summary>
        /// Disposes the group repository, detaches this class's handlers, then disposes the proxy
        /// it created.
        /// </summary>
        public void Dispose()
        {
            UserGroups.Dispose();
            _proxy.UserUpdated -= _userApiClient_UserUpdated;
            _proxy.Connected -= _proxy_Connected;
            _proxy.Dispose();
        }
        /// <summary>
        /// A known user is removed if flagged deleted and otherwise updated in place; an unknown
        /// user is added unless it is already deleted. Runs through a synchronous dispatcher
        /// Invoke, so the bound collection only changes on the UI thread.
        /// </summary>
        void _userApiClient_UserUpdated(object sender, UsermanagerUserUpdatedEvt e)
        {
            Application.Current.Dispatcher?.Invoke(() =>
            {
                var userId = new UserId(e.UpdatedUser.UserId);
                var item = _items.FirstOrDefault(x => x.Id == userId);
                if (item != null)
                {
                    if (e.UpdatedUser.Deleted)
                    {
                        _items.Remove(item);
                        ItemDeleted?.Invoke(this, new UserUpdatedEventArgs(item));
                        return;
                    }
                    // else
                    item.Update(e.UpdatedUser);
                    // UserVM.Update raises no property change of its own, so this event is how
                    // listeners learn that the user changed.
                    ItemUpdated?.Invoke(this, new UserUpdatedEventArgs(item));
                    return;
                }
                // else
                if (e.UpdatedUser.Deleted) return;
                item = new UserVM(e.UpdatedUser);
                _items.Add(item);
                ItemAdded?.Invoke(this, new UserUpdatedEventArgs(item));
            });
        }
        public UserVM GetById(UserId id)
        {
            return _items.FirstOrDefault(x => x.Id == id);
        }
        public async Task<string> Delete(UserId id)
        {
            return await _proxy.DeleteUserAsyncStr(new UsermanagerDeleteUserReq { UserId = id.InternalId });
        }
        public async Task<string> Rename(UserId userId, string newName)
        {
            return await _proxy.RenameUserAsyncStr(new UsermanagerRenameUserReq
            {
                UserId = userId.InternalId,
                NewName = newName
            });
        }
        /// <summary>
        /// On failure, returns the service's error text and changes nothing. On success, hands the
        /// refill to the GUI thread and returns null. Users are replaced first, then groups, then
        /// profiles, and this Loaded fires after the profiles' own Loaded.
        /// </summary>
        public async Task<string> Load()
        {
            var resp = await _proxy.GetAllUsersAsync(new UsermanagerGetAllUsersReq());
            if (!resp.Common.Success)
            {
                return resp.Common.ErrorMessage;
            }
            Application.Current.SynchronizeToGuiThread(() =>
            {
                _items.Clear();
                foreach (var u in resp.User)
                {
                    _items.Add(new UserVM(u));
                }
                UserGroups.PopulateGroups(resp.UserGroup);
                UserProfiles.PopulateUserProfiles(resp.UserProfile);
                Loaded?.Invoke(this, EventArgs.Empty);
            });
            return null;
        }
    }    
}
