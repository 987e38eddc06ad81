using System;
using System.Linq;

namespace RadiusServer
{
	public sealed partial class StubServer
	{
		private void HandleAuth(Request r, AuthApiPdu pdu)
		{
			switch (pdu.PduArgsCase)
			{
				case AuthApiPdu.PduArgsOneofCase.LogonReq:
					Logon(r, pdu.LogonReq);
					break;
				case AuthApiPdu.PduArgsOneofCase.LogoffReq:
					Reply(r, new AuthApiPdu { LogoffResp = Generic(Ok()) });
					var reason = "logged off" + (string.IsNullOrEmpty(pdu.LogoffReq.Reason) ? "" : ": " + pdu.LogoffReq.Reason);
					r.After = () => EndSession(r.Session, reason);
					break;
				case AuthApiPdu.PduArgsOneofCase.KeepAliveReq:
					Reply(r, new AuthApiPdu { KeepAliveResp = Generic(Ok()) });
					break;
				case AuthApiPdu.PduArgsOneofCase.SwitchUserProfileReq:
					SwitchUserProfile(r, pdu.SwitchUserProfileReq);
					break;
				case AuthApiPdu.PduArgsOneofCase.UploadReq:
					var upload = pdu.UploadReq;
					r.Note = $" {upload.Command} '{upload.FileName}'";
					var error = UploadCommand(r, (int)upload.Command, upload.FileName, upload.Data.ToByteArray());
					Reply(r, new AuthApiPdu { UploadResp = Generic(error == null ? Ok() : Fail(r, error)) });
					break;
				default:
					ReplyError(r, "Unsupported request " + pdu.PduArgsCase);
					break;
			}
		}

		private void Logon(Request r, AuthLogonReq req)
		{
			r.Note = $" '{req.LogonId}'";
			var user = _state.Users.FirstOrDefault(u => u.LogonId != "" && string.Equals(u.LogonId, req.LogonId, StringComparison.OrdinalIgnoreCase));
			if (user == null || user.Password != req.Password)
			{
				Reply(r, new AuthApiPdu { LogonResp = new AuthLogonResp { Common = Fail(r, "Wrong logon id or password") } });
				return;
			}
			var profiles = user.UserProfileId.Select(FindProfile).Where(p => p != null).ToList();
			if (profiles.Count == 0)
			{
				Reply(r, new AuthApiPdu { LogonResp = new AuthLogonResp { Common = Fail(r, "The user has no user profile") } });
				return;
			}

			// One session per uplink: a logon on a connection ends the one it had.
			if (r.Connection.Session != null)
				EndSession(r.Connection.Session, "replaced by a new logon");
			var session = new Session
			{
				Sid = Guid.NewGuid().ToString("N"),
				UserId = user.UserId,
				ActiveProfileId = profiles[0].UserProfileId,
				Connection = r.Connection
			};
			_sessions[session.Sid] = session;
			r.Connection.Session = session;
			r.Session = session;

			// The stand-in holds no licence: LicenseInfo is never set, whatever LICENSE_KEY says.
			var info = new AuthSessionInfo
			{
				Sid = session.Sid,
				UserId = user.UserId,
				UserDisplayName = user.DisplayName,
				ActiveUserProfile = profiles[0].Clone(),
				MyUsid = _state.OwnUsid
			};
			info.UserProfileChoice.AddRange(profiles.Select(p => new UserProfileChoice { UserProfileId = p.UserProfileId, Name = p.DisplayName }));
			Reply(r, new AuthApiPdu { LogonResp = new AuthLogonResp { Common = Ok(), SessionInfo = info } });
			r.Note += $" sid={session.Sid}";

			BroadcastAsset(user.UserId);
			RefreshMediaNets();
		}

		private void SwitchUserProfile(Request r, SwitchUserProfileReq req)
		{
			r.Note = $" {req.UserProfileId}";
			var user = UserOf(r.Session);
			var profile = FindProfile(req.UserProfileId);
			if (user == null || profile == null || !user.UserProfileId.Contains(req.UserProfileId))
			{
				Reply(r, new AuthApiPdu { SwitchUserProfileResp = new SwitchUserProfileResp { Common = Fail(r, "The user profile is not assigned to this user") } });
				return;
			}
			r.Session.ActiveProfileId = profile.UserProfileId;
			Reply(r, new AuthApiPdu { SwitchUserProfileResp = new SwitchUserProfileResp { Common = Ok(), ActiveUserProfile = profile.Clone() } });
		}

		private UserProfile FindProfile(long id)
		{
			return _state.UserProfiles.FirstOrDefault(p => p.UserProfileId == id);
		}
	}
}
