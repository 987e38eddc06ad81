#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums

/// <summary>
///  Download to client 
/// </summary>
public enum AdminDownloadCommand {
  /// <summary>
  /// Protobuf sends these numbers, not the names, so renumbering breaks peers. Values 3 to 19 have
  /// no name here.
  /// </summary>
  [pbr::OriginalName("DOWNLOAD_COMMAND_START")] DownloadCommandStart = 0,
  [pbr::OriginalName("DOWNLOAD_COMMAND_DATA")] DownloadCommandData = 1,
  [pbr::OriginalName("DOWNLOAD_COMMAND_END")] DownloadCommandEnd = 2,
  /// <summary>
  /// Runs capture configuration tool and returns .cap file
  /// </summary>
  [pbr::OriginalName("DOWNLOAD_COMMAND_RUN_CAPTURE_CONFIG")] DownloadCommandRunCaptureConfig = 20,
}
/// <summary>
///  Upload to controlHead 
/// </summary>
public enum AdminUploadCommand {
  /// <summary>
  /// A default-initialized value is 0, so an unset command reads as Reset.
  /// </summary>
  [pbr::OriginalName("UPLOAD_COMMAND_RESET")] UploadCommandReset = 0,
  [pbr::OriginalName("UPLOAD_COMMAND_START")] UploadCommandStart = 1,
  [pbr::OriginalName("UPLOAD_COMMAND_DATA")] UploadCommandData = 2,
  [pbr::OriginalName("UPLOAD_COMMAND_END")] UploadCommandEnd = 3,
  [pbr::OriginalName("UPLOAD_COMMAND_EXECUTE")] UploadCommandExecute = 4,
  /// <summary>
  /// Keep 5 reserved under this name so that later values keep their numbers.
  /// </summary>
  [pbr::OriginalName("UPLOAD_COMMAND_RUN_UPDATE_OBSOLETE")] UploadCommandRunUpdateObsolete = 5,
  /// <summary>
  /// Uploads .cfg file and runs whole config on DFC310S hardware
  /// </summary>
  [pbr::OriginalName("UPLOAD_COMMAND_APPLY_CONFIG")] UploadCommandApplyConfig = 6,
  [pbr::OriginalName("UPLOAD_COMMAND_RUN_PREUPDATE")] UploadCommandRunPreupdate = 7,
  [pbr::OriginalName("UPLOAD_COMMAND_RUN_POSTUPDATE")] UploadCommandRunPostupdate = 8,
}
/// <summary>
///  Authorization-RD1501A 
/// </summary>
public enum AuthUploadCommand {
  /// <summary>
  /// Values match AdminUploadCommand by number, but 5 is RunUpdate here. The two enums only convert
  /// with a cast.
  /// </summary>
  [pbr::OriginalName("UPLOAD_COMMAND_RESET")] UploadCommandReset = 0,
  [pbr::OriginalName("UPLOAD_COMMAND_START")] UploadCommandStart = 1,
  [pbr::OriginalName("UPLOAD_COMMAND_DATA")] UploadCommandData = 2,
  [pbr::OriginalName("UPLOAD_COMMAND_END")] UploadCommandEnd = 3,
  [pbr::OriginalName("UPLOAD_COMMAND_EXECUTE")] UploadCommandExecute = 4,
  [pbr::OriginalName("UPLOAD_COMMAND_RUN_UPDATE")] UploadCommandRunUpdate = 5,
  /// <summary>
  /// Uploads .cfg file and runs whole config on RD1501 hardware
  /// </summary>
  [pbr::OriginalName("UPLOAD_COMMAND_APPLY_CONFIG")] UploadCommandApplyConfig = 6,
}
#endregion


#endregion Designer generated code
