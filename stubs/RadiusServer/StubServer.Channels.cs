using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RadiusServer
{
	public sealed partial class StubServer
	{
		/// <summary>How long a GetAllChannels waits for the session's GetAllAssets before it is answered anyway.</summary>
		private const int ChannelsWaitForAssetsMs = 2000;

		/// <summary>Asset state per user, as their clients last signalled it.</summary>
		private readonly Dictionary<long, AssetState> _assetStates = new Dictionary<long, AssetState>();
		private readonly Dictionary<Session, List<Request>> _pendingChannelLists = new Dictionary<Session, List<Request>>();

		private void HandleChannels(Request r, ChannelsApiPdu pdu)
		{
			switch (pdu.PduArgsCase)
			{
				case ChannelsApiPdu.PduArgsOneofCase.GetAllAssetsReq:
					Reply(r, new ChannelsApiPdu { GetAllAssetsResp = new ChannelsGetAllAssetsResp { Common = Ok(), Asset = { Assets() } } });
					r.Session.AssetsAnswered = true;
					r.After = () => AnswerPendingChannelLists(r.Session);
					break;
				case ChannelsApiPdu.PduArgsOneofCase.GetAllChannelsReq:
					if (r.Session.AssetsAnswered)
					{
						ReplyAllChannels(r);
						break;
					}
					// Channel members are loaded against the assets: the list waits for GetAllAssets.
					if (!_pendingChannelLists.TryGetValue(r.Session, out var pending))
						_pendingChannelLists[r.Session] = pending = new List<Request>();
					pending.Add(r);
					r.Deferred = true;
					var session = r.Session;
					_ = Task.Delay(ChannelsWaitForAssetsMs).ContinueWith(_ => { lock (_sync) AnswerPendingChannelLists(session); });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.GetSiteNameReq:
					var site = _state.Sites.FirstOrDefault(s => s.Usid == pdu.GetSiteNameReq.SiteId);
					r.Note = $" {pdu.GetSiteNameReq.SiteId}";
					Reply(r, new ChannelsApiPdu { GetSiteNameResp = site == null
						? new ChannelsGetSiteNameResp { Common = Fail(r, "Unknown site") }
						: new ChannelsGetSiteNameResp { Common = Ok(), SiteName = site.DisplayName } });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.GetChannelReq:
					var found = FindChannel(pdu.GetChannelReq.ChannelId);
					Reply(r, new ChannelsApiPdu { GetChannelResp = found == null
						? new ChannelsGetChannelResp { Common = Fail(r, "Unknown channel") }
						: new ChannelsGetChannelResp { Common = Ok(), Channel = found.Clone() } });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.CreateReq:
					Reply(r, new ChannelsApiPdu { CreateResp = Generic(CreateChannel(r, pdu.CreateReq.Channel)) });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.DeleteReq:
					r.Note = $" {pdu.DeleteReq.ChannelId}";
					var deleted = FindChannel(pdu.DeleteReq.ChannelId) != null;
					Reply(r, new ChannelsApiPdu { DeleteResp = Generic(deleted ? Ok() : Fail(r, "Unknown channel")) });
					if (deleted)
						DeleteChannel(pdu.DeleteReq.ChannelId);
					break;
				case ChannelsApiPdu.PduArgsOneofCase.UpdateReq:
					Reply(r, new ChannelsApiPdu { UpdateResp = Generic(ChangeChannel(r, pdu.UpdateReq.Channel?.ChannelId ?? 0, c =>
					{
						var u = pdu.UpdateReq.Channel;
						c.DisplayName = u.DisplayName;
						c.Enabled = u.Enabled;
						c.PersistenceRequired = u.PersistenceRequired;
						c.IsPatch = u.IsPatch;
						c.IsMonitorChannel = u.IsMonitorChannel;
						c.Member.Clear();
						c.Member.AddRange(DistinctMembers(u.Member));
					})) });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.RenameReq:
					Reply(r, new ChannelsApiPdu { RenameResp = Generic(ChangeChannel(r, pdu.RenameReq.ChannelId, c => c.DisplayName = pdu.RenameReq.NewName)) });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.SetEnabledReq:
					Reply(r, new ChannelsApiPdu { SetEnabledResp = Generic(ChangeChannel(r, pdu.SetEnabledReq.ChannelId, c => c.Enabled = pdu.SetEnabledReq.Enabled)) });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.AddMembersReq:
					Reply(r, new ChannelsApiPdu { AddMembersResp = Generic(ChangeChannel(r, pdu.AddMembersReq.ChannelId, c =>
					{
						var members = DistinctMembers(c.Member.Where(m => pdu.AddMembersReq.Member.All(n => n.MemberId != m.MemberId)).Concat(pdu.AddMembersReq.Member)).ToList();
						c.Member.Clear();
						c.Member.AddRange(members);
					})) });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.RemoveMembersReq:
					Reply(r, new ChannelsApiPdu { RemoveMembersResp = Generic(ChangeChannel(r, pdu.RemoveMembersReq.ChannelId, c =>
					{
						var members = c.Member.Where(m => !pdu.RemoveMembersReq.UserId.Contains(m.MemberId)).ToList();
						c.Member.Clear();
						c.Member.AddRange(members);
					})) });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.StartMonitoringAssetReq:
					Reply(r, new ChannelsApiPdu { StartMonitoringAssetResp = Generic(StartMonitoring(r, pdu.StartMonitoringAssetReq.AssetId)) });
					break;
				case ChannelsApiPdu.PduArgsOneofCase.StopMonitoringAssetReq:
					var assetId = pdu.StopMonitoringAssetReq.AssetId;
					r.Note = $" {assetId}";
					Reply(r, new ChannelsApiPdu { StopMonitoringAssetResp = Generic(Ok()) });
					if (r.Session.MonitorChannels.Remove(assetId, out var monitorChannel))
						DeleteChannel(monitorChannel);
					break;
				default:
					ReplyError(r, "Unsupported request " + pdu.PduArgsCase);
					break;
			}
		}

		private void ReplyAllChannels(Request r)
		{
			Reply(r, new ChannelsApiPdu { GetAllChannelsResp = new ChannelsGetAllChannelsResp { Common = Ok(), Channel = { _state.Channels.Select(c => c.Clone()) } } });
		}

		private void AnswerPendingChannelLists(Session session)
		{
			if (!_pendingChannelLists.Remove(session, out var pending))
				return;
			foreach (var r in pending)
			{
				if (_sessions.ContainsKey(session.Sid))
					ReplyAllChannels(r);
				else
					r.Outcome = "dropped: session ended";
				LogRequest(r);
			}
		}

		private Channel FindChannel(long id)
		{
			return _state.Channels.FirstOrDefault(c => c.ChannelId == id);
		}

		private static IEnumerable<ChannelMember> DistinctMembers(IEnumerable<ChannelMember> members)
		{
			return members.GroupBy(m => m.MemberId).Select(g => g.Last().Clone());
		}

		private CommonResp CreateChannel(Request r, Channel request)
		{
			if (request == null)
				return Fail(r, "No channel given");
			var channel = new Channel
			{
				ChannelId = _state.NewId(),
				DisplayName = request.DisplayName,
				Enabled = request.Enabled,
				PersistenceRequired = request.PersistenceRequired,
				IsPatch = request.IsPatch,
				IsMonitorChannel = request.IsMonitorChannel,
				CreatorUserId = r.Session.UserId,
				Member = { DistinctMembers(request.Member) }
			};
			AddChannel(channel);
			r.Note = $" '{channel.DisplayName}' id={channel.ChannelId}";
			return Ok();
		}

		private void AddChannel(Channel channel)
		{
			_state.Channels.Add(channel);
			BroadcastChannel(channel);
			// Profiles that take new channels automatically get it assigned.
			if (!channel.IsMonitorChannel)
			{
				foreach (var profile in _state.UserProfiles.Where(p => p.AutoAddChannels))
				{
					profile.AssignedChannel.Add(channel.ChannelId);
					BroadcastProfile(profile);
				}
			}
			RefreshMediaNets();
		}

		/// <summary>Applies a change to a channel, then tells every client and updates the media nets.</summary>
		private CommonResp ChangeChannel(Request r, long channelId, System.Action<Channel> change)
		{
			r.Note = $" {channelId}";
			var channel = FindChannel(channelId);
			if (channel == null)
				return Fail(r, "Unknown channel");
			change(channel);
			BroadcastChannel(channel);
			RefreshMediaNets();
			return Ok();
		}

		private void DeleteChannel(long channelId)
		{
			var channel = FindChannel(channelId);
			if (channel == null)
				return;
			_state.Channels.Remove(channel);
			var gone = channel.Clone();
			gone.Deleted = true;
			BroadcastChannel(gone);
			foreach (var profile in _state.UserProfiles.Where(p => p.AssignedChannel.Contains(channelId)).ToList())
			{
				profile.AssignedChannel.Remove(channelId);
				BroadcastProfile(profile);
			}
			foreach (var session in _sessions.Values)
			{
				foreach (var monitored in session.MonitorChannels.Where(x => x.Value == channelId).Select(x => x.Key).ToList())
					session.MonitorChannels.Remove(monitored);
			}
			_talkers.Remove(channelId);
			RefreshMediaNets();
		}

		/// <summary>
		/// Monitoring an asset is a monitor channel of the session's user and that asset; the
		/// client's channel repository turns it into the asset's listening state.
		/// </summary>
		private CommonResp StartMonitoring(Request r, long assetId)
		{
			r.Note = $" {assetId}";
			var asset = Assets().FirstOrDefault(a => a.AssetId == assetId);
			if (asset == null)
				return Fail(r, "Unknown asset");
			if (r.Session.MonitorChannels.ContainsKey(assetId))
				return Ok();
			var channel = new Channel
			{
				ChannelId = _state.NewId(),
				DisplayName = "Monitor " + asset.DisplayName,
				Enabled = true,
				IsMonitorChannel = true,
				CreatorUserId = r.Session.UserId,
				Member =
				{
					new ChannelMember { MemberId = r.Session.UserId, CanListen = true },
					new ChannelMember { MemberId = assetId, CanTalk = true }
				}
			};
			r.Session.MonitorChannels[assetId] = channel.ChannelId;
			AddChannel(channel);
			return Ok();
		}

		/// <summary>Takes a deleted user or device out of every channel.</summary>
		private void RemoveMemberEverywhere(long memberId)
		{
			foreach (var channel in _state.Channels.Where(c => c.Member.Any(m => m.MemberId == memberId)).ToList())
			{
				var members = channel.Member.Where(m => m.MemberId != memberId).ToList();
				channel.Member.Clear();
				channel.Member.AddRange(members);
				BroadcastChannel(channel);
			}
		}

		private void BroadcastChannel(Channel channel)
		{
			Broadcast(ChannelsApi, new ChannelsApiPdu { ChannelUpdatedEvt = new ChannelsChannelUpdatedEvt { UpdatedChannel = channel.Clone() } });
		}

		// ------------------------------------------------------------------ assets

		/// <summary>Every user and every device is an asset.</summary>
		private IEnumerable<Asset> Assets()
		{
			return _state.Users.Select(AssetOf).Concat(_state.Devices.Select(AssetOf));
		}

		private Asset AssetOf(User user)
		{
			return new Asset
			{
				AssetId = user.UserId,
				DisplayName = user.DisplayName,
				AssetKind = AssetKind.User,
				StockImageIndex = user.StockImageIndex,
				LoggedOn = _sessions.Values.Any(s => s.UserId == user.UserId),
				AssetState = _assetStates.TryGetValue(user.UserId, out var state) ? state.Clone() : new AssetState()
			};
		}

		/// <summary>A device asset is always logged on: the stand-in's devices are always linked.</summary>
		private static Asset AssetOf(Device device)
		{
			int.TryParse(CfgValue(device, Cfg.StockImageIndex), out var image);
			return new Asset
			{
				AssetId = device.Id,
				DisplayName = device.DisplayName,
				AssetKind = AssetKind.Device,
				PhysicalId = device.PhysicalId,
				StockImageIndex = image,
				LoggedOn = true,
				AssetState = new AssetState(),
				ControlHead = CfgValue(device, Cfg.ControlHeadId) ?? "",
				DeviceId = device.Id
			};
		}

		/// <summary>The current asset of that id, or a deleted one when none is left.</summary>
		private void BroadcastAsset(long assetId)
		{
			var asset = Assets().FirstOrDefault(a => a.AssetId == assetId) ?? new Asset { AssetId = assetId, Deleted = true };
			Broadcast(ChannelsApi, new ChannelsApiPdu { AssetUpdatedEvt = new ChannelsAssetUpdatedEvt { UpdatedAsset = asset } });
		}
	}
}
