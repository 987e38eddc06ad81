using System.Linq;

namespace RadiusServer
{
	public sealed partial class StubServer
	{
		private void HandleUsermanager(Request r, UsermanagerApiPdu pdu)
		{
			switch (pdu.PduArgsCase)
			{
				case UsermanagerApiPdu.PduArgsOneofCase.GetAllUsersReq:
					Reply(r, new UsermanagerApiPdu { GetAllUsersResp = new UsermanagerGetAllUsersResp
					{
						Common = Ok(),
						User = { _state.Users.Select(x => x.Clone()) },
						UserGroup = { _state.UserGroups.Select(x => x.Clone()) },
						UserProfile = { _state.UserProfiles.Select(x => x.Clone()) }
					} });
					break;

				case UsermanagerApiPdu.PduArgsOneofCase.CreateUserReq:
					Reply(r, new UsermanagerApiPdu { CreateUserResp = Generic(SaveUser(r, pdu.CreateUserReq.User, true)) });
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.UpdateUserReq:
					Reply(r, new UsermanagerApiPdu { UpdateUserResp = Generic(SaveUser(r, pdu.UpdateUserReq.User, false)) });
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.RenameUserReq:
					var renamed = _state.Users.FirstOrDefault(u => u.UserId == pdu.RenameUserReq.UserId);
					r.Note = $" {pdu.RenameUserReq.UserId} '{pdu.RenameUserReq.NewName}'";
					if (renamed != null)
						renamed.DisplayName = pdu.RenameUserReq.NewName;
					Reply(r, new UsermanagerApiPdu { RenameUserResp = Generic(renamed != null ? Ok() : Fail(r, "Unknown user")) });
					if (renamed != null)
						BroadcastUser(renamed);
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.DeleteUserReq:
					var user = _state.Users.FirstOrDefault(u => u.UserId == pdu.DeleteUserReq.UserId);
					r.Note = $" {pdu.DeleteUserReq.UserId}";
					Reply(r, new UsermanagerApiPdu { DeleteUserResp = Generic(user != null ? Ok() : Fail(r, "Unknown user")) });
					if (user != null)
					{
						var gone = AssetOf(user);
						gone.Deleted = true;
						_state.Users.Remove(user);
						var deleted = user.Clone();
						deleted.Deleted = true;
						Broadcast(UsermanagerApi, new UsermanagerApiPdu { UserUpdatedEvt = new UsermanagerUserUpdatedEvt { UpdatedUser = deleted } });
						Broadcast(ChannelsApi, new ChannelsApiPdu { AssetUpdatedEvt = new ChannelsAssetUpdatedEvt { UpdatedAsset = gone } });
						RemoveMemberEverywhere(user.UserId);
						RefreshMediaNets();
					}
					break;

				case UsermanagerApiPdu.PduArgsOneofCase.CreateUserGroupReq:
					Reply(r, new UsermanagerApiPdu { CreateUserGroupResp = Generic(SaveGroup(r, pdu.CreateUserGroupReq.UserGroup, true)) });
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.UpdateUserGroupReq:
					Reply(r, new UsermanagerApiPdu { UpdateUserGroupResp = Generic(SaveGroup(r, pdu.UpdateUserGroupReq.UserGroup, false)) });
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.RenameUserGroupReq:
					var renamedGroup = _state.UserGroups.FirstOrDefault(g => g.UserGroupId == pdu.RenameUserGroupReq.UserGroupId);
					r.Note = $" {pdu.RenameUserGroupReq.UserGroupId} '{pdu.RenameUserGroupReq.NewName}'";
					if (renamedGroup != null)
						renamedGroup.DisplayName = pdu.RenameUserGroupReq.NewName;
					Reply(r, new UsermanagerApiPdu { RenameUserGroupResp = Generic(renamedGroup != null ? Ok() : Fail(r, "Unknown user group")) });
					if (renamedGroup != null)
						BroadcastGroup(renamedGroup);
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.DeleteUserGroupReq:
					var groupId = pdu.DeleteUserGroupReq.UserGroupId;
					var group = _state.UserGroups.FirstOrDefault(g => g.UserGroupId == groupId);
					r.Note = $" {groupId}";
					CommonResp result;
					if (group == null)
						result = Fail(r, "Unknown user group");
					else if (_state.Users.Any(u => u.UserGroupId == groupId) || _state.UserGroups.Any(g => g.ParentUserGroupId == groupId))
						result = Fail(r, "The user group is not empty");
					else
						result = Ok();
					Reply(r, new UsermanagerApiPdu { DeleteUserGroupResp = Generic(result) });
					if (result.Success)
					{
						_state.UserGroups.Remove(group);
						var deleted = group.Clone();
						deleted.Deleted = true;
						BroadcastGroup(deleted);
					}
					break;

				case UsermanagerApiPdu.PduArgsOneofCase.CreateUserProfileReq:
					var created = pdu.CreateUserProfileReq.UserProfile?.Clone() ?? new UserProfile();
					created.UserProfileId = _state.NewId();
					created.Deleted = false;
					created.AccessRights ??= new AccessRights();
					_state.UserProfiles.Add(created);
					r.Note = $" '{created.DisplayName}' id={created.UserProfileId}";
					Reply(r, new UsermanagerApiPdu { CreateUserProfileResp = Generic(Ok()) });
					BroadcastProfile(created);
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.UpdateUserProfileReq:
					var update = pdu.UpdateUserProfileReq.UserProfile;
					var index = update == null ? -1 : _state.UserProfiles.FindIndex(p => p.UserProfileId == update.UserProfileId);
					r.Note = $" {update?.UserProfileId}";
					if (index >= 0)
					{
						var stored = update.Clone();
						stored.Deleted = false;
						_state.UserProfiles[index] = stored;
					}
					Reply(r, new UsermanagerApiPdu { UpdateUserProfileResp = Generic(index >= 0 ? Ok() : Fail(r, "Unknown user profile")) });
					if (index >= 0)
						BroadcastProfile(_state.UserProfiles[index]);
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.RenameUserProfileReq:
					var renamedProfile = FindProfile(pdu.RenameUserProfileReq.UserProfileId);
					r.Note = $" {pdu.RenameUserProfileReq.UserProfileId} '{pdu.RenameUserProfileReq.NewName}'";
					if (renamedProfile != null)
						renamedProfile.DisplayName = pdu.RenameUserProfileReq.NewName;
					Reply(r, new UsermanagerApiPdu { RenameUserProfileResp = Generic(renamedProfile != null ? Ok() : Fail(r, "Unknown user profile")) });
					if (renamedProfile != null)
						BroadcastProfile(renamedProfile);
					break;
				case UsermanagerApiPdu.PduArgsOneofCase.DeleteUserProfileReq:
					var profileId = pdu.DeleteUserProfileReq.UserProfileId;
					var profile = FindProfile(profileId);
					r.Note = $" {profileId}";
					Reply(r, new UsermanagerApiPdu { DeleteUserProfileResp = Generic(profile != null ? Ok() : Fail(r, "Unknown user profile")) });
					if (profile != null)
					{
						_state.UserProfiles.Remove(profile);
						var deleted = profile.Clone();
						deleted.Deleted = true;
						BroadcastProfile(deleted);
						foreach (var holder in _state.Users.Where(u => u.UserProfileId.Contains(profileId)).ToList())
						{
							holder.UserProfileId.Remove(profileId);
							BroadcastUser(holder);
						}
					}
					break;
				default:
					ReplyError(r, "Unsupported request " + pdu.PduArgsCase);
					break;
			}
		}

		/// <summary>Create (new id) or update (the whole user as sent) of a user.</summary>
		private CommonResp SaveUser(Request r, User user, bool create)
		{
			if (user == null)
				return Fail(r, "No user given");
			r.Note = create ? $" '{user.DisplayName}'" : $" {user.UserId}";
			var index = _state.Users.FindIndex(u => u.UserId == user.UserId);
			if (!create && index < 0)
				return Fail(r, "Unknown user");
			if (_state.UserGroups.All(g => g.UserGroupId != user.UserGroupId))
				return Fail(r, "Unknown user group");
			var stored = user.Clone();
			stored.Deleted = false;
			if (create)
				stored.UserId = _state.NewId();
			if (stored.LogonId != "" && _state.Users.Any(u => u.UserId != stored.UserId && string.Equals(u.LogonId, stored.LogonId, System.StringComparison.OrdinalIgnoreCase)))
				return Fail(r, "The logon id is already in use");
			if (create)
			{
				_state.Users.Add(stored);
				r.Note += $" id={stored.UserId}";
			}
			else
				_state.Users[index] = stored;
			BroadcastUser(stored);
			return Ok();
		}

		/// <summary>Create (new id) or update (rename, move) of a user group; a group never moves below itself.</summary>
		private CommonResp SaveGroup(Request r, UserGroup group, bool create)
		{
			if (group == null)
				return Fail(r, "No user group given");
			r.Note = create ? $" '{group.DisplayName}'" : $" {group.UserGroupId}";
			var index = _state.UserGroups.FindIndex(g => g.UserGroupId == group.UserGroupId);
			if (!create && index < 0)
				return Fail(r, "Unknown user group");
			if (group.ParentUserGroupId != 0 && _state.UserGroups.All(g => g.UserGroupId != group.ParentUserGroupId))
				return Fail(r, "Unknown parent user group");
			if (!create)
			{
				for (var parent = group.ParentUserGroupId; parent != 0; parent = _state.UserGroups.FirstOrDefault(g => g.UserGroupId == parent)?.ParentUserGroupId ?? 0)
				{
					if (parent == group.UserGroupId)
						return Fail(r, "A user group cannot move below itself");
				}
			}
			var stored = group.Clone();
			stored.Deleted = false;
			if (create)
			{
				stored.UserGroupId = _state.NewId();
				_state.UserGroups.Add(stored);
				r.Note += $" id={stored.UserGroupId}";
			}
			else
				_state.UserGroups[index] = stored;
			BroadcastGroup(stored);
			return Ok();
		}

		/// <summary>A user is also an asset: both kinds of client list hear of the change.</summary>
		private void BroadcastUser(User user)
		{
			Broadcast(UsermanagerApi, new UsermanagerApiPdu { UserUpdatedEvt = new UsermanagerUserUpdatedEvt { UpdatedUser = user.Clone() } });
			BroadcastAsset(user.UserId);
		}

		private void BroadcastGroup(UserGroup group)
		{
			Broadcast(UsermanagerApi, new UsermanagerApiPdu { UserGroupUpdatedEvt = new UsermanagerUserGroupUpdatedEvt { UpdatedUserGroup = group.Clone() } });
		}

		private void BroadcastProfile(UserProfile profile)
		{
			Broadcast(UsermanagerApi, new UsermanagerApiPdu { UserProfileUpdatedEvt = new UsermanagerUserProfileUpdatedEvt { UpdatedUserProfile = profile.Clone() } });
		}
	}
}
