#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
public enum RdisRadioPortMode {
  /// <summary>
  /// Invalid is 0, so a default-initialized port mode reads as Invalid.
  /// </summary>
  [pbr::OriginalName("INVALID")] Invalid = 0,
  [pbr::OriginalName("RADIO")] Radio = 1,
  [pbr::OriginalName("REMOTE")] Remote = 2,
}
/// <summary>
///  Status Code
/// </summary>
public enum RdisResultCode {
  /// <summary>
  ///  No problem encountered 
  /// </summary>
  [pbr::OriginalName("OK")] Ok = 0,
  /// <summary>
  ///  An undefined error encountered 
  /// </summary>
  [pbr::OriginalName("ERROR")] Error = 1,
  /// <summary>
  ///  Wait before resending the command 
  /// </summary>
  [pbr::OriginalName("WAIT")] Wait = 3,
}
#endregion


#endregion Designer generated code
