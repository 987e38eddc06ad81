#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class RdisCsDataResp : pb::IMessage<RdisCsDataResp> {
  /// <summary>
  /// One shared parser per type; its factory returns a fresh empty message, which the library then
  /// fills from input, so no parsed state lives in the static instance.
  /// </summary>
  private static readonly pb::MessageParser<RdisCsDataResp> _parser = new pb::MessageParser<RdisCsDataResp>(() => new RdisCsDataResp());
  /// <summary>
  /// Holds fields read from input whose tags this type does not handle; it stays null until the
  /// first such field, and every write, size, equality and hash path checks for that null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RdisCsDataResp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 into the descriptor's message list; the index must match this type's position in
    // that descriptor, or reflection and JSON formatting would report the wrong fields.
    get { return global::RdisReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisCsDataResp() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor used by Clone: each non-null sub-message is replaced by its own Clone instead
  /// of sharing the reference, and a null stays null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisCsDataResp(RdisCsDataResp other) : this() {
    common_ = other.common_ != null ? other.common_.Clone() : null;
    csConfig_ = other.csConfig_ != null ? other.csConfig_.Clone() : null;
    // The list field is readonly and initialized at declaration, so it is never null and can be
    // cloned without a check.
    runtimeChannel_ = other.runtimeChannel_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisCsDataResp Clone() {
    return new RdisCsDataResp(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private global::CommonResp common_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::CommonResp Common {
    get { return common_; }
    set {
      // Assigning null clears the field; WriteTo and CalculateSize then skip it entirely, so it is
      // absent on the wire rather than sent empty.
      common_ = value;
    }
  }

  /// <summary>Field number for the "cs_config" field.</summary>
  public const int CsConfigFieldNumber = 2;
  private global::RdisCrewStation csConfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RdisCrewStation CsConfig {
    get { return csConfig_; }
    set {
      csConfig_ = value;
    }
  }

  /// <summary>Field number for the "runtime_channel" field.</summary>
  public const int RuntimeChannelFieldNumber = 3;
  /// <summary>
  /// Codec for field 3: tag 26 is (3 &lt;&lt; 3) | 2, field number 3 with length-delimited wire
  /// type, and each list element is written with its own tag 26.
  /// </summary>
  private static readonly pb::FieldCodec<global::RuntimeRdisChannel> _repeated_runtimeChannel_codec
      = pb::FieldCodec.ForMessage(26, global::RuntimeRdisChannel.Parser);
  /// <summary>
  /// Exposed only through a getter, so callers change the channel list in place (Add, Clear) rather
  /// than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::RuntimeRdisChannel> runtimeChannel_ = new pbc::RepeatedField<global::RuntimeRdisChannel>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::RuntimeRdisChannel> RuntimeChannel {
    get { return runtimeChannel_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RdisCsDataResp);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RdisCsDataResp other) {
    // A null argument, including a non-matching type passed through the object overload, compares
    // unequal; same reference short-circuits to true before any field is compared.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null sub-messages as equal and one null against one set as unequal,
    // then defers to the sub-message's own Equals.
    if (!object.Equals(Common, other.Common)) return false;
    if (!object.Equals(CsConfig, other.CsConfig)) return false;
    if(!runtimeChannel_.Equals(other.runtimeChannel_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field, so a message with no fields set and
    // no unknown fields hashes to 1.
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (csConfig_ != null) hash ^= CsConfig.GetHashCode();
    hash ^= runtimeChannel_.GetHashCode();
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
      // Raw tag 10 is (1 << 3) | 2, field 1 as a length-delimited message; WriteMessage then
      // writes the length prefix followed by the body.
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    if (csConfig_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(CsConfig);
    }
    // Writes nothing for an empty list; otherwise one tag-plus-message record per element, in list
    // order.
    runtimeChannel_.WriteTo(output, _repeated_runtimeChannel_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      // The 1 is the single-byte tag (10 or 18 fit in one varint byte); ComputeMessageSize already
      // includes the length prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (csConfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CsConfig);
    }
    size += runtimeChannel_.CalculateSize(_repeated_runtimeChannel_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RdisCsDataResp other) {
    if (other == null) {
      return;
    }
    // Sub-messages merge field by field into the existing instance rather than replacing it,
    // creating an empty one first if this side has none; a null field on the other side leaves
    // this side untouched.
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonResp();
      }
      Common.MergeFrom(other.Common);
    }
    if (other.csConfig_ != null) {
      if (csConfig_ == null) {
        CsConfig = new global::RdisCrewStation();
      }
      CsConfig.MergeFrom(other.CsConfig);
    }
    // Repeated entries are appended, not replaced: merging a two-channel list into a three-channel
    // list gives five channels.
    runtimeChannel_.Add(other.runtimeChannel_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Tags not listed below are stored rather than dropped, so they survive a later WriteTo;
          // this includes known field numbers arriving with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // If the same field appears twice in the input, the second occurrence merges into the
        // instance built by the first instead of overwriting it.
        case 10: {
          if (common_ == null) {
            Common = new global::CommonResp();
          }
          input.ReadMessage(Common);
          break;
        }
        case 18: {
          if (csConfig_ == null) {
            CsConfig = new global::RdisCrewStation();
          }
          input.ReadMessage(CsConfig);
          break;
        }
        case 26: {
          // Reads one element per occurrence of tag 26 and appends it, so entries spread across
          // the input accumulate in arrival order.
          runtimeChannel_.AddEntriesFrom(input, _repeated_runtimeChannel_codec);
          break;
        }
      }
    }
  }
}

public sealed partial class RdisUpdateDsDataAction : pb::IMessage<RdisUpdateDsDataAction> {
  /// <summary>
  /// Same parser pattern as the response type; the factory is only invoked by the library when
  /// parsing.
  /// </summary>
  private static readonly pb::MessageParser<RdisUpdateDsDataAction> _parser = new pb::MessageParser<RdisUpdateDsDataAction>(() => new RdisUpdateDsDataAction());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RdisUpdateDsDataAction> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 into the same descriptor's message list; the index must stay aligned with that
    // descriptor's ordering.
    get { return global::RdisReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisUpdateDsDataAction() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisUpdateDsDataAction(RdisUpdateDsDataAction other) : this() {
    // Clones header and config; this type has no list field, so the copy stops at these two plus
    // unknown fields.
    common_ = other.common_ != null ? other.common_.Clone() : null;
    csConfig_ = other.csConfig_ != null ? other.csConfig_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisUpdateDsDataAction Clone() {
    return new RdisUpdateDsDataAction(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  /// <summary>
  /// The header here is a CommonReq, unlike the CommonResp of the response type, although both use
  /// field number 1 and tag 10.
  /// </summary>
  private global::CommonReq common_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::CommonReq Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "cs_config" field.</summary>
  public const int CsConfigFieldNumber = 2;
  private global::RdisCrewStation csConfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RdisCrewStation CsConfig {
    get { return csConfig_; }
    set {
      csConfig_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RdisUpdateDsDataAction);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RdisUpdateDsDataAction other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    if (!object.Equals(CsConfig, other.CsConfig)) return false;
    // With no list field, equality depends only on the two sub-messages and the unknown fields.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (csConfig_ != null) hash ^= CsConfig.GetHashCode();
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
    if (csConfig_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(CsConfig);
    }
    // Unknown fields are written last, after the known fields, so a round trip keeps them but may
    // not keep their original position.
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
    if (csConfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CsConfig);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RdisUpdateDsDataAction other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonReq();
      }
      Common.MergeFrom(other.Common);
    }
    // As with the header, an incoming config merges into any existing one field by field instead
    // of replacing it.
    if (other.csConfig_ != null) {
      if (csConfig_ == null) {
        CsConfig = new global::RdisCrewStation();
      }
      CsConfig.MergeFrom(other.CsConfig);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Only tags 10 and 18 are recognized; an input carrying a channel list under tag 26 would end
    // up in the unknown fields here.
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
          if (csConfig_ == null) {
            CsConfig = new global::RdisCrewStation();
          }
          input.ReadMessage(CsConfig);
          break;
        }
      }
    }
  }
}

public sealed partial class RdisRuntimeChannelUpdateEvt : pb::IMessage<RdisRuntimeChannelUpdateEvt> {
  /// <summary>
  /// Parser for the event type; like the others it builds an empty message and fills it through
  /// MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<RdisRuntimeChannelUpdateEvt> _parser = new pb::MessageParser<RdisRuntimeChannelUpdateEvt>(() => new RdisRuntimeChannelUpdateEvt());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RdisRuntimeChannelUpdateEvt> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 into the descriptor's message list, the last of the three types in this file.
    get { return global::RdisReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRuntimeChannelUpdateEvt() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRuntimeChannelUpdateEvt(RdisRuntimeChannelUpdateEvt other) : this() {
    common_ = other.common_ != null ? other.common_.Clone() : null;
    // The cloned list replaces the one set by the field initializer; a source with an empty list
    // yields an empty list, never null.
    runtimeChannel_ = other.runtimeChannel_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRuntimeChannelUpdateEvt Clone() {
    return new RdisRuntimeChannelUpdateEvt(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  /// <summary>
  /// The header here is a CommonEvt; field 1 with tag 10, as in the other two types.
  /// </summary>
  private global::CommonEvt common_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::CommonEvt Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "runtime_channel" field.</summary>
  public const int RuntimeChannelFieldNumber = 3;
  /// <summary>
  /// Field number 3 and tag 26 as in the response type, even though this type declares no field 2,
  /// so the channel list has the same number in both types.
  /// </summary>
  private static readonly pb::FieldCodec<global::RuntimeRdisChannel> _repeated_runtimeChannel_codec
      = pb::FieldCodec.ForMessage(26, global::RuntimeRdisChannel.Parser);
  private readonly pbc::RepeatedField<global::RuntimeRdisChannel> runtimeChannel_ = new pbc::RepeatedField<global::RuntimeRdisChannel>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::RuntimeRdisChannel> RuntimeChannel {
    get { return runtimeChannel_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RdisRuntimeChannelUpdateEvt);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RdisRuntimeChannelUpdateEvt other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    if(!runtimeChannel_.Equals(other.runtimeChannel_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    // The list hash is always mixed in, even when the list is empty, unlike the header, which is
    // skipped when null.
    hash ^= runtimeChannel_.GetHashCode();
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
    // An empty list contributes no bytes, so an event with no header and no channels serializes to
    // zero bytes apart from unknown fields.
    runtimeChannel_.WriteTo(output, _repeated_runtimeChannel_codec);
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
    // The list's own size calculation covers the tag and length prefix of each element, so no
    // fixed byte is added here.
    size += runtimeChannel_.CalculateSize(_repeated_runtimeChannel_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RdisRuntimeChannelUpdateEvt other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new global::CommonEvt();
      }
      Common.MergeFrom(other.Common);
    }
    // Appends the other event's channels after the current ones; the header is merged by field as
    // above.
    runtimeChannel_.Add(other.runtimeChannel_);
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
        // Each tag 26 adds one RuntimeRdisChannel to the end of the list, in the order the entries
        // are read.
        case 26: {
          runtimeChannel_.AddEntriesFrom(input, _repeated_runtimeChannel_codec);
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
