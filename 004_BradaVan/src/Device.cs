/*
 * Defines four protocol buffer message types for device requests and responses: one carries a
 * display name, one a 64-bit device ID, one a whole Device message, and one a list of CfgItem
 * messages paired with a device ID. Each type holds a common header as field 1 and follows the
 * same cycle. The static Parser makes an empty instance, and MergeFrom(CodedInputStream) fills it
 * tag by tag. CalculateSize and WriteTo serialize only fields that differ from their defaults,
 * while Clone, Equals and GetHashCode copy or compare the set fields together with any unknown
 * fields. Tags that match no known field are kept in an unknown field set, so they survive a parse
 * and re-serialize round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Request carrying a CommonReq header (field 1) and a display name string (field 3); no field 2 is
/// defined, so a field-2 tag read from the wire lands in the unknown field set.
/// </summary>
public sealed class DevicesCreateReq : pb::IMessage<DevicesCreateReq> {
  /// <summary>
  /// Shared parser whose factory yields a blank message for MergeFrom to fill, so each parse
  /// produces its own new instance.
  /// </summary>
  private static readonly pb::MessageParser<DevicesCreateReq> _parser = new pb::MessageParser<DevicesCreateReq>(() => new DevicesCreateReq());
  /// <summary>
  /// Holds wire fields whose tags match no case in MergeFrom; it stays null until one is seen, and
  /// WriteTo re-emits them after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DevicesCreateReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 5 picks this type's descriptor from the file's message list; it must match the type's
    // position there, or reflection and JSON formatting would describe a different message.
    get { return global::DevicesReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesCreateReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesCreateReq(DevicesCreateReq other) : this() {
    // The nested header is deep-copied via Clone so edits to the copy don't reach the source; the
    // string can be shared because .NET strings are immutable.
    common_ = other.common_ != null ? other.common_.Clone() : null;
    displayName_ = other.displayName_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesCreateReq Clone() {
    return new DevicesCreateReq(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private global::CommonReq common_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::CommonReq Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "displayName" field.</summary>
  public const int DisplayNameFieldNumber = 3;
  /// <summary>
  /// Starts empty rather than null, since proto3 treats the empty string as the unset default and
  /// the Length checks below rely on a non-null value.
  /// </summary>
  private string displayName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string DisplayName {
    get { return displayName_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, keeping the non-null invariant that
      // GetHashCode, WriteTo and CalculateSize depend on; to clear the name, assign "" instead.
      displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DevicesCreateReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DevicesCreateReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals covers the case where one or both headers are null before deferring to the
    // nested message's own Equals.
    if (!object.Equals(Common, other.Common)) return false;
    if (DisplayName != other.DisplayName) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Each set field's hash is XORed in and default fields are skipped, so a message with nothing
    // set and no unknown fields hashes to 1.
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Produces a JSON rendering meant for debugging output, not for wire transfer.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      // 10 is the encoded tag, (1 << 3) | 2: field 1 with the length-delimited wire type;
      // WriteMessage then writes the header's length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    // An empty name is the default and is left off the wire, so a reader cannot tell an explicit
    // "" from an absent field.
    if (DisplayName.Length != 0) {
      // 26 = (3 << 3) | 2: field 3, length-delimited string.
      output.WriteRawTag(26);
      output.WriteString(DisplayName);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      // The 1 counts the single-byte tag, since field numbers under 16 fit in one byte;
      // ComputeMessageSize adds the length prefix plus the header's size. This must stay in step
      // with WriteTo, which writes exactly these bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (DisplayName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DevicesCreateReq other) {
    if (other == null) {
      return;
    }
    // The incoming header is merged into the existing one instead of replacing it, and an empty
    // target is created first when this message has none.
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonReq();
      }
      Common.MergeFrom(other.Common);
    }
    // An empty name in other counts as unset and does not overwrite this one, so MergeFrom can
    // never clear a name.
    if (other.DisplayName.Length != 0) {
      DisplayName = other.DisplayName;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; each pass consumes exactly
    // one field.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unmatched tags are preserved here, including a known field number arriving with a
          // different wire type (for example field 3 as a varint gives tag 24).
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If field 1 appears more than once, later occurrences merge into the same header
          // instead of replacing it.
          if (common_ == null) {
            Common = new global::CommonReq();
          }
          input.ReadMessage(Common);
          break;
        }
        case 26: {
          // For a string field the last occurrence on the wire wins.
          DisplayName = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response carrying a CommonResp header (field 1) and a 64-bit device ID (field 2).
/// </summary>
public sealed class DevicesCreateResp : pb::IMessage<DevicesCreateResp> {
  private static readonly pb::MessageParser<DevicesCreateResp> _parser = new pb::MessageParser<DevicesCreateResp>(() => new DevicesCreateResp());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DevicesCreateResp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 6 into the same descriptor list; it must match this type's position there.
    get { return global::DevicesReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesCreateResp() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesCreateResp(DevicesCreateResp other) : this() {
    common_ = other.common_ != null ? other.common_.Clone() : null;
    deviceId_ = other.deviceId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesCreateResp Clone() {
    return new DevicesCreateResp(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private global::CommonResp common_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::CommonResp Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "device_id" field.</summary>
  public const int DeviceIdFieldNumber = 2;
  private long deviceId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long DeviceId {
    get { return deviceId_; }
    set {
      deviceId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DevicesCreateResp);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DevicesCreateResp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    if (DeviceId != other.DeviceId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    // A zero ID is treated as unset and left out of the hash, so 0 and an absent ID are
    // indistinguishable here and on the wire.
    if (DeviceId != 0L) hash ^= DeviceId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    if (DeviceId != 0L) {
      // 16 = (2 << 3) | 0: field 2 as a varint.
      output.WriteRawTag(16);
      // Plain varint encoding means a negative ID takes ten bytes; ComputeInt64Size in
      // CalculateSize accounts for the same length.
      output.WriteInt64(DeviceId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (DeviceId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(DeviceId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DevicesCreateResp other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonResp();
      }
      Common.MergeFrom(other.Common);
    }
    // A zero ID in other is skipped, so merging cannot reset a nonzero ID to zero.
    if (other.DeviceId != 0L) {
      DeviceId = other.DeviceId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          if (common_ == null) {
            Common = new global::CommonResp();
          }
          input.ReadMessage(Common);
          break;
        }
        case 16: {
          // A later field-2 occurrence overwrites an earlier one.
          DeviceId = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request pairing a CommonReq header (field 1) with a whole Device message (field 2).
/// </summary>
public sealed class DevicesUpdateReq : pb::IMessage<DevicesUpdateReq> {
  private static readonly pb::MessageParser<DevicesUpdateReq> _parser = new pb::MessageParser<DevicesUpdateReq>(() => new DevicesUpdateReq());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DevicesUpdateReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 8 must match this type's position in the descriptor's message list.
    get { return global::DevicesReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesUpdateReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesUpdateReq(DevicesUpdateReq other) : this() {
    common_ = other.common_ != null ? other.common_.Clone() : null;
    // Device is deep-copied like the header, so the copy owns its own nested Device.
    device_ = other.device_ != null ? other.device_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesUpdateReq Clone() {
    return new DevicesUpdateReq(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private global::CommonReq common_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::CommonReq Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "device" field.</summary>
  public const int DeviceFieldNumber = 2;
  private global::Device device_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Device Device {
    get { return device_; }
    set {
      device_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DevicesUpdateReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DevicesUpdateReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    // Nested devices are compared with their own Equals, so two requests holding equal but
    // separate Device instances are equal.
    if (!object.Equals(Device, other.Device)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (device_ != null) hash ^= Device.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    if (device_ != null) {
      // 18 = (2 << 3) | 2: field 2, length-delimited embedded message.
      output.WriteRawTag(18);
      output.WriteMessage(Device);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (device_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Device);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DevicesUpdateReq other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonReq();
      }
      Common.MergeFrom(other.Common);
    }
    // The incoming Device is merged into the existing instance rather than replacing it; an empty
    // Device is created first when none exists.
    if (other.device_ != null) {
      if (device_ == null) {
        Device = new global::Device();
      }
      Device.MergeFrom(other.Device);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          if (common_ == null) {
            Common = new global::CommonReq();
          }
          input.ReadMessage(Common);
          break;
        }
        case 18: {
          // The Device is created on its first occurrence, and later occurrences merge into it.
          if (device_ == null) {
            Device = new global::Device();
          }
          input.ReadMessage(Device);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request carrying a CommonReq header (field 1), a list of CfgItem messages (field 3) and a 64-bit
/// device ID (field 4).
/// </summary>
public sealed class DevicesUpdateCiAction : pb::IMessage<DevicesUpdateCiAction> {
  private static readonly pb::MessageParser<DevicesUpdateCiAction> _parser = new pb::MessageParser<DevicesUpdateCiAction>(() => new DevicesUpdateCiAction());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<DevicesUpdateCiAction> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::DevicesReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesUpdateCiAction() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesUpdateCiAction(DevicesUpdateCiAction other) : this() {
    common_ = other.common_ != null ? other.common_.Clone() : null;
    // The list field is readonly, so the copy gets its own RepeatedField via Clone instead of
    // sharing the source's list.
    cfgItem_ = other.cfgItem_.Clone();
    deviceId_ = other.deviceId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public DevicesUpdateCiAction Clone() {
    return new DevicesUpdateCiAction(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private global::CommonReq common_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::CommonReq Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "cfg_item" field.</summary>
  public const int CfgItemFieldNumber = 3;
  /// <summary>
  /// Pairs tag 26, (3 &lt;&lt; 3) | 2, with CfgItem's parser; WriteTo, CalculateSize and
  /// AddEntriesFrom all use this codec, so each element is framed the same way in every path.
  /// </summary>
  private static readonly pb::FieldCodec<global::CfgItem> _repeated_cfgItem_codec
      = pb::FieldCodec.ForMessage(26, global::CfgItem.Parser);
  /// <summary>
  /// Readonly and never null; with no setter, callers change the items through the CfgItem
  /// property's Add, Remove and Clear.
  /// </summary>
  private readonly pbc::RepeatedField<global::CfgItem> cfgItem_ = new pbc::RepeatedField<global::CfgItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::CfgItem> CfgItem {
    get { return cfgItem_; }
  }

  /// <summary>Field number for the "device_id" field.</summary>
  public const int DeviceIdFieldNumber = 4;
  private long deviceId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long DeviceId {
    get { return deviceId_; }
    set {
      deviceId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as DevicesUpdateCiAction);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(DevicesUpdateCiAction other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    // RepeatedField equality compares the elements pairwise in order, so the same items in a
    // different order are unequal.
    if(!cfgItem_.Equals(other.cfgItem_)) return false;
    if (DeviceId != other.DeviceId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    // The list's hash is mixed in even when the list is empty, unlike the optional fields around
    // it.
    hash ^= cfgItem_.GetHashCode();
    if (DeviceId != 0L) hash ^= DeviceId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    // Each item is written as its own tag-26 record; an empty list writes nothing.
    cfgItem_.WriteTo(output, _repeated_cfgItem_codec);
    if (DeviceId != 0L) {
      // 32 = (4 << 3) | 0: field 4 as a varint.
      output.WriteRawTag(32);
      output.WriteInt64(DeviceId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    // Sums the tag, length prefix and body of every item, matching what the codec writes in
    // WriteTo.
    size += cfgItem_.CalculateSize(_repeated_cfgItem_codec);
    if (DeviceId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(DeviceId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(DevicesUpdateCiAction other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonReq();
      }
      Common.MergeFrom(other.Common);
    }
    // Items from other are appended, not replaced, so merging the same message twice leaves each
    // of its items in the list twice.
    cfgItem_.Add(other.cfgItem_);
    if (other.DeviceId != 0L) {
      DeviceId = other.DeviceId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          if (common_ == null) {
            Common = new global::CommonReq();
          }
          input.ReadMessage(Common);
          break;
        }
        case 26: {
          // Each tag-26 record adds one item, so items spread across the stream are collected in
          // the order they are read.
          cfgItem_.AddEntriesFrom(input, _repeated_cfgItem_codec);
          break;
        }
        case 32: {
          DeviceId = input.ReadInt64();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
