/*
 * Keeps the client's list of user profile view models in step with the user manager service.
 * PopulateUserProfiles fills the list from a full snapshot, and the proxy's UserProfileUpdated
 * pushes then add, update or remove single entries on the dispatcher thread, each followed by the
 * matching item event. Create, Update, Rename and Delete only send requests through the shared
 * proxy and return its string result. UserProfileId packs a site number and an item number into
 * one long used for lookups and requests.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
namespace BradaVan.Radius.Client.Common.Users.Profiles
{
    [DebuggerStepThrough]
    public class UserProfileUpdatedEventArgs : ItemUpdatedEventArgs<UserProfileVM>
    {
        public UserProfileUpdatedEventArgs(UserProfileVM item) : base(item) { }
    }
    /// <summary>
    /// The site number is the upper 32 bits: raw 12884901893 (3 shifted left 32, plus 5) gives
    /// SiteId 3, ItemId 5, text "3.5", and "N" returns 12884901893.
    /// </summary>
    public struct UserProfileId : IComparable, IEquatable<UserProfileId>
    {
        readonly long _backingField;
        public UserProfileId(long id)
        {
            _backingField = id;
        }
        public int SiteId => (int)(_backingField >> 32);
        /// <summary>
        /// Keeps only the low 31 bits, so bit 31 of the raw value never appears in ItemId.
        /// </summary>
        public int ItemId => (int)(_backingField & 0x7fffffffL);
        public long InternalId => _backingField;

        public bool Equals(UserProfileId other)
        {
            return other.SiteId == SiteId && other.ItemId == ItemId;
        }
        /// <summary>
        /// Orders by SiteId, then ItemId; the unboxing cast throws on null or another type.
        /// </summary>
        public int CompareTo(object obj)
        {
            var c = (UserProfileId)obj;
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
            // Defers to ValueType.Equals on the boxed fields; == and != use the typed Equals
            // instead.
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            // Site 3, item 5 gives 3 * 171717 + 5 = 515156.
            return SiteId * 171717 + ItemId;
        }
        public static bool operator ==(UserProfileId c1, UserProfileId c2)
        {
            return c1.Equals(c2);
        }
        public static bool operator !=(UserProfileId c1, UserProfileId c2)
        {
            return !c1.Equals(c2);
        }
    }

    public class UserProfileRepository : IUserProfileRepository, IGenericRepository<UserProfileUpdatedEventArgs, UserProfileVM, UserProfileId>, IDisposable
    {
        readonly UsermanagerApiProxy _proxy;

        public event EventHandler<UserProfileUpdatedEventArgs> ItemAdded;
        public event EventHandler<UserProfileUpdatedEventArgs> ItemUpdated;
        public event EventHandler<UserProfileUpdatedEventArgs> ItemDeleted;
        public event EventHandler Loaded;
        public SyReadOnlyObservableCollection<UserProfileVM> Items { get; }

        readonly ObservableCollection<UserProfileVM> _items = new ObservableCollection<UserProfileVM>();

        public UserProfileRepository(UsermanagerApiProxy proxy)
        {
            _proxy = proxy;
            // This class does not create the proxy; Dispose only detaches this handler.
            _proxy.UserProfileUpdated += _userApiClient_UserProfileUpdated;
            Items = new SyReadOnlyObservableCollection<UserProfileVM>(_items);
        }
        public void Dispose()
        {
            _proxy.UserProfileUpdated -= _userApiClient_UserProfileUpdated;
        }
        /// <summary>
        /// Runs synchronously through the dispatcher so the bound collection only changes on the UI
        /// thread. A known profile is removed if flagged deleted and otherwise updated in place; an
        /// unknown one is added, unless it is already deleted, in which case nothing happens.
        /// </summary>
        void _userApiClient_UserProfileUpdated(object sender, UsermanagerUserProfileUpdatedEvt e)
        {
            Application.Current.Dispatcher?.Invoke(() =>
            {
                var id = new UserProfileId(e.UpdatedUserProfile.UserProfileId);
                var item = _items.FirstOrDefault(x => x.Id == id);
                if (item != null)
                {
                    if (e.UpdatedUserProfile.Deleted)
                    {
                        _items.Remove(item);
                        ItemDeleted?.Invoke(this, new UserProfileUpdatedEventArgs(item));
                        return;
                    }

                    // else 
                    item.Update(e.UpdatedUserProfile);
                    // The view model changed in place, so the collection raises nothing and this
                    // event is the only notice of the update.
                    ItemUpdated?.Invoke(this, new UserProfileUpdatedEventArgs(item));
                    return;
                }
                if (e.UpdatedUserProfile.Deleted) return;
                item = new UserProfileVM(e.UpdatedUserProfile);
                _items.Add(item);
                ItemAdded?.Invoke(this, new UserProfileUpdatedEventArgs(item));
            });
        }
        public UserProfileVM GetById(UserProfileId id)
        {
            return _items.FirstOrDefault(x => x.Id == id);
        }
        /// <summary>
        /// Sends the full packed id; the list is left as it is until a push arrives.
        /// </summary>
        public async Task<string> Delete(UserProfileId id)
        {
            return await _proxy.DeleteUserProfileAsyncStr(new UsermanagerDeleteUserProfileReq
            {
                UserProfileId = id.InternalId
            });
        }

        public async Task<string> Rename(UserProfileId userProfileId, string newName)
        {
            return await _proxy.RenameUserProfileAsyncStr(new UsermanagerRenameUserProfileReq
            {
                NewName = newName,
                UserProfileId = userProfileId.InternalId
            });
        }
        public async Task<string> Create(UserProfile dto)
        {
            return await _proxy.CreateUserProfileAsyncStr(new UsermanagerCreateUserProfileReq { UserProfile = dto });
        }
        public async Task<string> Update(UserProfile dto)
        {
            return await _proxy.UpdateUserProfileAsyncStr(new UsermanagerUpdateUserProfileReq { UserProfile = dto });
        }
        /// <summary>
        /// Replaces the list with a snapshot, then raises Loaded. It touches the bound collection,
        /// so it must run on the UI thread, as UserRepository.Load arranges.
        /// </summary>
        public void PopulateUserProfiles(IEnumerable<UserProfile> userProfiles)
        {
            _items.Clear();
            foreach (var p in userProfiles)
            {
                _items.Add(new UserProfileVM(p));
            }
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }
}
