/*
 * Defines three Protocol Buffers message classes for media signalling: an endpoint state action
 * that carries a CommonReq header and two flags, a talker-changed event, and a media-net-updated
 * event, each with a CommonEvt header. Each class can be parsed through its static Parser, which
 * builds an empty instance and fills it tag by tag through MergeFrom(CodedInputStream). Each class
 * is written by WriteTo, with CalculateSize giving the same byte count in advance. Fields holding
 * their default value (null message, false, zero, empty string) are not written, counted, hashed
 * or merged, so a default field and an absent field look the same. Tags a class does not recognise
 * are kept in _unknownFields and written back out, so parsing and then re-serializing does not
 * drop them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class MediaSignalMediaEndpointStateAction : pb::IMessage<MediaSignalMediaEndpointStateAction>
    , pb::IDeepCloneable<MediaSignalMediaEndpointStateAction>
{
  /// <summary>
  /// Holds fields read from input whose tags this class does not handle. It stays null until the
  /// first such field arrives, and WriteTo emits it after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// The lambda gives the parser a fresh empty instance for each parse, which is then filled
  /// through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<MediaSignalMediaEndpointStateAction> _parser = new pb::MessageParser<MediaSignalMediaEndpointStateAction>(() => new MediaSignalMediaEndpointStateAction());
  public static pb::MessageParser<MediaSignalMediaEndpointStateAction> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 3 selects this message's descriptor from the list held by MediaReflection, so it must
    // match this message's position in that descriptor.
    get { return global::MediaReflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MediaSignalMediaEndpointStateAction() {
  }

  /// <summary>
  /// Backs Clone. Common is deep-cloned so the copy and the source do not share the nested message,
  /// while the two bools are copied by value.
  /// </summary>
  public MediaSignalMediaEndpointStateAction(MediaSignalMediaEndpointStateAction other) : this() {
    common_ = other.common_ != null ? other.common_.Clone() : null;
    receiving_ = other.receiving_;
    sending_ = other.sending_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MediaSignalMediaEndpointStateAction Clone() {
    return new MediaSignalMediaEndpointStateAction(this);
  }

  /// <summary>Field number for the "Common" field.</summary>
  public const int CommonFieldNumber = 1;
  /// <summary>
  /// Null means the header is absent. It is then skipped on write, in the size and in the hash.
  /// </summary>
  private global::CommonReq common_;
  public global::CommonReq Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "Receiving" field.</summary>
  public const int ReceivingFieldNumber = 2;
  private bool receiving_;
  public bool Receiving {
    get { return receiving_; }
    set {
      receiving_ = value;
    }
  }

  /// <summary>Field number for the "Sending" field.</summary>
  public const int SendingFieldNumber = 3;
  private bool sending_;
  public bool Sending {
    get { return sending_; }
    set {
      sending_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The `as` cast gives null for any other type, and the typed overload then returns false.
    return Equals(other as MediaSignalMediaEndpointStateAction);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MediaSignalMediaEndpointStateAction other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null headers as equal and otherwise defers to the header's own
    // Equals.
    if (!object.Equals(Common, other.Common)) return false;
    if (Receiving != other.Receiving) return false;
    if (Sending != other.Sending) return false;
    // Kept unknown data takes part in equality, so two messages with the same known values but
    // different unknown fields compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starting from a seed of 1, each non-default field's hash is XORed in. A message holding only
    // defaults and no unknown fields therefore hashes to 1.
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (Receiving != false) hash ^= Receiving.GetHashCode();
    if (Sending != false) hash ^= Sending.GetHashCode();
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
      // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited): (1 << 3) |
      // 2 = 10.
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    // False is the default and is left out, so a reader sees the missing field as false.
    if (Receiving != false) {
      // Tag 16 = (2 << 3) | 0, field 2 as a varint.
      output.WriteRawTag(16);
      output.WriteBool(Receiving);
    }
    if (Sending != false) {
      // Tag 24 = (3 << 3) | 0, field 3 as a varint.
      output.WriteRawTag(24);
      output.WriteBool(Sending);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      // One byte for tag 10, plus the nested message's length prefix and body as counted by
      // ComputeMessageSize.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (Receiving != false) {
      // A true bool costs one tag byte and one varint byte for the value 1. With no header and
      // both flags true, the total is 2 + 2 = 4 bytes.
      size += 1 + 1;
    }
    if (Sending != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MediaSignalMediaEndpointStateAction other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // A present source header is merged field by field into this one, which is created first if
    // missing, rather than replacing it.
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonReq();
      }
      Common.MergeFrom(other.Common);
    }
    // Only true is copied. A source holding false cannot clear a true already set here, because
    // false is indistinguishable from unset.
    if (other.Receiving != false) {
      Receiving = other.Receiving;
    }
    if (other.Sending != false) {
      Sending = other.Sending;
    }
    // Adds the source's unknown fields to this message's set, creating the set when needed.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. If a scalar tag occurs more than
    // once, the last value read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not listed, whether an unknown field number or a known number with another wire
        // type, is stored in _unknownFields instead of failing the parse.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Every occurrence of field 1 merges into the same CommonReq instance instead of replacing
        // it.
        case 10: {
          if (common_ == null) {
            Common = new global::CommonReq();
          }
          input.ReadMessage(Common);
          break;
        }
        case 16: {
          Receiving = input.ReadBool();
          break;
        }
        case 24: {
          Sending = input.ReadBool();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class MediaTalkerChangedEvt : pb::IMessage<MediaTalkerChangedEvt>
    , pb::IDeepCloneable<MediaTalkerChangedEvt>
{
  private pb::UnknownFieldSet _unknownFields;

  private static readonly pb::MessageParser<MediaTalkerChangedEvt> _parser = new pb::MessageParser<MediaTalkerChangedEvt>(() => new MediaTalkerChangedEvt());
  public static pb::MessageParser<MediaTalkerChangedEvt> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 4 in MediaReflection's message list.
    get { return global::MediaReflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MediaTalkerChangedEvt() {
  }

  public MediaTalkerChangedEvt(MediaTalkerChangedEvt other) : this() {
    // Common is deep-cloned and the numbers are copied by value. The string reference is shared,
    // which is harmless because strings are immutable.
    common_ = other.common_ != null ? other.common_.Clone() : null;
    netId_ = other.netId_;
    newSsrc_ = other.newSsrc_;
    userId_ = other.userId_;
    userDisplayName_ = other.userDisplayName_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MediaTalkerChangedEvt Clone() {
    return new MediaTalkerChangedEvt(this);
  }

  /// <summary>Field number for the "Common" field.</summary>
  public const int CommonFieldNumber = 1;
  /// <summary>
  /// This event's header is a CommonEvt, unlike the CommonReq header of the action message.
  /// </summary>
  private global::CommonEvt common_;
  public global::CommonEvt Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "NetId" field.</summary>
  public const int NetIdFieldNumber = 2;
  private long netId_;
  public long NetId {
    get { return netId_; }
    set {
      netId_ = value;
    }
  }

  /// <summary>Field number for the "NewSsrc" field.</summary>
  public const int NewSsrcFieldNumber = 3;
  private int newSsrc_;
  public int NewSsrc {
    get { return newSsrc_; }
    set {
      newSsrc_ = value;
    }
  }

  /// <summary>Field number for the "UserId" field.</summary>
  public const int UserIdFieldNumber = 4;
  private long userId_;
  public long UserId {
    get { return userId_; }
    set {
      userId_ = value;
    }
  }

  /// <summary>Field number for the "UserDisplayName" field.</summary>
  public const int UserDisplayNameFieldNumber = 5;
  /// <summary>
  /// Starts as an empty string so it is never null. The setter keeps that rule, because
  /// CheckNotNull throws ArgumentNullException on null.
  /// </summary>
  private string userDisplayName_ = "";
  public string UserDisplayName {
    get { return userDisplayName_; }
    set {
      userDisplayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as MediaTalkerChangedEvt);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MediaTalkerChangedEvt other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    if (NetId != other.NetId) return false;
    if (NewSsrc != other.NewSsrc) return false;
    if (UserId != other.UserId) return false;
    // String == compares contents, not references.
    if (UserDisplayName != other.UserDisplayName) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (NetId != 0L) hash ^= NetId.GetHashCode();
    if (NewSsrc != 0) hash ^= NewSsrc.GetHashCode();
    if (UserId != 0L) hash ^= UserId.GetHashCode();
    // An empty name is the default and adds nothing to the hash.
    if (UserDisplayName.Length != 0) hash ^= UserDisplayName.GetHashCode();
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
    // Zero is the default and is omitted, so a reader gets 0 back.
    if (NetId != 0L) {
      // Tag 16 = (2 << 3) | 0. A negative value is written as a ten-byte varint.
      output.WriteRawTag(16);
      output.WriteInt64(NetId);
    }
    if (NewSsrc != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(NewSsrc);
    }
    if (UserId != 0L) {
      // Tag 32 = (4 << 3) | 0, field 4 as a varint.
      output.WriteRawTag(32);
      output.WriteInt64(UserId);
    }
    if (UserDisplayName.Length != 0) {
      // Tag 42 = (5 << 3) | 2. The string is written as UTF-8 behind a length prefix.
      output.WriteRawTag(42);
      output.WriteString(UserDisplayName);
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
    if (NetId != 0L) {
      // ComputeInt64Size gives the varint length. For example, 300 needs 2 bytes, so NetId = 300
      // adds 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(NetId);
    }
    if (NewSsrc != 0) {
      // A negative int32 is sign-extended and costs ten bytes, the same as a negative int64.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewSsrc);
    }
    if (UserId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserId);
    }
    if (UserDisplayName.Length != 0) {
      // For the name "abc" the cost is 1 tag byte, 1 length byte and 3 UTF-8 bytes, giving 5
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserDisplayName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MediaTalkerChangedEvt other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonEvt();
      }
      Common.MergeFrom(other.Common);
    }
    // A zero in the source never overwrites a non-zero value here.
    if (other.NetId != 0L) {
      NetId = other.NetId;
    }
    if (other.NewSsrc != 0) {
      NewSsrc = other.NewSsrc;
    }
    if (other.UserId != 0L) {
      UserId = other.UserId;
    }
    // An empty source name leaves the current name as it is.
    if (other.UserDisplayName.Length != 0) {
      UserDisplayName = other.UserDisplayName;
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
          // Repeated field-1 data merges into one CommonEvt.
          if (common_ == null) {
            Common = new global::CommonEvt();
          }
          input.ReadMessage(Common);
          break;
        }
        case 16: {
          NetId = input.ReadInt64();
          break;
        }
        case 24: {
          NewSsrc = input.ReadInt32();
          break;
        }
        case 32: {
          UserId = input.ReadInt64();
          break;
        }
        case 42: {
          // ReadString returns a non-null string decoded from UTF-8, so the setter's null check
          // passes.
          UserDisplayName = input.ReadString();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class MediaMediaNetUpdatedEvt : pb::IMessage<MediaMediaNetUpdatedEvt>
    , pb::IDeepCloneable<MediaMediaNetUpdatedEvt>
{
  private pb::UnknownFieldSet _unknownFields;

  private static readonly pb::MessageParser<MediaMediaNetUpdatedEvt> _parser = new pb::MessageParser<MediaMediaNetUpdatedEvt>(() => new MediaMediaNetUpdatedEvt());
  public static pb::MessageParser<MediaMediaNetUpdatedEvt> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 5 in MediaReflection's message list.
    get { return global::MediaReflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MediaMediaNetUpdatedEvt() {
  }

  public MediaMediaNetUpdatedEvt(MediaMediaNetUpdatedEvt other) : this() {
    common_ = other.common_ != null ? other.common_.Clone() : null;
    // Both nested messages are deep-cloned, so edits to the copy do not reach the source.
    updatedMediaNet_ = other.updatedMediaNet_ != null ? other.updatedMediaNet_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MediaMediaNetUpdatedEvt Clone() {
    return new MediaMediaNetUpdatedEvt(this);
  }

  /// <summary>Field number for the "Common" field.</summary>
  public const int CommonFieldNumber = 1;
  private global::CommonEvt common_;
  public global::CommonEvt Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "UpdatedMediaNet" field.</summary>
  public const int UpdatedMediaNetFieldNumber = 2;
  /// <summary>
  /// Null when the updated MediaNet is absent. It is then omitted on write and skipped in the size
  /// and hash.
  /// </summary>
  private global::MediaNet updatedMediaNet_;
  public global::MediaNet UpdatedMediaNet {
    get { return updatedMediaNet_; }
    set {
      updatedMediaNet_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as MediaMediaNetUpdatedEvt);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(MediaMediaNetUpdatedEvt other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    // When both sides are non-null, this defers to MediaNet's own Equals.
    if (!object.Equals(UpdatedMediaNet, other.UpdatedMediaNet)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (updatedMediaNet_ != null) hash ^= UpdatedMediaNet.GetHashCode();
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
    if (updatedMediaNet_ != null) {
      // Tag 18 = (2 << 3) | 2, a length-delimited nested message.
      output.WriteRawTag(18);
      output.WriteMessage(UpdatedMediaNet);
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
    if (updatedMediaNet_ != null) {
      // One tag byte, plus the MediaNet length prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdatedMediaNet);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(MediaMediaNetUpdatedEvt other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonEvt();
      }
      Common.MergeFrom(other.Common);
    }
    // A present source MediaNet is merged into the existing one, which is created if missing. Its
    // own fields follow MediaNet's merge rules.
    if (other.updatedMediaNet_ != null) {
      if (updatedMediaNet_ == null) {
        UpdatedMediaNet = new global::MediaNet();
      }
      UpdatedMediaNet.MergeFrom(other.UpdatedMediaNet);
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
            Common = new global::CommonEvt();
          }
          input.ReadMessage(Common);
          break;
        }
        // The first occurrence creates the MediaNet, and later occurrences of tag 18 merge into
        // it.
        case 18: {
          if (updatedMediaNet_ == null) {
            UpdatedMediaNet = new global::MediaNet();
          }
          input.ReadMessage(UpdatedMediaNet);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
