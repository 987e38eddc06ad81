using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RadiusServer
{
	public sealed partial class StubServer
	{
		/// <summary>The user talking on each media net; absent or 0 when nobody is.</summary>
		private readonly Dictionary<long, long> _talkers = new Dictionary<long, long>();

		private void HandleMedia(Request r, MediaApiPdu pdu)
		{
			switch (pdu.PduArgsCase)
			{
				case MediaApiPdu.PduArgsOneofCase.GetAllMediaNetsReq:
					Reply(r, new MediaApiPdu { GetAllMediaNetsResp = new MediaGetAllMediaNetsResp { Common = Ok(), MediaNet = { r.Session.SentNets.Values.Select(n => n.Clone()) } } });
					r.Note = $" {r.Session.SentNets.Count} nets";
					break;
				case MediaApiPdu.PduArgsOneofCase.SignalMediaEndpointStateAction:
					var signal = pdu.SignalMediaEndpointStateAction;
					var state = new AssetState { Receiving = signal.Receiving, Transmitting = signal.Sending };
					r.Note = $" receiving={signal.Receiving} sending={signal.Sending}";
					_assetStates[r.Session.UserId] = state;
					Broadcast(ChannelsApi, new ChannelsApiPdu { AssetStateUpdatedEvt = new ChannelsAssetStateUpdatedEvt { UserId = r.Session.UserId, UpdatedAssetState = state.Clone() } });
					break;
				default:
					ReplyError(r, "Unsupported request " + pdu.PduArgsCase);
					break;
			}
		}

		/// <summary>
		/// The media nets a session belongs to: every enabled channel its user is a member of, and
		/// every device net it joined. Net id = channel id or device id.
		/// </summary>
		private List<(long NetId, string Name)> NetsOf(Session s)
		{
			var nets = _state.Channels.Where(c => c.Enabled && c.Member.Any(m => m.MemberId == s.UserId)).Select(c => (c.ChannelId, c.DisplayName)).ToList();
			foreach (var deviceId in s.JoinedDeviceNets)
			{
				var device = FindDevice(deviceId);
				if (device != null && nets.All(n => n.Item1 != deviceId))
					nets.Add((device.Id, device.DisplayName));
			}
			return nets;
		}

		/// <summary>
		/// Recomputes every session's media nets (each member session has its own SSRC on a net and
		/// lists the others' as OtherSsrcs) and sends the nets that changed, appeared or went
		/// (Deleted) as NetUpdatedEvt.
		/// </summary>
		private void RefreshMediaNets()
		{
			var membership = _sessions.Values.ToDictionary(s => s, NetsOf);
			foreach (var (session, nets) in membership)
			{
				foreach (var left in session.Ssrcs.Keys.Where(id => nets.All(n => n.NetId != id)).ToList())
					session.Ssrcs.Remove(left);
				foreach (var net in nets.Where(n => !session.Ssrcs.ContainsKey(n.NetId)))
					session.Ssrcs[net.NetId] = _nextSsrc++;
			}
			foreach (var (session, nets) in membership)
			{
				var address = new UriBuilder("rtptcp", session.Connection.LocalAddress.ToString(), MediaPort).Uri.ToString();
				var view = new Dictionary<long, MediaNet>();
				foreach (var (netId, name) in nets)
				{
					var net = new MediaNet { NetId = netId, Name = name, DestMediaAddress = address, MyMediaAddress = address, MySsrc = session.Ssrcs[netId] };
					net.OtherSsrcs.AddRange(_sessions.Values.Where(o => o != session && o.Ssrcs.ContainsKey(netId)).Select(o => o.Ssrcs[netId]).OrderBy(x => x));
					view[netId] = net;
				}
				foreach (var net in view.Values)
				{
					if (!session.SentNets.TryGetValue(net.NetId, out var old) || !old.Equals(net))
						SendEvent(session, MediaApi, new MediaApiPdu { NetUpdatedEvt = new MediaMediaNetUpdatedEvt { UpdatedMediaNet = net.Clone() } });
				}
				foreach (var old in session.SentNets.Values.Where(n => !view.ContainsKey(n.NetId)))
				{
					var gone = old.Clone();
					gone.Deleted = true;
					SendEvent(session, MediaApi, new MediaApiPdu { NetUpdatedEvt = new MediaMediaNetUpdatedEvt { UpdatedMediaNet = gone } });
				}
				session.SentNets = view;
			}
		}

		/// <summary>
		/// The TCP media endpoint: the first frame names the session ("SID=&lt;sid&gt;"); every later
		/// frame is one RTP packet, relayed to the other sessions of the net its SSRC belongs to. A
		/// packet with audio makes its sender the net's talker; a header-only packet ends the talk.
		/// </summary>
		private void OnMediaFrame(MediaConnection connection, byte[] frame)
		{
			lock (_sync)
			{
				if (connection.Session == null)
				{
					var text = Encoding.ASCII.GetString(frame);
					if (text.StartsWith("SID=", StringComparison.Ordinal) && _sessions.TryGetValue(text.Substring(4), out var owner))
					{
						connection.Session = owner;
						owner.MediaConnections.Add(connection);
						Log($"#{connection.Id} media endpoint of session {owner.Sid}");
					}
					else
					{
						Log($"#{connection.Id} media endpoint refused: unknown session");
						connection.Close();
					}
					return;
				}

				if (frame.Length < 12)
					return;
				var session = connection.Session;
				var ssrc = (uint)(frame[8] << 24 | frame[9] << 16 | frame[10] << 8 | frame[11]);
				var netId = session.Ssrcs.Where(x => x.Value == ssrc).Select(x => (long?)x.Key).FirstOrDefault();
				if (netId == null)
					return;
				foreach (var other in _sessions.Values.Where(o => o != session && o.Ssrcs.ContainsKey(netId.Value)))
				{
					foreach (var media in other.MediaConnections)
						media.SendFrame(frame);
				}
				if (frame.Length > 12)
					SetTalker(netId.Value, session, ssrc);
				else if (_talkers.TryGetValue(netId.Value, out var talker) && talker == session.UserId)
					SetTalker(netId.Value, null, 0);
			}
		}

		/// <summary>Tells the net's member sessions who talks now (user 0: nobody).</summary>
		private void SetTalker(long netId, Session talker, uint ssrc)
		{
			var userId = talker?.UserId ?? 0;
			if (_talkers.TryGetValue(netId, out var current) ? current == userId : userId == 0)
				return;
			_talkers[netId] = userId;
			var name = talker == null ? "" : UserOf(talker)?.DisplayName ?? "";
			Log($"net {netId}: talker {(talker == null ? "none" : name)}");
			foreach (var session in _sessions.Values.Where(s => s.Ssrcs.ContainsKey(netId)))
			{
				SendEvent(session, MediaApi, new MediaApiPdu { TalkerChangedEvt = new MediaTalkerChangedEvt { NetId = netId, NewSsrc = (int)ssrc, UserId = userId, UserDisplayName = name } });
				SendEvent(session, ChannelsApi, new ChannelsApiPdu { TalkerChangedEvt = new ChannelsTalkerChangedEvt { NetId = netId, UserId = userId } });
			}
		}
	}
}
