/*
 * Defines five protocol-buffer message classes. Each class has a header submessage, and some also
 * carry a device ID, a group ID, a list of CfgItem entries or a Device record. Each class parses
 * itself from a CodedInputStream by switching on wire tags. It writes itself back in ascending
 * field order and reports its encoded length through CalculateSize, which has to agree byte for
 * byte with WriteTo. Zero or null fields are left out when writing and ignored when merging. Tags
 * a class does not handle are kept in an unknown-field set, so they survive a read-then-write
 * round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// Message with a CommonReq header as field 1, an int64 DeviceId as field 2 and an int32 GroupId as
/// field 3.
/// </summary>
public sealed class DevicesRegisterReq : pb::IMessage<DevicesRegisterReq>
{
    /// <summary>
    /// Shared parser whose factory lambda builds a fresh empty instance for every parse, so parsed
    /// messages never share field state.
    /// </summary>
    private static readonly pb::MessageParser<DevicesRegisterReq> _parser = new pb::MessageParser<DevicesRegisterReq>(() => new DevicesRegisterReq());
    /// <summary>
    /// Collects fields read under tags this class does not handle. It stays null until one arrives,
    /// and every member null-checks it before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<DevicesRegisterReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 selects this message's descriptor from the shared reflection class's list.
      // Reflection-based tools, such as the JsonFormatter used by ToString, read field names and
      // types from it.
      get { return global::DevicesReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesRegisterReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesRegisterReq(DevicesRegisterReq other) : this() {
      // Deep copy: the header is cloned so later edits to the copy's header do not reach the
      // original, and a null header stays null. The scalars are plain value copies.
      common_ = other.common_ != null ? other.common_.Clone() : null;
      deviceId_ = other.deviceId_;
      groupId_ = other.groupId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesRegisterReq Clone() {
      return new DevicesRegisterReq(this);
    }

    /// <summary>Field number for the "common" field.</summary>
    public const int CommonFieldNumber = 1;
    /// <summary>
    /// A null header means field 1 is absent; WriteTo, CalculateSize and GetHashCode all skip it in
    /// that case.
    /// </summary>
    private global::CommonReq common_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::CommonReq Common {
      get { return common_; }
      // The setter accepts null, so assigning null removes the header from the next serialization.
      set {
        common_ = value;
      }
    }

    /// <summary>Field number for the "deviceId" field.</summary>
    public const int DeviceIdFieldNumber = 2;
    private long deviceId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public long DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = value;
      }
    }

    /// <summary>Field number for the "groupId" field.</summary>
    public const int GroupIdFieldNumber = 3;
    private int groupId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as DevicesRegisterReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(DevicesRegisterReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals copes with either side being null, so two messages that both lack a header
      // compare equal here. Non-null headers compare by content through CommonReq's own Equals.
      if (!object.Equals(Common, other.Common)) return false;
      if (DeviceId != other.DeviceId) return false;
      if (GroupId != other.GroupId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-default fields, which keeps it consistent with
      // Equals. Example: with DeviceId 5 and everything else unset, 5L.GetHashCode() is 5, so the
      // result is 1 ^ 5 = 4.
      int hash = 1;
      if (common_ != null) hash ^= Common.GetHashCode();
      if (DeviceId != 0L) hash ^= DeviceId.GetHashCode();
      if (GroupId != 0) hash ^= GroupId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // A tag is field number times 8 plus wire type. So 10 is field 1 length-delimited, 16 is
      // field 2 varint and 24 is field 3 varint. A message with every field at its default writes
      // only its unknown fields, which may be zero bytes.
      if (common_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Common);
      }
      if (DeviceId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(DeviceId);
      }
      if (GroupId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GroupId);
      }
      // Unknown fields are written after the known ones, so data this class did not recognize is
      // passed on unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      // Must mirror WriteTo step for step, or buffers sized from this value will not match the
      // bytes written. Each "1 +" is the tag byte, and one byte is enough because field numbers
      // below 16 encode into a single tag byte.
      int size = 0;
      if (common_ != null) {
        // ComputeMessageSize counts the header's length prefix plus its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
      }
      if (DeviceId != 0L) {
        // Example: DeviceId 300 needs a two-byte varint, so this adds 1 + 2 = 3. A negative value
        // is always ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DeviceId);
      }
      if (GroupId != 0) {
        // A negative GroupId is sign-extended to 64 bits on the wire, so ComputeInt32Size returns
        // 10 for it. That gives 11 bytes in total for this field.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(DevicesRegisterReq other) {
      // Merging from null leaves this message untouched.
      if (other == null) {
        return;
      }
      // The incoming header is merged field by field into the existing one rather than replacing
      // it. An empty header is created first only when this message has none.
      if (other.common_ != null) {
        if (common_ == null) {
          Common = new global::CommonReq();
        }
        Common.MergeFrom(other.Common);
      }
      // Zero in the source is treated as unset and never overwrites. Merging therefore cannot
      // reset DeviceId or GroupId to 0; assign the property directly for that.
      if (other.DeviceId != 0L) {
        DeviceId = other.DeviceId;
      }
      if (other.GroupId != 0) {
        GroupId = other.GroupId;
      }
      // Combines both unknown-field sets and keeps the result, which stays null when both inputs
      // are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length-limited
      // submessage, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognized tag is stored rather than dropped. This includes a known field
            // number arriving with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // If field 1 appears more than once, each occurrence is read into the same header, so
          // its contents accumulate instead of being replaced.
          case 10: {
            if (common_ == null) {
              Common = new global::CommonReq();
            }
            input.ReadMessage(Common);
            break;
          }
          case 16: {
            // A repeated scalar tag simply overwrites, so the last value in the stream wins.
            DeviceId = input.ReadInt64();
            break;
          }
          case 24: {
            GroupId = input.ReadInt32();
            break;
          }
        }
      }
    }

}

/// <summary>
/// Response message with a CommonResp header as field 1 and a repeated list of CfgItem messages as
/// field 2; its descriptor is index 11.
/// </summary>
public sealed class DevicesRegisterResp : pb::IMessage<DevicesRegisterResp>
{
    private static readonly pb::MessageParser<DevicesRegisterResp> _parser = new pb::MessageParser<DevicesRegisterResp>(() => new DevicesRegisterResp());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<DevicesRegisterResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::DevicesReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesRegisterResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesRegisterResp(DevicesRegisterResp other) : this() {
      common_ = other.common_ != null ? other.common_.Clone() : null;
      // The readonly list can still be assigned here because this is a constructor.
      // RepeatedField.Clone also clones each CfgItem, so the copy shares no items with the source.
      cfgItem_ = other.cfgItem_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesRegisterResp Clone() {
      return new DevicesRegisterResp(this);
    }

    /// <summary>Field number for the "common" field.</summary>
    public const int CommonFieldNumber = 1;
    private global::CommonResp common_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::CommonResp Common {
      get { return common_; }
      set {
        common_ = value;
      }
    }

    /// <summary>Field number for the "cfgItem" field.</summary>
    public const int CfgItemFieldNumber = 2;
    /// <summary>
    /// Codec bound to tag 18 (field 2, length-delimited). WriteTo, CalculateSize and the parse loop
    /// all use it so each item is framed the same way in both directions.
    /// </summary>
    private static readonly pb::FieldCodec<global::CfgItem> _repeated_cfgItem_codec
        = pb::FieldCodec.ForMessage(18, global::CfgItem.Parser);
    /// <summary>
    /// The property has only a getter. Callers can add, remove and clear items but cannot swap in
    /// another list, so every read, write and merge works on this one instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::CfgItem> cfgItem_ = new pbc::RepeatedField<global::CfgItem>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::CfgItem> CfgItem {
      get { return cfgItem_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as DevicesRegisterResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(DevicesRegisterResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Common, other.Common)) return false;
      // Lists compare element by element in order, so the same items in a different order make the
      // messages unequal.
      if(!cfgItem_.Equals(other.cfgItem_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (common_ != null) hash ^= Common.GetHashCode();
      // The list's hash is always mixed in, even when it is empty, which matches Equals treating
      // two empty lists as equal.
      hash ^= cfgItem_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (common_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Common);
      }
      // An empty list writes nothing. Otherwise each item is written as its own tag 18 followed by
      // a length-prefixed body, not as one packed block.
      cfgItem_.WriteTo(output, _repeated_cfgItem_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (common_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
      }
      // Counts, for every item, the tag byte, the length prefix and the body, exactly as the codec
      // will write them.
      size += cfgItem_.CalculateSize(_repeated_cfgItem_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(DevicesRegisterResp other) {
      if (other == null) {
        return;
      }
      if (other.common_ != null) {
        if (common_ == null) {
          Common = new global::CommonResp();
        }
        Common.MergeFrom(other.Common);
      }
      // Appends rather than replaces. Example: merging a source with 3 items into a message
      // holding 2 leaves 5, and merging the same source twice duplicates its items.
      cfgItem_.Add(other.cfgItem_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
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
          case 18: {
            // Each tag 18 in the stream adds another item, so entries spread across the input
            // accumulate in arrival order.
            cfgItem_.AddEntriesFrom(input, _repeated_cfgItem_codec);
            break;
          }
        }
      }
    }

}

/// <summary>
/// Same fields, tags and wire layout as DevicesRegisterReq, with descriptor index 12. Equal values
/// therefore encode to identical bytes for either type.
/// </summary>
public sealed class DevicesDeregisterReq : pb::IMessage<DevicesDeregisterReq>
{
    private static readonly pb::MessageParser<DevicesDeregisterReq> _parser = new pb::MessageParser<DevicesDeregisterReq>(() => new DevicesDeregisterReq());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<DevicesDeregisterReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::DevicesReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesDeregisterReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesDeregisterReq(DevicesDeregisterReq other) : this() {
      // Deep copy as in the other request: the header is cloned and the scalars are copied by
      // value.
      common_ = other.common_ != null ? other.common_.Clone() : null;
      deviceId_ = other.deviceId_;
      groupId_ = other.groupId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesDeregisterReq Clone() {
      return new DevicesDeregisterReq(this);
    }

    /// <summary>Field number for the "common" field.</summary>
    public const int CommonFieldNumber = 1;
    private global::CommonReq common_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::CommonReq Common {
      get { return common_; }
      set {
        common_ = value;
      }
    }

    /// <summary>Field number for the "deviceId" field.</summary>
    public const int DeviceIdFieldNumber = 2;
    private long deviceId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public long DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = value;
      }
    }

    /// <summary>Field number for the "groupId" field.</summary>
    public const int GroupIdFieldNumber = 3;
    private int groupId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as DevicesDeregisterReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(DevicesDeregisterReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Common, other.Common)) return false;
      if (DeviceId != other.DeviceId) return false;
      if (GroupId != other.GroupId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (common_ != null) hash ^= Common.GetHashCode();
      // As in the other classes, default DeviceId and GroupId are left out of the hash so that
      // messages Equals treats as equal also hash alike.
      if (DeviceId != 0L) hash ^= DeviceId.GetHashCode();
      if (GroupId != 0) hash ^= GroupId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (common_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Common);
      }
      // Tags 16 and 24 carry field 2 and field 3 as varints; zero values produce no bytes at all.
      if (DeviceId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(DeviceId);
      }
      if (GroupId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GroupId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (common_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
      }
      if (DeviceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DeviceId);
      }
      if (GroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(DevicesDeregisterReq other) {
      if (other == null) {
        return;
      }
      if (other.common_ != null) {
        if (common_ == null) {
          Common = new global::CommonReq();
        }
        Common.MergeFrom(other.Common);
      }
      // Only non-zero source values overwrite, so a zero DeviceId in the source leaves this
      // message's value in place.
      if (other.DeviceId != 0L) {
        DeviceId = other.DeviceId;
      }
      if (other.GroupId != 0) {
        GroupId = other.GroupId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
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
          case 16: {
            // Reads an int64 varint. A later occurrence of tag 16 in the same stream replaces this
            // value.
            DeviceId = input.ReadInt64();
            break;
          }
          case 24: {
            GroupId = input.ReadInt32();
            break;
          }
        }
      }
    }

}

/// <summary>
/// Event message with a CommonEvt header as field 1 and a Device submessage as field 2; its
/// descriptor is index 13.
/// </summary>
public sealed class DevicesDeviceUpdatedEvt : pb::IMessage<DevicesDeviceUpdatedEvt>
{
    private static readonly pb::MessageParser<DevicesDeviceUpdatedEvt> _parser = new pb::MessageParser<DevicesDeviceUpdatedEvt>(() => new DevicesDeviceUpdatedEvt());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<DevicesDeviceUpdatedEvt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::DevicesReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesDeviceUpdatedEvt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesDeviceUpdatedEvt(DevicesDeviceUpdatedEvt other) : this() {
      common_ = other.common_ != null ? other.common_.Clone() : null;
      // The two submessages are cloned independently, and either may be null in the source.
      updatedDevice_ = other.updatedDevice_ != null ? other.updatedDevice_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesDeviceUpdatedEvt Clone() {
      return new DevicesDeviceUpdatedEvt(this);
    }

    /// <summary>Field number for the "common" field.</summary>
    public const int CommonFieldNumber = 1;
    private global::CommonEvt common_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::CommonEvt Common {
      get { return common_; }
      set {
        common_ = value;
      }
    }

    /// <summary>Field number for the "updatedDevice" field.</summary>
    public const int UpdatedDeviceFieldNumber = 2;
    /// <summary>
    /// Null means no device record. Field 2 is then omitted on write and skipped in the hash.
    /// </summary>
    private global::Device updatedDevice_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Device UpdatedDevice {
      get { return updatedDevice_; }
      set {
        updatedDevice_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as DevicesDeviceUpdatedEvt);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(DevicesDeviceUpdatedEvt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Common, other.Common)) return false;
      // Compares device records by content through Device.Equals, and treats two missing records
      // as equal.
      if (!object.Equals(UpdatedDevice, other.UpdatedDevice)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (common_ != null) hash ^= Common.GetHashCode();
      if (updatedDevice_ != null) hash ^= UpdatedDevice.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (common_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Common);
      }
      if (updatedDevice_ != null) {
        // Tag 18 is field 2 length-delimited. WriteMessage emits the device's length first and
        // then its body.
        output.WriteRawTag(18);
        output.WriteMessage(UpdatedDevice);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (common_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
      }
      if (updatedDevice_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdatedDevice);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(DevicesDeviceUpdatedEvt other) {
      if (other == null) {
        return;
      }
      if (other.common_ != null) {
        if (common_ == null) {
          Common = new global::CommonEvt();
        }
        Common.MergeFrom(other.Common);
      }
      // The device record merges recursively into any existing one, so fields set only in this
      // message's record are kept.
      if (other.updatedDevice_ != null) {
        if (updatedDevice_ == null) {
          UpdatedDevice = new global::Device();
        }
        UpdatedDevice.MergeFrom(other.UpdatedDevice);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (common_ == null) {
              Common = new global::CommonEvt();
            }
            input.ReadMessage(Common);
            break;
          }
          case 18: {
            // A repeated field 2 in the stream is read into the same Device instance, so its
            // contents accumulate across occurrences.
            if (updatedDevice_ == null) {
              UpdatedDevice = new global::Device();
            }
            input.ReadMessage(UpdatedDevice);
            break;
          }
        }
      }
    }

}

/// <summary>
/// Event message with a CommonEvt header as field 1, a repeated CfgItem list as field 2 and an
/// int64 DeviceId as field 3; its descriptor is index 14.
/// </summary>
public sealed class DevicesCiUpdatedEvt : pb::IMessage<DevicesCiUpdatedEvt>
{
    private static readonly pb::MessageParser<DevicesCiUpdatedEvt> _parser = new pb::MessageParser<DevicesCiUpdatedEvt>(() => new DevicesCiUpdatedEvt());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<DevicesCiUpdatedEvt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::DevicesReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesCiUpdatedEvt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesCiUpdatedEvt(DevicesCiUpdatedEvt other) : this() {
      common_ = other.common_ != null ? other.common_.Clone() : null;
      // The list clone copies each CfgItem; DeviceId is a plain value copy.
      cfgItem_ = other.cfgItem_.Clone();
      deviceId_ = other.deviceId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public DevicesCiUpdatedEvt Clone() {
      return new DevicesCiUpdatedEvt(this);
    }

    /// <summary>Field number for the "common" field.</summary>
    public const int CommonFieldNumber = 1;
    private global::CommonEvt common_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::CommonEvt Common {
      get { return common_; }
      set {
        common_ = value;
      }
    }

    /// <summary>Field number for the "cfgItem" field.</summary>
    public const int CfgItemFieldNumber = 2;
    private static readonly pb::FieldCodec<global::CfgItem> _repeated_cfgItem_codec
        = pb::FieldCodec.ForMessage(18, global::CfgItem.Parser);
    private readonly pbc::RepeatedField<global::CfgItem> cfgItem_ = new pbc::RepeatedField<global::CfgItem>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::CfgItem> CfgItem {
      get { return cfgItem_; }
    }

    /// <summary>Field number for the "deviceId" field.</summary>
    public const int DeviceIdFieldNumber = 3;
    private long deviceId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public long DeviceId {
      get { return deviceId_; }
      set {
        deviceId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as DevicesCiUpdatedEvt);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(DevicesCiUpdatedEvt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Common, other.Common)) return false;
      // The list must match in length, order and contents for the messages to be equal.
      if(!cfgItem_.Equals(other.cfgItem_)) return false;
      if (DeviceId != other.DeviceId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      if (common_ != null) hash ^= Common.GetHashCode();
      hash ^= cfgItem_.GetHashCode();
      if (DeviceId != 0L) hash ^= DeviceId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (common_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Common);
      }
      // The list sits between the header and DeviceId so that fields go out in ascending number
      // order: 1, 2, then 3.
      cfgItem_.WriteTo(output, _repeated_cfgItem_codec);
      if (DeviceId != 0L) {
        // Here tag 24 carries an int64 DeviceId, whereas in the request classes the same tag
        // carries an int32 GroupId. Varint bytes for small positive values are identical in both
        // cases.
        output.WriteRawTag(24);
        output.WriteInt64(DeviceId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (common_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
      }
      // Adds one tag byte plus the length-prefixed size for every item; an empty list adds 0.
      size += cfgItem_.CalculateSize(_repeated_cfgItem_codec);
      if (DeviceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DeviceId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(DevicesCiUpdatedEvt other) {
      if (other == null) {
        return;
      }
      if (other.common_ != null) {
        if (common_ == null) {
          Common = new global::CommonEvt();
        }
        Common.MergeFrom(other.Common);
      }
      // Appends the source's items after the existing ones; nothing is de-duplicated.
      cfgItem_.Add(other.cfgItem_);
      // As elsewhere, a zero DeviceId in the source counts as unset and leaves the current value
      // alone.
      if (other.DeviceId != 0L) {
        DeviceId = other.DeviceId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (common_ == null) {
              Common = new global::CommonEvt();
            }
            input.ReadMessage(Common);
            break;
          }
          case 18: {
            // Each tag 18 adds CfgItem entries to the list, while tag 24 can appear before or
            // after them without affecting the list.
            cfgItem_.AddEntriesFrom(input, _repeated_cfgItem_codec);
            break;
          }
          case 24: {
            // The last tag 24 in the stream decides the final DeviceId.
            DeviceId = input.ReadInt64();
            break;
          }
        }
      }
    }

}

#endregion


#pragma warning restore 1591, 0612, 3021
