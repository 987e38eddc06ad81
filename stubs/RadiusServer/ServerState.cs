using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Google.Protobuf;

namespace RadiusServer
{
	/// <summary>
	/// The stand-in's configuration state: what the data file holds, what a server-state download
	/// returns and what an upload replaces. Each item is the protocol's own message, kept in its
	/// Google.Protobuf JSON form inside one JSON object (see seed.json).
	/// Assets and media nets are not stored: every user and every device is an asset, and every
	/// enabled channel and every joined device net is a media net, built from this state on demand.
	/// </summary>
	internal sealed class ServerState
	{
		/// <summary>The site id of this server: the upper 32 bits of every id it hands out.</summary>
		public int OwnUsid = 1;
		public List<UserGroup> UserGroups = new List<UserGroup>();
		public List<User> Users = new List<User>();
		public List<UserProfile> UserProfiles = new List<UserProfile>();
		public List<Channel> Channels = new List<Channel>();
		public List<Site> Sites = new List<Site>();
		public List<DeviceProfile> DeviceProfiles = new List<DeviceProfile>();
		/// <summary>Per device profile id, the config items GetDefaultProfileItems hands out.</summary>
		public Dictionary<int, List<CfgItem>> DefaultProfileItems = new Dictionary<int, List<CfgItem>>();
		public List<Device> Devices = new List<Device>();
		public Dictionary<string, string> ServerSettings = new Dictionary<string, string>();

		private long _nextItemId = 1;

		/// <summary>
		/// A fresh id of this site: OwnUsid in the upper 32 bits, a running item number below.
		/// </summary>
		public long NewId()
		{
			return ((long)OwnUsid << 32) | _nextItemId++;
		}

		public static ServerState Parse(string json)
		{
			var state = new ServerState();
			using (var doc = JsonDocument.Parse(json))
			{
				var root = doc.RootElement;
				if (root.TryGetProperty("ownUsid", out var usid))
					state.OwnUsid = usid.GetInt32();
				state.UserGroups = ParseList<UserGroup>(root, "userGroups");
				state.Users = ParseList<User>(root, "users");
				state.UserProfiles = ParseList<UserProfile>(root, "userProfiles");
				state.Channels = ParseList<Channel>(root, "channels");
				state.Sites = ParseList<Site>(root, "sites");
				state.DeviceProfiles = ParseList<DeviceProfile>(root, "deviceProfiles");
				state.Devices = ParseList<Device>(root, "devices");
				if (root.TryGetProperty("defaultProfileItems", out var defaults))
				{
					foreach (var p in defaults.EnumerateObject())
						state.DefaultProfileItems[int.Parse(p.Name)] = p.Value.EnumerateArray().Select(x => JsonParser.Default.Parse<CfgItem>(x.GetRawText())).ToList();
				}
				if (root.TryGetProperty("serverSettings", out var settings))
				{
					foreach (var p in settings.EnumerateObject())
						state.ServerSettings[p.Name] = p.Value.GetString() ?? "";
				}
			}

			// Item numbers continue after the highest one of this site in the data.
			var ids = state.UserGroups.Select(x => x.UserGroupId)
				.Concat(state.Users.Select(x => x.UserId))
				.Concat(state.UserProfiles.Select(x => x.UserProfileId))
				.Concat(state.Channels.Select(x => x.ChannelId))
				.Concat(state.Sites.Select(x => x.Id))
				.Concat(state.Devices.Select(x => x.Id))
				.Where(x => (x >> 32) == state.OwnUsid)
				.Select(x => x & 0xffffffffL);
			state._nextItemId = ids.DefaultIfEmpty(0).Max() + 1;
			return state;
		}

		private static List<T> ParseList<T>(JsonElement root, string name) where T : IMessage<T>, new()
		{
			if (!root.TryGetProperty(name, out var list))
				return new List<T>();
			return list.EnumerateArray().Select(x => JsonParser.Default.Parse<T>(x.GetRawText())).ToList();
		}

		/// <summary>
		/// The state in the data file's form. Channels that need no persistence (monitor channels
		/// of sessions) are left out.
		/// </summary>
		public string ToJson()
		{
			var ms = new MemoryStream();
			using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
			{
				w.WriteStartObject();
				w.WriteNumber("ownUsid", OwnUsid);
				WriteList(w, "userGroups", UserGroups);
				WriteList(w, "users", Users);
				WriteList(w, "userProfiles", UserProfiles);
				WriteList(w, "channels", Channels.Where(x => x.PersistenceRequired));
				WriteList(w, "sites", Sites);
				WriteList(w, "deviceProfiles", DeviceProfiles);
				w.WriteStartObject("defaultProfileItems");
				foreach (var p in DefaultProfileItems)
					WriteList(w, p.Key.ToString(), p.Value);
				w.WriteEndObject();
				WriteList(w, "devices", Devices);
				w.WriteStartObject("serverSettings");
				foreach (var p in ServerSettings)
					w.WriteString(p.Key, p.Value);
				w.WriteEndObject();
				w.WriteEndObject();
			}
			return Encoding.UTF8.GetString(ms.ToArray());
		}

		private static void WriteList(Utf8JsonWriter w, string name, IEnumerable<IMessage> items)
		{
			w.WriteStartArray(name);
			foreach (var item in items)
				w.WriteRawValue(JsonFormatter.Default.Format(item));
			w.WriteEndArray();
		}
	}
}
