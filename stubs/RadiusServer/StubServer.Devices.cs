using System;
using System.Collections.Generic;
using System.Linq;

namespace RadiusServer
{
	/// <summary>The config item ids the stand-in reads (the client's Ciid scheme).</summary>
	internal static class Cfg
	{
		public const int GroupControlHeadLive = 65;

		public static int Make(int type, int group, int item) => (type << 28) | (group << 21) | (item << 14);
		public static int GroupOf(int ciid) => (ciid >> 21) & 0x7F;
		/// <summary>The ciid without its 14 instance bits.</summary>
		public static int Base(int ciid) => ciid & unchecked((int)0xFFFFC000);

		public static readonly int StockImageIndex = Make(1, 1, 4);
		public static readonly int ControlHeadId = Make(0, 4, 2);
		public static readonly int DeviceState = Make(0, GroupControlHeadLive, 1);
		public static readonly int KduPdu = Make(0, GroupControlHeadLive, 13);
		public static readonly int PushButton = Make(8, GroupControlHeadLive, 21);
	}

	public sealed partial class StubServer
	{
		/// <summary>The simulated KDU heads, by device id.</summary>
		private readonly Dictionary<long, KduDevice> _kdus = new Dictionary<long, KduDevice>();
		/// <summary>Live (group 65) config items a client set on a device, by device id and ciid.</summary>
		private readonly Dictionary<long, Dictionary<int, CfgItem>> _liveItems = new Dictionary<long, Dictionary<int, CfgItem>>();

		private static string CfgValue(Device device, int ciid)
		{
			return device.CfgItem.FirstOrDefault(c => c.Ciid == ciid)?.Value;
		}

		private Device FindDevice(long id)
		{
			return _state.Devices.FirstOrDefault(d => d.Id == id);
		}

		private void HandleDevices(Request r, DevicesApiPdu pdu)
		{
			switch (pdu.PduArgsCase)
			{
				case DevicesApiPdu.PduArgsOneofCase.GetAllDevicesReq:
					Reply(r, new DevicesApiPdu { GetAllDevicesResp = new DevicesGetAllDevicesResp
					{
						Common = Ok(),
						Device = { _state.Devices.Select(d => d.Clone()) },
						DeviceProfile = { _state.DeviceProfiles.Select(p => p.Clone()) }
					} });
					break;
				case DevicesApiPdu.PduArgsOneofCase.GetDefaultProfileItemsReq:
					var profileId = pdu.GetDefaultProfileItemsReq.DeviceProfileId;
					r.Note = $" {profileId}";
					Reply(r, new DevicesApiPdu { GetDefaultProfileItemsResp = _state.DeviceProfiles.Any(p => p.Id == profileId)
						? new DevicesGetDefaultProfileItemsResp { Common = Ok(), CfgItem = { _state.DefaultProfileItems.TryGetValue(profileId, out var items) ? items.Select(c => c.Clone()) : Enumerable.Empty<CfgItem>() } }
						: new DevicesGetDefaultProfileItemsResp { Common = Fail(r, "Unknown device profile") } });
					break;
				case DevicesApiPdu.PduArgsOneofCase.CreateReq:
					var device = new Device { Id = _state.NewId(), DisplayName = pdu.CreateReq.DisplayName, CreatorUserId = r.Session.UserId };
					_state.Devices.Add(device);
					r.Note = $" '{device.DisplayName}' id={device.Id}";
					Reply(r, new DevicesApiPdu { CreateResp = new DevicesCreateResp { Common = Ok(), DeviceId = device.Id } });
					BroadcastDevice(device);
					BroadcastAsset(device.Id);
					break;
				case DevicesApiPdu.PduArgsOneofCase.UpdateReq:
					Reply(r, new DevicesApiPdu { UpdateResp = Generic(UpdateDevice(r, pdu.UpdateReq.Device)) });
					break;
				case DevicesApiPdu.PduArgsOneofCase.DeleteReq:
					var toDelete = FindDevice(pdu.DeleteReq.DeviceId);
					r.Note = $" {pdu.DeleteReq.DeviceId}";
					Reply(r, new DevicesApiPdu { DeleteResp = Generic(toDelete != null ? Ok() : Fail(r, "Unknown device")) });
					if (toDelete != null)
						DeleteDevice(toDelete);
					break;
				case DevicesApiPdu.PduArgsOneofCase.RegisterReq:
					Register(r, pdu.RegisterReq);
					break;
				case DevicesApiPdu.PduArgsOneofCase.DeregisterReq:
					var dereg = pdu.DeregisterReq;
					r.Note = $" {dereg.DeviceId} group {dereg.GroupId}";
					Reply(r, new DevicesApiPdu { DeregisterResp = Generic(Ok()) });
					if (dereg.GroupId == Cfg.GroupControlHeadLive)
						r.Session.ControlHeads.Remove(dereg.DeviceId);
					else if (dereg.GroupId == 0 && r.Session.JoinedDeviceNets.Remove(dereg.DeviceId))
						RefreshMediaNets();
					break;
				case DevicesApiPdu.PduArgsOneofCase.UpdateCiAction:
					UpdateCi(r, pdu.UpdateCiAction);
					break;
				default:
					ReplyError(r, "Unsupported request " + pdu.PduArgsCase);
					break;
			}
		}

		private CommonResp UpdateDevice(Request r, Device update)
		{
			var device = update == null ? null : FindDevice(update.Id);
			r.Note = $" {update?.Id}";
			if (device == null)
				return Fail(r, "Unknown device");
			device.DisplayName = update.DisplayName;
			device.LogonId = update.LogonId;
			device.Password = update.Password;
			device.DeviceKind = update.DeviceKind;
			device.PhysicalId = update.PhysicalId;
			device.Priority = update.Priority;
			device.CfgItem.Clear();
			device.CfgItem.AddRange(update.CfgItem.Select(c => c.Clone()));
			if (_kdus.TryGetValue(device.Id, out var kdu))
				kdu.Name = device.DisplayName;
			BroadcastDevice(device);
			BroadcastAsset(device.Id);
			RefreshMediaNets();
			return Ok();
		}

		private void DeleteDevice(Device device)
		{
			var gone = AssetOf(device);
			gone.Deleted = true;
			_state.Devices.Remove(device);
			_kdus.Remove(device.Id);
			_liveItems.Remove(device.Id);
			foreach (var session in _sessions.Values)
			{
				session.ControlHeads.Remove(device.Id);
				session.JoinedDeviceNets.Remove(device.Id);
			}
			var deleted = device.Clone();
			deleted.Deleted = true;
			BroadcastDevice(deleted);
			Broadcast(ChannelsApi, new ChannelsApiPdu { AssetUpdatedEvt = new ChannelsAssetUpdatedEvt { UpdatedAsset = gone } });
			RemoveMemberEverywhere(device.Id);
			RefreshMediaNets();
		}

		private void BroadcastDevice(Device device)
		{
			Broadcast(DevicesApi, new DevicesApiPdu { DeviceUpdatedEvt = new DevicesDeviceUpdatedEvt { UpdatedDevice = device.Clone() } });
		}

		/// <summary>
		/// Group 65 registers the session as the device's control head: it is answered with the
		/// head's live state, then the device sends its display. Group 0 joins the device's media
		/// net.
		/// </summary>
		private void Register(Request r, DevicesRegisterReq req)
		{
			r.Note = $" {req.DeviceId} group {req.GroupId}";
			var device = FindDevice(req.DeviceId);
			if (device == null)
			{
				Reply(r, new DevicesApiPdu { RegisterResp = new DevicesRegisterResp { Common = Fail(r, "Unknown device") } });
				return;
			}
			if (req.GroupId == 0)
			{
				Reply(r, new DevicesApiPdu { RegisterResp = new DevicesRegisterResp { Common = Ok() } });
				if (r.Session.JoinedDeviceNets.Add(device.Id))
					RefreshMediaNets();
				return;
			}
			if (req.GroupId != Cfg.GroupControlHeadLive)
			{
				Reply(r, new DevicesApiPdu { RegisterResp = new DevicesRegisterResp { Common = Fail(r, "Unknown config item group") } });
				return;
			}
			var controlHead = CfgValue(device, Cfg.ControlHeadId);
			if (string.IsNullOrEmpty(controlHead))
			{
				Reply(r, new DevicesApiPdu { RegisterResp = new DevicesRegisterResp { Common = Fail(r, "The device has no control head") } });
				return;
			}
			r.Session.ControlHeads.Add(device.Id);
			var resp = new DevicesRegisterResp { Common = Ok(), CfgItem = { new CfgItem { Ciid = Cfg.DeviceState, Value = "CONNECTED" } } };
			if (_liveItems.TryGetValue(device.Id, out var live))
				resp.CfgItem.AddRange(live.Values.Select(c => c.Clone()));
			Reply(r, new DevicesApiPdu { RegisterResp = resp });

			if (controlHead.StartsWith("HARRIS-KDU", StringComparison.Ordinal))
				SendKduPdus(r.Session, device.Id, Kdu(device).FullScreen());
		}

		private KduDevice Kdu(Device device)
		{
			if (!_kdus.TryGetValue(device.Id, out var kdu))
				_kdus[device.Id] = kdu = new KduDevice { Name = device.DisplayName };
			return kdu;
		}

		/// <summary>
		/// Config item actions: KDU protocol units (keys, results) and push buttons go to the
		/// simulated head, whose display updates go to every session registered on it; other live
		/// items are kept and passed on; persistent items change the device.
		/// </summary>
		private void UpdateCi(Request r, DevicesUpdateCiAction action)
		{
			r.Note = $" {action.DeviceId}";
			var device = FindDevice(action.DeviceId);
			if (device == null)
			{
				r.Outcome = "ignored: unknown device";
				return;
			}
			var changedLive = new List<CfgItem>();
			var changedDevice = false;
			foreach (var item in action.CfgItem)
			{
				if (Cfg.Base(item.Ciid) == Cfg.KduPdu)
				{
					byte[] bytes;
					try
					{
						bytes = Convert.FromHexString(item.Value ?? "");
					}
					catch (FormatException)
					{
						r.Note += " KDU unit not hex";
						continue;
					}
					var opcode = bytes.Length < 2 ? 0 : bytes[0] << 8 | bytes[1];
					if (opcode == KduDevice.OpKey && bytes.Length >= 3)
					{
						r.Note += " KDU key " + KduDevice.KeyName(bytes[2]);
						BroadcastKduPdus(device.Id, Kdu(device).Key(bytes[2]));
					}
					else
						r.Note += opcode == KduDevice.OpResult ? " KDU result" : $" KDU opcode 0x{opcode:X3} ignored";
				}
				else if (Cfg.Base(item.Ciid) == Cfg.PushButton)
				{
					var key = item.Ciid - Cfg.PushButton;
					r.Note += " push button " + key;
					BroadcastKduPdus(device.Id, Kdu(device).Key(key));
				}
				else if (Cfg.GroupOf(item.Ciid) == Cfg.GroupControlHeadLive)
				{
					if (!_liveItems.TryGetValue(device.Id, out var live))
						_liveItems[device.Id] = live = new Dictionary<int, CfgItem>();
					live[item.Ciid] = item.Clone();
					changedLive.Add(item.Clone());
				}
				else
				{
					var existing = device.CfgItem.FirstOrDefault(c => c.Ciid == item.Ciid);
					if (existing != null)
						existing.Value = item.Value;
					else
						device.CfgItem.Add(item.Clone());
					changedDevice = true;
				}
			}
			if (changedLive.Count > 0)
			{
				var evt = new DevicesApiPdu { CiUpdatedEvt = new DevicesCiUpdatedEvt { DeviceId = device.Id, CfgItem = { changedLive } } };
				foreach (var session in _sessions.Values.Where(s => s.ControlHeads.Contains(device.Id)))
					SendEvent(session, DevicesApi, evt);
			}
			if (changedDevice)
			{
				BroadcastDevice(device);
				BroadcastAsset(device.Id);
			}
		}

		private void BroadcastKduPdus(long deviceId, IEnumerable<byte[]> pdus)
		{
			var list = pdus.ToList();
			foreach (var session in _sessions.Values.Where(s => s.ControlHeads.Contains(deviceId)))
				SendKduPdus(session, deviceId, list);
		}

		/// <summary>The device's display commands: each KDU unit as hex in one KduPdu item, in order.</summary>
		private static void SendKduPdus(Session session, long deviceId, IEnumerable<byte[]> pdus)
		{
			var evt = new DevicesCiUpdatedEvt { DeviceId = deviceId };
			evt.CfgItem.AddRange(pdus.Select(p => new CfgItem { Ciid = Cfg.KduPdu, Value = Convert.ToHexString(p) }));
			SendEvent(session, DevicesApi, new DevicesApiPdu { CiUpdatedEvt = evt });
		}
	}
}
