using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Google.Protobuf;

namespace RadiusServer
{
	public sealed partial class StubServer
	{
		/// <summary>Largest Data chunk of a download, as the client's uploads use.</summary>
		private const int DownloadBlockSize = 1_000_000;
		private const string ServerStateFile = "serverstate.bin";

		/// <summary>Files uploaded to the server, or captured on it, by name.</summary>
		private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();

		private sealed class FirmwareUpdate
		{
			public string Version;
			public List<ByteString> Hashes;
			public HashSet<int> Requested;
			public Dictionary<int, byte[]> Received = new Dictionary<int, byte[]>();
		}

		/// <summary>The installed firmware: its version and block hashes (none until a first update).</summary>
		private string _firmwareVersion = "";
		private List<ByteString> _firmwareHashes = new List<ByteString>();
		private FirmwareUpdate _firmwareUpdate;

		private void HandleAdmin(Request r, AdminApiPdu pdu)
		{
			switch (pdu.PduArgsCase)
			{
				case AdminApiPdu.PduArgsOneofCase.GetServerSettingsReq:
					var keys = pdu.GetServerSettingsReq.Key;
					r.Note = " " + string.Join(",", keys);
					Reply(r, new AdminApiPdu { GetServerSettingsResp = new AdminGetServerSettingsResp
					{
						Common = Ok(),
						Value = { keys.Select(k => _state.ServerSettings.TryGetValue(k, out var v) ? v : "") }
					} });
					break;
				case AdminApiPdu.PduArgsOneofCase.SetServerSettingsReq:
					var set = pdu.SetServerSettingsReq;
					r.Note = " " + string.Join(",", set.Key);
					if (set.Key.Count != set.Value.Count)
					{
						Reply(r, new AdminApiPdu { SetServerSettingsResp = Generic(Fail(r, "Keys and values do not pair up")) });
						break;
					}
					// LICENSE_KEY is stored like any other setting: it grants no licence here.
					for (var i = 0; i < set.Key.Count; i++)
						_state.ServerSettings[set.Key[i]] = set.Value[i];
					Reply(r, new AdminApiPdu { SetServerSettingsResp = Generic(Ok()) });
					break;
				case AdminApiPdu.PduArgsOneofCase.UploadReq:
					var upload = pdu.UploadReq;
					r.Note = $" {upload.Command} '{upload.FileName}'" + (upload.Data.IsEmpty ? "" : $" {upload.Data.Length} bytes");
					var error = UploadCommand(r, (int)upload.Command, upload.FileName, upload.Data.ToByteArray());
					Reply(r, new AdminApiPdu { UploadResp = Generic(error == null ? Ok() : Fail(r, error)) });
					break;
				case AdminApiPdu.PduArgsOneofCase.DownloadReq:
					Reply(r, new AdminApiPdu { DownloadResp = Download(r, pdu.DownloadReq) });
					break;
				case AdminApiPdu.PduArgsOneofCase.UpdateFirmwareReq:
					Reply(r, new AdminApiPdu { UpdateFirmwareResp = StartFirmwareUpdate(r, pdu.UpdateFirmwareReq) });
					break;
				case AdminApiPdu.PduArgsOneofCase.FirmwareBlockReq:
					Reply(r, new AdminApiPdu { FirmwareBlockResp = new AdminFirmwareBlockResp { Common = FirmwareBlocks(r, pdu.FirmwareBlockReq) } });
					break;
				default:
					ReplyError(r, "Unsupported request " + pdu.PduArgsCase);
					break;
			}
		}

		/// <summary>
		/// An upload command (admin and auth share the numbering): Reset, Start, Data, End build the
		/// named file; Apply config loads serverstate.bin as the server's state; Execute, run update
		/// and the pre/post update steps accept what was uploaded. Null means success.
		/// </summary>
		private string UploadCommand(Request r, int command, string fileName, byte[] data)
		{
			var uploads = r.Connection.Uploads;
			switch (command)
			{
				case 0: // reset
					uploads.Remove(fileName);
					return null;
				case 1: // start
					uploads[fileName] = new MemoryStream();
					return null;
				case 2: // data
					if (!uploads.TryGetValue(fileName, out var pending))
						return $"No upload of {fileName} started";
					pending.Write(data, 0, data.Length);
					return null;
				case 3: // end
					if (!uploads.Remove(fileName, out var done))
						return $"No upload of {fileName} started";
					_files[fileName] = done.ToArray();
					return null;
				case 4: // execute
				case 5: // run update
					return _files.ContainsKey(fileName) ? null : $"{fileName} was not uploaded";
				case 6: // apply config
					if (!_files.TryGetValue(fileName, out var stateFile))
						return $"{fileName} was not uploaded";
					ServerState state;
					try
					{
						state = ServerState.Parse(Encoding.UTF8.GetString(stateFile));
					}
					catch (Exception ex)
					{
						return "Invalid server state: " + ex.Message;
					}
					r.After = () => ApplyState(state);
					return null;
				case 7: // pre-update
					_files.Remove("fw.metadata");
					_files.Remove(fileName);
					return null;
				case 8: // post-update
					if (!_files.TryGetValue(fileName, out var image) || !_files.TryGetValue("fw.metadata", out var header))
						return "No update was uploaded";
					Log($"update applied: fw.metadata {header.Length} bytes, {fileName} {image.Length} bytes");
					return null;
				default:
					return "Unknown upload command " + command;
			}
		}

		/// <summary>
		/// The uploaded state replaces the server's: every session ends, so every client logs on
		/// again and loads the new state.
		/// </summary>
		private void ApplyState(ServerState state)
		{
			_state = state;
			foreach (var session in _sessions.Values.ToList())
				EndSession(session, "server state replaced");
			_kdus.Clear();
			_liveItems.Clear();
			_talkers.Clear();
			_assetStates.Clear();
			Log("server state replaced");
		}

		/// <summary>Capture writes the state as serverstate.bin; Start gives the size, Data the next chunk (empty at the end).</summary>
		private AdminDownloadResp Download(Request r, AdminDownloadReq req)
		{
			var name = req.FileName;
			r.Note = $" {req.Command} '{name}'";
			var downloads = r.Connection.Downloads;
			switch (req.Command)
			{
				case AdminDownloadCommand.DownloadCommandRunCaptureConfig:
					_files[name] = Encoding.UTF8.GetBytes(_state.ToJson());
					return new AdminDownloadResp { Common = Ok(), Size = _files[name].Length };
				case AdminDownloadCommand.DownloadCommandStart:
					if (!_files.TryGetValue(name, out var file))
						return new AdminDownloadResp { Common = Fail(r, $"No file {name}") };
					downloads[name] = 0;
					return new AdminDownloadResp { Common = Ok(), Size = file.Length };
				case AdminDownloadCommand.DownloadCommandData:
					if (!_files.TryGetValue(name, out var data) || !downloads.TryGetValue(name, out var position))
						return new AdminDownloadResp { Common = Fail(r, $"No download of {name} started") };
					var count = Math.Min(DownloadBlockSize, data.Length - position);
					downloads[name] = position + count;
					r.Note += $" {count} bytes";
					return new AdminDownloadResp { Common = Ok(), Data = ByteString.CopyFrom(data, position, count), Size = data.Length };
				case AdminDownloadCommand.DownloadCommandEnd:
					downloads.Remove(name);
					return new AdminDownloadResp { Common = Ok() };
				default:
					return new AdminDownloadResp { Common = Fail(r, "Unknown download command " + req.Command) };
			}
		}

		/// <summary>Asks for the blocks whose hash differs from the installed firmware's.</summary>
		private AdminUpdateFirmwareResp StartFirmwareUpdate(Request r, AdminUpdateFirmwareReq req)
		{
			var requested = Enumerable.Range(0, req.AllHashes.Count)
				.Where(i => i >= _firmwareHashes.Count || !_firmwareHashes[i].Equals(req.AllHashes[i]))
				.ToList();
			_firmwareUpdate = new FirmwareUpdate { Version = req.NewVersion, Hashes = req.AllHashes.ToList(), Requested = requested.ToHashSet() };
			r.Note = $" '{req.NewVersion}' {req.AllHashes.Count} blocks, {requested.Count} requested";
			return new AdminUpdateFirmwareResp { Common = Ok(), RequestedBlocks = { requested } };
		}

		/// <summary>Takes requested blocks; the last message installs the update once every requested block is in.</summary>
		private CommonResp FirmwareBlocks(Request r, AdminFirmwareBlockReq req)
		{
			var update = _firmwareUpdate;
			r.Note = $" {req.Blocks.Count} blocks" + (req.LastMessage ? ", last" : "");
			if (update == null)
				return Fail(r, "No firmware update in progress");
			foreach (var block in req.Blocks)
			{
				if (!update.Requested.Contains((int)block.Index))
					return Fail(r, $"Block {block.Index} was not requested");
				update.Received[(int)block.Index] = block.Data.ToByteArray();
			}
			if (!req.LastMessage)
				return Ok();
			var missing = update.Requested.Where(i => !update.Received.ContainsKey(i)).OrderBy(i => i).ToList();
			if (missing.Count > 0)
				return Fail(r, "Missing blocks: " + string.Join(",", missing));
			_firmwareVersion = update.Version;
			_firmwareHashes = update.Hashes;
			_firmwareUpdate = null;
			Log($"firmware '{_firmwareVersion}' installed ({update.Received.Count} blocks received)");
			return Ok();
		}
	}
}
