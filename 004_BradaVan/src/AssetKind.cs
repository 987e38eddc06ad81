#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
public enum AssetKind {
  [pbr::OriginalName("Unknown")] Unknown = 0,
  [pbr::OriginalName("User")] User = 1,
  [pbr::OriginalName("Device")] Device = 2,
  /// <summary>Radios are the device assets: an alias of Device for the asset picker.</summary>
  [pbr::OriginalName("Device", PreferredAlias = false)] USERRadio = 2,
}
#endregion


#endregion Designer generated code
