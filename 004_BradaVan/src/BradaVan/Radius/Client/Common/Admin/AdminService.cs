/*
 * Drives server administration over an admin API proxy: firmware uploads, server-state capture and
 * restore, server settings, and pushing firmware blocks to devices. File transfers are short
 * command sequences on one remote file name. Upload sends Reset, Start, the data blocks and End,
 * while Download sends Start, pulls Data until an empty chunk arrives, then sends End.
 * UploadFirmwareFile and UploadServerState wrap Upload with commands before and after it, and
 * DownloadServerState has the server capture its state before calling Download. Most methods
 * report failure as a returned or logged error string instead of throwing, and null or empty means
 * success.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Tools;
using BradaVan.Common.Visual;
using ProgressIndicator = BradaVan.Common.Visual.ProgressIndicator;
using BradaVan.Radius.Client.Common.Admin.Firmware;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using System.Diagnostics;
using System.Security.Cryptography;

namespace BradaVan.Radius.Client.Common.Admin;

public class AdminService : IDisposable
{
  
  /// <summary>
  /// Bytes per Data command in Upload. For example, 2,500,000 remaining bytes go as 1,000,000,
  /// 1,000,000 and 500,000. PushFirmwareUpdate declares its own local constant with the same name.
  /// </summary>
  private const int TRANSMISSION_BLOCK_SIZE = 1_000_000;
  /// <summary>
  /// Timeout in milliseconds for ordinary commands. The firmware pre-update and post-update steps
  /// and PushFirmwareUpdate pass longer literal values.
  /// </summary>
  private const int DEFAULT_REQUEST_TIMEOUT_MS = 5000;
  
  private static readonly LogSource LS = LogSource.CreateDefault();

  /// <summary>
  /// Kept only so Reconnect can reset the session. The proxy is built from the same session's
  /// router.
  /// </summary>
  private readonly ISessionProvider _session;
  private readonly AdminApiProxy _proxy;

  public AdminService(ISessionProvider session)
  {
    _session = session;
    _proxy = new AdminApiProxy(session.Router, session);
  }

  /// <summary>
  /// Disposes only the proxy this service created, not the session passed in.
  /// </summary>
  public void Dispose()
  {
    _proxy.Dispose();
  }

  /// <summary>
  /// The 16 bytes starting at offset 41 hold the expected MD5 digest. They are copied out and
  /// zeroed before the whole file is hashed, so the digest covers the file with its own slot
  /// blanked. A mismatch throws, and a file shorter than 57 bytes fails with an index exception.
  /// </summary>
  private void CheckMD5(string fileName)
  {
    byte[] data = File.ReadAllBytes(fileName);
    byte[] m = new byte[16];
    for (int i = 0; i < 16; i++)
    {
      m[i] = data[i + 41];
      data[i + 41] = 0;
    }
    byte[] b2 = MD5.Create().ComputeHash(data);

    if (!b2.SequenceEqual(m))
      throw new Exception("File is currupted (MD)");
  }

  public async Task UploadFirmwareFile(Action<string> logFunction, Action<int> progressFunction, string fileName)
  {
    // Runs before the try block, so a digest mismatch or a read error reaches the caller instead
    // of being logged through logFunction.
    CheckMD5(fileName);
    try
    {
      using var fs = File.OpenRead(fileName);
      await UploadFirmwareFile(fs, logFunction, progressFunction);
    }
    catch (Exception ex)
    {
      LS.WriteException(ex);
      logFunction($"Exception: {ex.Message}");
    }
  }

  /// <summary>
  /// Returns true and logs when error is non-empty, which lets each caller stop on the first failed
  /// step. Null or empty counts as success.
  /// </summary>
  bool LogError(string error, Action<string> logFunction)
  {
    if (string.IsNullOrEmpty(error))
      return false;

    logFunction("Error: " + error);
    return true;
  }

  /// <summary>
  /// Runs four steps in order: a pre-update command, the first 512 bytes uploaded as fw.metadata,
  /// the rest of the stream uploaded as fw.bin, and a post-update command that applies the update.
  /// Any step's error ends the chain and is logged, and exceptions are logged without being
  /// rethrown.
  /// </summary>
  public async Task UploadFirmwareFile(Stream stream, Action<string> logFunction, Action<int> progressFunction)
  {
    string remoteFileName = "fw.bin";
    try
    {
      logFunction("Preparing server to receive data...");
      // Allows 20 s for the server to prepare, instead of the 5 s default.
      var r = await SendUploadCommand(CancellationToken.None, AdminUploadCommand.UploadCommandRunPreupdate, remoteFileName, null, 20000);
      if (LogError(r, logFunction))
        return;
      
      var fwHeaderBytes = new byte[512];
      // A stream shorter than 512 bytes, or a read that returns fewer bytes, is treated as a
      // corrupted file.
      if (stream.Read(fwHeaderBytes, 0, fwHeaderBytes.Length) != fwHeaderBytes.Length)
        throw new Exception("Corrupted firmware file.");
      
      var ms = new MemoryStream(fwHeaderBytes);

      r = await Upload(ms, "fw.metadata", logFunction, progressFunction);
      if (LogError(r, logFunction))
        return;

      // The header read has already moved the stream forward, so fw.bin receives only the bytes
      // after the first 512.
      r = await Upload(stream, remoteFileName, logFunction, progressFunction);
      if (LogError(r, logFunction))
        return;

      logFunction("The server will now apply the update...");
      // Applying the update can take minutes, so this waits up to 300 s.
      r = await SendUploadCommand(CancellationToken.None, AdminUploadCommand.UploadCommandRunPostupdate, remoteFileName, null, 300000);
      if (LogError(r, logFunction))
        return;

      logFunction("Server was successfully updated.");
      logFunction("Server will reboot and all connected devices will apply the update.");
    }
    catch (TaskCanceledException ex)
    {
      LS.WriteException(ex);
      LogError(ex.Message, logFunction);
    }
    catch (Exception ex)
    {
      LS.WriteException(ex);
      LogError(ex.Message, logFunction);
    }
  }

  /// <summary>
  /// Has the server capture its state into serverstate.bin, then downloads that file to fileName.
  /// Returns null on success and an error text otherwise. ct reaches only the capture command.
  /// </summary>
  public async Task<string?> DownloadServerState(string fileName, Action<double>? progressCallback = null, CancellationToken ct = default)
  {
    try
    {
      var remoteFileName = "serverstate.bin";
      
      var r = await SendDownloadCommand(ct, AdminDownloadCommand.DownloadCommandRunCaptureConfig, remoteFileName);
      if (!r.Common.Success)
        return r.Common.ErrorMessage;

      return await Download(fileName, remoteFileName, progressCallback);
    }
    catch (TaskCanceledException tcx)
    {
      return tcx.Message;
    }
    catch (Exception ex)
    {
      return $"General exception: {ex.Message}";
    }
  }
  
  private async Task<AdminDownloadResp> SendDownloadCommand(CancellationToken ct, AdminDownloadCommand command, string fileName)
  {
    AdminDownloadReq slvReq = new AdminDownloadReq()
    {
      Command = command,
      FileName = fileName
    };   
    return await _proxy.DownloadAsync(slvReq, ct, DEFAULT_REQUEST_TIMEOUT_MS);
  }

  /// <summary>
  /// Builds one upload request. Null or empty data becomes an empty byte string. Returns the
  /// proxy's error text, and callers treat null or empty as success.
  /// </summary>
  private async Task<string?> SendUploadCommand(CancellationToken ct, AdminUploadCommand command, string fileName, byte[]? data, int timeout = 5000)
  {
    AdminUploadReq slvReq = new AdminUploadReq()
    {
      Command = command,
      FileName = fileName
    };
    if (data is {Length: > 0})
      slvReq.Data = Google.Protobuf.ByteString.CopyFrom(data, 0, data.Length);
    else
      slvReq.Data = Google.Protobuf.ByteString.CopyFrom(Array.Empty<byte>());

    return await _proxy.UploadAsyncStr(slvReq, ct, timeout);
  }

  /// <summary>
  /// Uploads the local file as serverstate.bin, then asks the server to apply it. The callback
  /// receives Upload's log messages, and percentage progress is discarded.
  /// </summary>
  public async Task<string?> UploadServerState(string fileName, Action<string> progressCallback)
  {
    var remoteFileName = "serverstate.bin";
    try
    {
      using (var fs = File.OpenRead(fileName))
      {
        var res = await Upload(fs, remoteFileName, progressCallback, _ => { });
        if (!string.IsNullOrEmpty(res))
          return res;
      }
      
      return await SendUploadCommand(CancellationToken.None, AdminUploadCommand.UploadCommandApplyConfig,
        remoteFileName, null, DEFAULT_REQUEST_TIMEOUT_MS);
    }
    catch (TaskCanceledException tcx)
    {
      return tcx.Message;
    }
    catch (Exception ex)
    {
      LS.WriteException(ex);
      return ex.Message;
    }
  }

  /// <summary>
  /// Sequence is Reset, Start, one Data command per block, then End. The first command that
  /// replies with an error stops the sequence and its error is returned.
  /// </summary>
  public async Task<string?> Upload(Stream stream, string remoteFileName, Action<string> logFunction,
    Action<int> progressFunction)
  {
    logFunction("Uploading data...");
    
    var r = await SendUploadCommand(CancellationToken.None, AdminUploadCommand.UploadCommandReset, remoteFileName, null, DEFAULT_REQUEST_TIMEOUT_MS);
    if (!string.IsNullOrEmpty(r))
      return r;
    r = await SendUploadCommand(CancellationToken.None, AdminUploadCommand.UploadCommandStart, remoteFileName, null, DEFAULT_REQUEST_TIMEOUT_MS);
    if (!string.IsNullOrEmpty(r))
      return r;

    long streamSize = 0;
    long bytesSent = 0;
    bool sizeKnown = true;

    try
    {
      // The size is measured from the current position. A stream that cannot report Length or
      // Position throws here, and then no progress is reported.
      streamSize = stream.Length - stream.Position;
    }
    catch
    {
      sizeKnown = false;
    }

    var buffer = new byte[TRANSMISSION_BLOCK_SIZE];
    if (sizeKnown)
      progressFunction(0);

    int read;
    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
    {
      // Each block gets its own 5 s timeout. The first failure returns at once without sending
      // End.
      r = await SendUploadCommand(CancellationToken.None, AdminUploadCommand.UploadCommandData, remoteFileName, buffer.GetSubset(0, read), DEFAULT_REQUEST_TIMEOUT_MS);
      if (!string.IsNullOrEmpty(r))
        return r;
      bytesSent += read;
      // Progress is a percentage of the bytes measured above. For example, 1,000,000 of 2,500,000
      // bytes gives 40.
      if (sizeKnown)
        progressFunction((int)(100d*bytesSent / streamSize));
    }
      
    r = await SendUploadCommand(CancellationToken.None, AdminUploadCommand.UploadCommandEnd, remoteFileName, null, DEFAULT_REQUEST_TIMEOUT_MS);
    if (!string.IsNullOrEmpty(r))
      return r;

    logFunction("Uploading completed.");
    return "";
  }

  /// <summary>
  /// Start returns the remote size. Data is pulled until an empty chunk arrives, the server
  /// reports a failure or the user cancels, and End is sent after the loop.
  /// </summary>
  public async Task<string?> Download(string localFileName, string remoteFileName, Action<double>? progressCallback = null)
  {
    // If Start fails, the method returns before creating any local file and before sending End.
    var sizeResp = await SendDownloadCommand(CancellationToken.None, AdminDownloadCommand.DownloadCommandStart, remoteFileName);
    if (!sizeResp.Common.Success)
      return sizeResp.Common.ErrorMessage;
    long fileSize = sizeResp.Size;

    string? error = null;
    bool cancellationWasRequested = false;
    var prog = ProgressIndicator.ProgressWindow.Show("Downloading...");
    try
    {
      // The flag is checked only after each chunk, so a cancel takes effect once the pending Data
      // request returns.
      prog.Cancelled += (s, e) => cancellationWasRequested = true;
      progressCallback?.Invoke(0d);
      
      using (var of = File.Create(localFileName))
      {
        // A reported size of zero or less skips the Data loop. That leaves an empty local file,
        // and End is still sent.
        if (fileSize > 0)
        {
          long len = 0;
          while (true)
          {
            var r = await SendDownloadCommand(CancellationToken.None, AdminDownloadCommand.DownloadCommandData, remoteFileName);
            if (!r.Common.Success)
            {
              error = r.Common.ErrorMessage;
              break;
            }
            var bytes = r.Data.ToByteArray();
            len += bytes.Length;
            // Fraction from 0 to 1: 400,000 of 1,600,000 bytes gives 0.25. The window takes a
            // percentage.
            var prc = (double)len / fileSize;
            prog.ProgressUpdate(prc * 100);
            progressCallback?.Invoke(prc);

            // The empty chunk, or the chunk that arrives while a cancel is pending, is not
            // written. A cancelled file is deleted below in any case.
            if (bytes.Length == 0 | cancellationWasRequested)
              break;

            of.Write(bytes, 0, bytes.Length);
          }
        }
      }
      // Sent after a normal exit and after an error break. If an exception escapes the loop, End
      // is skipped and only the window is removed.
      await SendDownloadCommand(CancellationToken.None, AdminDownloadCommand.DownloadCommandEnd, remoteFileName);
    }
    finally
    {
      prog.Remove();
    }
    // On a server error or a cancel the local file is deleted, so a failed download leaves no file
    // behind.
    if (error != null)
    {
      File.Delete(localFileName);
      return error;
    }
    if (cancellationWasRequested)
    {
      File.Delete(localFileName);
      return "Download was cancelled";
    }

    return null;
  }

  /// <summary>
  /// Pairs each requested key with the reply's value at the same position. Returns null after
  /// logging when the server reports failure. Duplicate keys make Dictionary.Add throw.
  /// </summary>
  public async Task<Dictionary<string, string>?> GetServerSettings(string[] keys, CancellationToken ct = default)
  {
    var slvReq = new AdminGetServerSettingsReq()
    {
      Key = { keys }
    };
    
    var resp = await _proxy.GetServerSettingsAsync(slvReq, ct, DEFAULT_REQUEST_TIMEOUT_MS);
    if (!resp.Common.Success)
    {
      LS.WriteError("Error retrieving settings: " + resp.Common.ErrorMessage);
      return null;
    }

    var dict = new Dictionary<string, string>();

    for (int i = 0; i < keys.Length; i++)
      dict.Add(keys[i], resp.Value[i]);

    return dict;
  }

  /// <summary>
  /// Keys and values are paired by position. The proxy's error text is returned as is.
  /// </summary>
  public async Task<string?> SetServerSettings(string[] keys, string[] values, CancellationToken ct = default)
  {
    var slvReq = new AdminSetServerSettingsReq();
    slvReq.Key.AddRange(keys);
    slvReq.Value.AddRange(values);

    return await _proxy.SetServerSettingsAsyncStr(slvReq, ct, DEFAULT_REQUEST_TIMEOUT_MS);
  }

  public async Task Reconnect()
  {
    await _session.Reset();
  }

  /// <summary>
  /// Counterpart of LogError for a success flag: it logs errorText and returns true when success is
  /// false.
  /// </summary>
  private bool IsError(bool success, Action<string> logMethod, string errorText)
  {
    if (!success)
    {
      logMethod($"Error: {errorText}");
      return true;
    }

    return false;
  }

  /// <summary>
  /// The server is sent the new version name and the hash of every block, and it replies with the
  /// indices of the blocks it needs. Those blocks are packed into AdminFirmwareBlockReq messages
  /// until all are sent, and the final message carries LastMessage.
  /// </summary>
  public async Task PushFirmwareUpdate(RadiusSession session, Action<string> logMethod, Action<int> progressMethod, string firmwareFileName)
  {
    IFirmwareProvider? fw = LoadFirmwareFile(firmwareFileName, logMethod);

    if (fw == null)
      return;

    var req = new AdminUpdateFirmwareReq()
    {
      NewVersion = fw.FwInfo.VersionName,
      MasterHash = Google.Protobuf.ByteString.CopyFrom(fw.FwInfo.MasterHash),
    };
    req.AllHashes.AddRange(fw.FwInfo.Blocks.Select(x => Google.Protobuf.ByteString.CopyFrom(x.Hash)));

    logMethod("Initiating firmware update...");
    var updateResp = await _proxy.UpdateFirmwareAsync(req, CancellationToken.None, 30000);
    if (IsError(updateResp.Common.Success, logMethod, updateResp.Common.ErrorMessage))
      return;

    int[] allRequestedBlocks = updateResp.RequestedBlocks.ToArray();
    // The loop below reads blocks[bcnt] as the data for block index allRequestedBlocks[bcnt].
    List<byte[]> blocks = fw.GetBlocks(allRequestedBlocks);

    logMethod($"Sending {allRequestedBlocks.Length} update blocks");
    var sw = Stopwatch.StartNew();
    // Shadows the class constant. A batch keeps taking blocks while its total is at most 3 MiB, so
    // it ends just above that limit. With 1 MiB blocks, totals of 1, 2 and 3 MiB continue and 4
    // MiB stops, so four blocks go per message.
    const int TRANSMISSION_BLOCK_SIZE = 3 * 1024 * 1024;
    int lastPerc = -1;
    // bcnt counts the blocks queued across all batches and serves as the position in both arrays.
    int bcnt = 0;
    do
    {
      var blockResp = new AdminFirmwareBlockReq();
      int currentBlockSize = 0;

      if (allRequestedBlocks.Length == 0) //non upgradable version, just force a reboot
      {
        blockResp.LastMessage = true;
        var rebootResp = await _proxy.FirmwareBlockAsync(blockResp, CancellationToken.None, 30000);
        if (!rebootResp.Common.Success)
          logMethod(rebootResp.Common.ErrorMessage);
        break;
      }

      do
      {
        // Ends the final batch early once every requested block has been queued.
        if (bcnt == allRequestedBlocks.Length)
          break;

        int blockIndex = allRequestedBlocks[bcnt];
        // The compression flag is looked up by the block's firmware index, while its data is taken
        // by position in blocks.
        var block = new FirmwareBlock()
        {
          Index = blockIndex,
          IsCompressed = fw.FwInfo.Blocks[blockIndex].IsCompressed,
          Data = Google.Protobuf.ByteString.CopyFrom(blocks[bcnt]),
        };
        currentBlockSize += blocks[bcnt].Length;
        blockResp.Blocks.Add(block);
        bcnt++;
        // Progress counts queued blocks, not bytes sent. For example, 3 of 8 gives 37, and it is
        // reported only when the whole number changes.
        int prc = (int)(100d * ((double)bcnt / allRequestedBlocks.Length));
        if (prc != lastPerc)
        {
          lastPerc = prc;
          progressMethod(prc);
        }
      } while (currentBlockSize <= TRANSMISSION_BLOCK_SIZE);

      if (bcnt == allRequestedBlocks.Length)
        blockResp.LastMessage = true;
      var resp = await _proxy.FirmwareBlockAsync(blockResp, CancellationToken.None, 30000);

      // A failed batch logs the server error and ends the transfer, and the elapsed time is still
      // logged.
      if (!resp.Common.Success)
      {
        logMethod(resp.Common.ErrorMessage);
        break;
      }

    } while (bcnt != allRequestedBlocks.Length);

    logMethod($"Done after {Math.Round(sw.Elapsed.TotalSeconds)}s");
  }

  /// <summary>
  /// Any exception while loading the firmware file is logged and turned into null, so
  /// PushFirmwareUpdate just returns.
  /// </summary>
  private IFirmwareProvider? LoadFirmwareFile(string firmwareFileName, Action<string> logMethod)
  {
    try
    {
      return new FirmwareProvider(firmwareFileName);
    }
    catch (Exception ex)
    {
      logMethod("Error loading firmware file: " + ex.Message);
    }
    return null;
  }
}
