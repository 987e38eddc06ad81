using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;

namespace BradaVan.Radius.Client.Common.Users.Groups
{
	/// <summary>
	/// Keeps an observable list of user-group view models in step with the server. Server update
	/// events add, replace or remove entries on the UI thread and raise the matching event. The
	/// request methods only send to the proxy and return its string result. Their effect reaches
	/// the list only when the server's update event arrives. PopulateGroups replaces the whole list
	/// and raises Loaded.
	/// </summary>
	public class UserGroupRepository : IUserGroupRepository
	{
		private readonly ObservableCollection<UserGroupVM> _items = new ObservableCollection<UserGroupVM>();
		private readonly UsermanagerApiProxy _proxy;

		public event EventHandler<UserGroupUpdatedEventArgs> ItemAdded;
		public event EventHandler<UserGroupUpdatedEventArgs> ItemUpdated;
		public event EventHandler<UserGroupUpdatedEventArgs> ItemDeleted;
		public event EventHandler Loaded;

		/// <summary>
		/// Read-only view over _items, so outside code sees changes but cannot edit the list.
		/// </summary>
		public SyReadOnlyObservableCollection<UserGroupVM> Items { get; }

		public UserGroupRepository(UsermanagerApiProxy proxy)
		{
			_proxy = proxy;
			_proxy.UserGroupUpdated += _userApiClient_UserGroupUpdated;

			Items = new SyReadOnlyObservableCollection<UserGroupVM>(_items);
		}

		public void Dispose()
		{
			_proxy.UserGroupUpdated -= _userApiClient_UserGroupUpdated;
		}

		private void _userApiClient_UserGroupUpdated(object sender, UsermanagerUserGroupUpdatedEvt e)
		{
			// Invoke runs the change synchronously on the UI thread, where the bound collection
			// lives. If there is no dispatcher, the update is skipped.
			Application.Current.Dispatcher?.Invoke(() =>
			{
				var id = new UserGroupId(e.UpdatedUserGroup.UserGroupId);
				// Linear search by ID. The typed == compares SiteId and ItemId.
				var existed = _items.FirstOrDefault(x => x.Id == id);
				if (existed != null)
				{
					if (e.UpdatedUserGroup.Deleted)
					{
						_items.Remove(existed);
						ItemDeleted?.Invoke(this, new UserGroupUpdatedEventArgs(existed));
					}
					else
					{
						// Updates in place, keeping the same view-model instance for existing
						// references.
						existed.Update(e.UpdatedUserGroup);
						ItemUpdated?.Invoke(this, new UserGroupUpdatedEventArgs(existed));
					}
				}
				else if (!e.UpdatedUserGroup.Deleted)
				{
					var add = new UserGroupVM(e.UpdatedUserGroup);
					_items.Add(add);
					ItemAdded?.Invoke(this, new UserGroupUpdatedEventArgs(add));
				}
			});
		}

		public UserGroupVM GetById(UserGroupId id)
		{
			return _items.FirstOrDefault(x => x.Id == id);
		}

		public async Task<string> Delete(UserGroupId id)
		{
			var req = new UsermanagerDeleteUserGroupReq
			{
				UserGroupId = id.InternalId
			};
			// The list is not changed here; a later UserGroupUpdated event does that.
			var ret = await _proxy.DeleteUserGroupAsyncStr(req);
			return ret;
		}


		public async Task<string> Rename(UserGroupId userGroupId, string newName)
		{
			var req = new UsermanagerRenameUserGroupReq
			{
				NewName = newName,
				UserGroupId = userGroupId.InternalId
			};
			var ret = await _proxy.RenameUserGroupAsyncStr(req);
			return ret;
		}

		public async Task<string> Create(UserGroup dto)
		{
			var req = new UsermanagerCreateUserGroupReq
			{
				UserGroup = dto
			};
			return await _proxy.CreateUserGroupAsyncStr(req);
		}

		public async Task<string> Update(UserGroup dto)
		{
			var req = new UsermanagerUpdateUserGroupReq
			{
				UserGroup = dto
			};
			return await _proxy.UpdateUserGroupAsyncStr(req);
		}


		public void PopulateGroups(IEnumerable<UserGroup> groups)
		{
			// Clearing first means an empty input leaves an empty list, and Loaded still fires.
			_items.Clear();
			foreach (var user in groups) _items.Add(new UserGroupVM(user));
			Loaded?.Invoke(this, EventArgs.Empty);
		}
	}
}
