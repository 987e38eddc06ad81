/*
 * Represents one media API protocol data unit as a Protocol Buffers message whose payload is a
 * oneof holding at most one of seven sub-messages: a request, a response, an action or one of four
 * events. The active member sits in one object field paired with a case enum, and every typed
 * property reads through that pair, so setting one member displaces whichever was set before.
 * WriteTo and CalculateSize emit only the active member plus any preserved unknown fields. The two
 * MergeFrom overloads combine the payload from another instance or rebuild it from a wire stream.
 * Equality, hashing and cloning all key on the active case.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Implements IMessage&lt;MediaApiPdu&gt;, so the protobuf runtime can parse, serialize, merge and
/// compare it through Parser, WriteTo, CalculateSize and MergeFrom.
/// </summary>
public sealed class MediaApiPdu : pb::IMessage<MediaApiPdu>
{
  /// <summary>
  /// Shared parser whose factory yields an empty instance with case None, which the runtime then
  /// fills through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<MediaApiPdu> _parser = new pb::MessageParser<MediaApiPdu>(() => new MediaApiPdu());
  /// <summary>
  /// Collects fields whose tags this class does not recognize while parsing; it stays null until
  /// one is met and is written back after the oneof, so unknown data survives a read and write
  /// round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MediaApiPdu> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position in the media reflection file's message
    // list, so the index has to match the order there.
    get { return global::MediaReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MediaApiPdu() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MediaApiPdu(MediaApiPdu other) : this() {
    // Deep-copies only the active oneof member; with case None nothing is assigned and the copy
    // also stays at None.
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.GetAllMediaNetsReq:
        GetAllMediaNetsReq = other.GetAllMediaNetsReq.Clone();
        break;
      case PduArgsOneofCase.GetAllMediaNetsResp:
        GetAllMediaNetsResp = other.GetAllMediaNetsResp.Clone();
        break;
      case PduArgsOneofCase.SignalMediaEndpointStateAction:
        SignalMediaEndpointStateAction = other.SignalMediaEndpointStateAction.Clone();
        break;
      case PduArgsOneofCase.TalkerChangedEvt:
        TalkerChangedEvt = other.TalkerChangedEvt.Clone();
        break;
      case PduArgsOneofCase.NetUpdatedEvt:
        NetUpdatedEvt = other.NetUpdatedEvt.Clone();
        break;
      case PduArgsOneofCase.NoSessionEvt:
        NoSessionEvt = other.NoSessionEvt.Clone();
        break;
      case PduArgsOneofCase.ErrorEvt:
        ErrorEvt = other.ErrorEvt.Clone();
        break;
    }

    // Unknown fields are cloned too, so the copy serializes to the same bytes as the original.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MediaApiPdu Clone() {
    return new MediaApiPdu(this);
  }

  /// <summary>Field number for the "GetAllMediaNetsReq" field.</summary>
  public const int GetAllMediaNetsReqFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MediaGetAllMediaNetsReq GetAllMediaNetsReq {
    // Returns the payload only when this member is the active case and null otherwise, so reading
    // an inactive member never hits an invalid cast.
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsReq ? (MediaGetAllMediaNetsReq) pduArgs_ : null; }
    set {
      // Assigning null clears the whole oneof to None even when another member was active; for
      // example, ErrorEvt = null while GetAllMediaNetsReq is set leaves neither set.
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllMediaNetsReq;
    }
  }

  /// <summary>Field number for the "GetAllMediaNetsResp" field.</summary>
  public const int GetAllMediaNetsRespFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MediaGetAllMediaNetsResp GetAllMediaNetsResp {
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsResp ? (MediaGetAllMediaNetsResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllMediaNetsResp;
    }
  }

  /// <summary>Field number for the "SignalMediaEndpointStateAction" field.</summary>
  public const int SignalMediaEndpointStateActionFieldNumber = 20;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MediaSignalMediaEndpointStateAction SignalMediaEndpointStateAction {
    get { return pduArgsCase_ == PduArgsOneofCase.SignalMediaEndpointStateAction ? (MediaSignalMediaEndpointStateAction) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.SignalMediaEndpointStateAction;
    }
  }

  /// <summary>Field number for the "TalkerChangedEvt" field.</summary>
  public const int TalkerChangedEvtFieldNumber = 28;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MediaTalkerChangedEvt TalkerChangedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt ? (MediaTalkerChangedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.TalkerChangedEvt;
    }
  }

  /// <summary>Field number for the "NetUpdatedEvt" field.</summary>
  public const int NetUpdatedEvtFieldNumber = 29;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MediaMediaNetUpdatedEvt NetUpdatedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.NetUpdatedEvt ? (MediaMediaNetUpdatedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.NetUpdatedEvt;
    }
  }

  /// <summary>Field number for the "NoSessionEvt" field.</summary>
  public const int NoSessionEvtFieldNumber = 30;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericEvt NoSessionEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.NoSessionEvt ? (GenericEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.NoSessionEvt;
    }
  }

  /// <summary>Field number for the "ErrorEvt" field.</summary>
  public const int ErrorEvtFieldNumber = 31;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ErrorEvt ErrorEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.ErrorEvt ? (ErrorEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ErrorEvt;
    }
  }

  /// <summary>
  /// Single storage slot for whichever oneof member is active; its runtime type must agree with
  /// pduArgsCase_, which every setter and ClearPduArgs keep in step.
  /// </summary>
  private object pduArgs_;
  /// <summary>Enum of possible cases for the "pdu_args" oneof.</summary>
  public enum PduArgsOneofCase {
    /// <summary>
    /// Each case value equals the member's protobuf field number, which GetHashCode mixes into the
    /// hash directly.
    /// </summary>
    None = 0,
    GetAllMediaNetsReq = 1,
    GetAllMediaNetsResp = 2,
    SignalMediaEndpointStateAction = 20,
    TalkerChangedEvt = 28,
    NetUpdatedEvt = 29,
    NoSessionEvt = 30,
    ErrorEvt = 31,
  }
  private PduArgsOneofCase pduArgsCase_ = PduArgsOneofCase.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PduArgsOneofCase PduArgsCase {
    // Reports which member is set; None means no payload, and WriteTo then writes nothing beyond
    // any unknown fields.
    get { return pduArgsCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearPduArgs() {
    // Resets both halves of the oneof together, after which every typed getter returns null.
    pduArgsCase_ = PduArgsOneofCase.None;
    pduArgs_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // An argument that is not a MediaApiPdu becomes null through the as cast and so compares
    // unequal.
    return Equals(other as MediaApiPdu);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MediaApiPdu other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Inactive members read as null on both instances, so each check passes unless one side holds
    // a payload the other lacks or the two active payloads differ.
    if (!object.Equals(GetAllMediaNetsReq, other.GetAllMediaNetsReq)) return false;
    if (!object.Equals(GetAllMediaNetsResp, other.GetAllMediaNetsResp)) return false;
    if (!object.Equals(SignalMediaEndpointStateAction, other.SignalMediaEndpointStateAction)) return false;
    if (!object.Equals(TalkerChangedEvt, other.TalkerChangedEvt)) return false;
    if (!object.Equals(NetUpdatedEvt, other.NetUpdatedEvt)) return false;
    if (!object.Equals(NoSessionEvt, other.NoSessionEvt)) return false;
    if (!object.Equals(ErrorEvt, other.ErrorEvt)) return false;
    if (PduArgsCase != other.PduArgsCase) return false;
    // Unknown fields take part in equality, so two PDUs with the same payload but different
    // unrecognized data are unequal; two null sets compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the active payload's hash and then the case number; for example, an
    // ErrorEvt payload with hash h gives 1 ^ h ^ 31, and an empty PDU with no unknown fields gives
    // 1 ^ 0 = 1.
    int hash = 1;
    if (pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsReq) hash ^= GetAllMediaNetsReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsResp) hash ^= GetAllMediaNetsResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.SignalMediaEndpointStateAction) hash ^= SignalMediaEndpointStateAction.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt) hash ^= TalkerChangedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.NetUpdatedEvt) hash ^= NetUpdatedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) hash ^= NoSessionEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) hash ^= ErrorEvt.GetHashCode();
    hash ^= (int) pduArgsCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Returns JSON text for diagnostics, not the binary wire encoding that WriteTo produces.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each raw tag is (field number << 3) | 2, the length-delimited wire type, written as a
    // varint: field 1 gives 10 and field 2 gives 18 in one byte, while field 20 gives 162, which
    // exceeds 127 and so takes the two bytes 162 and 1.
    if (pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsReq) {
      output.WriteRawTag(10);
      output.WriteMessage(GetAllMediaNetsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsResp) {
      output.WriteRawTag(18);
      output.WriteMessage(GetAllMediaNetsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SignalMediaEndpointStateAction) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(SignalMediaEndpointStateAction);
    }
    if (pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt) {
      // Field 28 gives tag 226 (28 * 8 + 2), again two varint bytes; fields 29, 30 and 31 follow
      // as 234, 242 and 250.
      output.WriteRawTag(226, 1);
      output.WriteMessage(TalkerChangedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NetUpdatedEvt) {
      output.WriteRawTag(234, 1);
      output.WriteMessage(NetUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      output.WriteRawTag(242, 1);
      output.WriteMessage(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      output.WriteRawTag(250, 1);
      output.WriteMessage(ErrorEvt);
    }
    // Unknown fields are written after the oneof, so data this class could not interpret is passed
    // on unchanged.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must agree with what WriteTo emits: 1 tag byte for fields 1 and 2, and 2 tag bytes for
    // fields 20 to 31, plus ComputeMessageSize, which counts the length prefix and the sub-message
    // body.
    int size = 0;
    if (pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllMediaNetsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllMediaNetsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SignalMediaEndpointStateAction) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SignalMediaEndpointStateAction);
    }
    if (pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TalkerChangedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NetUpdatedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NetUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ErrorEvt);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MediaApiPdu other) {
    // A null source is ignored rather than rejected.
    if (other == null) {
      return;
    }
    // When this instance already holds the same case, the source payload is merged into it field
    // by field. When it holds another case, the getter returns null, a fresh instance replaces the
    // old member, and the merge then fills it. A source with case None leaves the payload
    // untouched.
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.GetAllMediaNetsReq:
        if (GetAllMediaNetsReq == null) {
          GetAllMediaNetsReq = new global::MediaGetAllMediaNetsReq();
        }
        GetAllMediaNetsReq.MergeFrom(other.GetAllMediaNetsReq);
        break;
      case PduArgsOneofCase.GetAllMediaNetsResp:
        if (GetAllMediaNetsResp == null) {
          GetAllMediaNetsResp = new global::MediaGetAllMediaNetsResp();
        }
        GetAllMediaNetsResp.MergeFrom(other.GetAllMediaNetsResp);
        break;
      case PduArgsOneofCase.SignalMediaEndpointStateAction:
        if (SignalMediaEndpointStateAction == null) {
          SignalMediaEndpointStateAction = new global::MediaSignalMediaEndpointStateAction();
        }
        SignalMediaEndpointStateAction.MergeFrom(other.SignalMediaEndpointStateAction);
        break;
      case PduArgsOneofCase.TalkerChangedEvt:
        if (TalkerChangedEvt == null) {
          TalkerChangedEvt = new global::MediaTalkerChangedEvt();
        }
        TalkerChangedEvt.MergeFrom(other.TalkerChangedEvt);
        break;
      case PduArgsOneofCase.NetUpdatedEvt:
        if (NetUpdatedEvt == null) {
          NetUpdatedEvt = new global::MediaMediaNetUpdatedEvt();
        }
        NetUpdatedEvt.MergeFrom(other.NetUpdatedEvt);
        break;
      case PduArgsOneofCase.NoSessionEvt:
        if (NoSessionEvt == null) {
          NoSessionEvt = new global::GenericEvt();
        }
        NoSessionEvt.MergeFrom(other.NoSessionEvt);
        break;
      case PduArgsOneofCase.ErrorEvt:
        if (ErrorEvt == null) {
          ErrorEvt = new global::ErrorEvt();
        }
        ErrorEvt.MergeFrom(other.ErrorEvt);
        break;
    }

    // Unknown fields from the source are added to this instance's set, which is created if it was
    // null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop; every other tag arrives as its
    // full decoded value, so field 20 is matched as 162 and not as its two bytes.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognized tags are kept rather than dropped, which preserves fields this schema
          // does not define.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // The fresh builder first absorbs the current payload when the same case is already
          // active, so a member repeated in the stream merges with its earlier occurrence; a
          // different active member is simply replaced by the assignment below.
          global::MediaGetAllMediaNetsReq subBuilder = new global::MediaGetAllMediaNetsReq();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsReq) {
            subBuilder.MergeFrom(GetAllMediaNetsReq);
          }
          input.ReadMessage(subBuilder);
          // Assigning through the property also sets pduArgsCase_, so a later tag for another
          // member in the same stream overwrites this one.
          GetAllMediaNetsReq = subBuilder;
          break;
        }
        case 18: {
          global::MediaGetAllMediaNetsResp subBuilder = new global::MediaGetAllMediaNetsResp();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllMediaNetsResp) {
            subBuilder.MergeFrom(GetAllMediaNetsResp);
          }
          input.ReadMessage(subBuilder);
          GetAllMediaNetsResp = subBuilder;
          break;
        }
        case 162: {
          global::MediaSignalMediaEndpointStateAction subBuilder = new global::MediaSignalMediaEndpointStateAction();
          if (pduArgsCase_ == PduArgsOneofCase.SignalMediaEndpointStateAction) {
            subBuilder.MergeFrom(SignalMediaEndpointStateAction);
          }
          input.ReadMessage(subBuilder);
          SignalMediaEndpointStateAction = subBuilder;
          break;
        }
        // Tag 226 is field 28 with the length-delimited wire type, matching the bytes WriteTo
        // emits for TalkerChangedEvt.
        case 226: {
          global::MediaTalkerChangedEvt subBuilder = new global::MediaTalkerChangedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt) {
            subBuilder.MergeFrom(TalkerChangedEvt);
          }
          input.ReadMessage(subBuilder);
          TalkerChangedEvt = subBuilder;
          break;
        }
        case 234: {
          global::MediaMediaNetUpdatedEvt subBuilder = new global::MediaMediaNetUpdatedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.NetUpdatedEvt) {
            subBuilder.MergeFrom(NetUpdatedEvt);
          }
          input.ReadMessage(subBuilder);
          NetUpdatedEvt = subBuilder;
          break;
        }
        case 242: {
          global::GenericEvt subBuilder = new global::GenericEvt();
          if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            subBuilder.MergeFrom(NoSessionEvt);
          }
          input.ReadMessage(subBuilder);
          NoSessionEvt = subBuilder;
          break;
        }
        // Tag 250 is field 31; like the other cases, the sub-message is read from its
        // length-prefixed bytes and then installed as the sole active member.
        case 250: {
          global::ErrorEvt subBuilder = new global::ErrorEvt();
          if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
            subBuilder.MergeFrom(ErrorEvt);
          }
          input.ReadMessage(subBuilder);
          ErrorEvt = subBuilder;
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
