/*
 * Wraps one zone-manager API message as a protocol buffer envelope. Its payload is a oneof with
 * thirteen alternatives: request/response pairs for getting all sites and for creating, deleting,
 * updating and renaming a site, plus site-updated, no-session and error events. All alternatives
 * share one object slot, pduArgs_, and one case marker, pduArgsCase_. Each typed property reads
 * the slot only when the marker matches, and writing any property replaces whatever was there.
 * WriteTo and CalculateSize handle only the active alternative plus retained unknown fields,
 * MergeFrom(CodedInputStream) reverses that by dispatching on wire tags, and equality, hashing,
 * cloning and merging all go through the same marker.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Holds at most one payload at a time; PduArgsCase reports which one, or None when the envelope is
/// empty, so callers should switch on it rather than probing every property for null.
/// </summary>
public sealed class ZonemanagerApiPdu : pb::IMessage<ZonemanagerApiPdu> {
  /// <summary>
  /// Shared parser whose factory yields an empty envelope (case None) that the parse then fills
  /// through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ZonemanagerApiPdu> _parser = new pb::MessageParser<ZonemanagerApiPdu>(() => new ZonemanagerApiPdu());
  /// <summary>
  /// Stays null until a tag this class does not recognize is read or merged in. Such fields are
  /// kept and re-emitted by WriteTo and counted by CalculateSize, so a parse-then-write round trip
  /// does not drop data this schema does not know about.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Each value equals the protobuf field number of its alternative, which is why the numbering has
  /// gaps (5, 6, 9, 10 and so on are not used here). None = 0 means no payload. The numeric value
  /// is also folded into GetHashCode.
  /// </summary>
  public enum PduArgsOneofCase {
    None = 0,
    GetAllSitesReq = 1,
    GetAllSitesResp = 2,
    CreateSiteReq = 3,
    CreateSiteResp = 4,
    DeleteSiteReq = 7,
    DeleteSiteResp = 8,
    UpdateSiteReq = 11,
    UpdateSiteResp = 12,
    RenameSiteReq = 15,
    RenameSiteResp = 16,
    SiteUpdatedEvt = 28,
    NoSessionEvt = 30,
    ErrorEvt = 31,
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ZonemanagerApiPdu> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by position in ZonemanagerReflection's message list, so the index
    // ties this class to that list's order.
    get { return global::ZonemanagerReflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ZonemanagerApiPdu() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ZonemanagerApiPdu(ZonemanagerApiPdu other) : this() {
    // Copies only the active alternative, through Clone, so the new envelope shares no payload
    // object with the source and later edits to one do not show in the other. When the source case
    // is None, no branch matches and the copy stays empty.
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.GetAllSitesReq:
        GetAllSitesReq = other.GetAllSitesReq.Clone();
        break;
      case PduArgsOneofCase.GetAllSitesResp:
        GetAllSitesResp = other.GetAllSitesResp.Clone();
        break;
      case PduArgsOneofCase.CreateSiteReq:
        CreateSiteReq = other.CreateSiteReq.Clone();
        break;
      case PduArgsOneofCase.CreateSiteResp:
        CreateSiteResp = other.CreateSiteResp.Clone();
        break;
      case PduArgsOneofCase.DeleteSiteReq:
        DeleteSiteReq = other.DeleteSiteReq.Clone();
        break;
      case PduArgsOneofCase.DeleteSiteResp:
        DeleteSiteResp = other.DeleteSiteResp.Clone();
        break;
      case PduArgsOneofCase.UpdateSiteReq:
        UpdateSiteReq = other.UpdateSiteReq.Clone();
        break;
      case PduArgsOneofCase.UpdateSiteResp:
        UpdateSiteResp = other.UpdateSiteResp.Clone();
        break;
      case PduArgsOneofCase.RenameSiteReq:
        RenameSiteReq = other.RenameSiteReq.Clone();
        break;
      case PduArgsOneofCase.RenameSiteResp:
        RenameSiteResp = other.RenameSiteResp.Clone();
        break;
      case PduArgsOneofCase.SiteUpdatedEvt:
        SiteUpdatedEvt = other.SiteUpdatedEvt.Clone();
        break;
      case PduArgsOneofCase.NoSessionEvt:
        NoSessionEvt = other.NoSessionEvt.Clone();
        break;
      case PduArgsOneofCase.ErrorEvt:
        ErrorEvt = other.ErrorEvt.Clone();
        break;
    }

    // Unknown fields are cloned as well, so a copy serializes to the same bytes as the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ZonemanagerApiPdu Clone() {
    // Deep copy built by the copy constructor above; mutating the result leaves this instance
    // untouched.
    return new ZonemanagerApiPdu(this);
  }

  /// <summary>Field number for the "GetAllSites_Req" field.</summary>
  public const int GetAllSitesReqFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZonemanagerGetAllSitesReq GetAllSitesReq {
    // Returns null unless this alternative is active, so reading the wrong member yields null
    // instead of a failed cast from the shared object slot.
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllSitesReq ? (global::ZonemanagerGetAllSitesReq) pduArgs_ : null; }
    set {
      // Assigning null clears the whole oneof, not just this member. For example, with
      // CreateSiteReq active, setting GetAllSitesReq = null stores null and sets the case to None,
      // so CreateSiteReq is lost too. Assigning a non-null value silently replaces any other
      // active alternative.
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllSitesReq;
    }
  }

  /// <summary>Field number for the "GetAllSites_Resp" field.</summary>
  public const int GetAllSitesRespFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZonemanagerGetAllSitesResp GetAllSitesResp {
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllSitesResp ? (global::ZonemanagerGetAllSitesResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllSitesResp;
    }
  }

  /// <summary>Field number for the "CreateSite_Req" field.</summary>
  public const int CreateSiteReqFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZonemanagerCreateSiteReq CreateSiteReq {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateSiteReq ? (global::ZonemanagerCreateSiteReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateSiteReq;
    }
  }

  /// <summary>Field number for the "CreateSite_Resp" field.</summary>
  public const int CreateSiteRespFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp CreateSiteResp {
    // CreateSiteResp, DeleteSiteResp, UpdateSiteResp and RenameSiteResp all carry GenericResp, so
    // the payload's type alone does not tell which operation it answers; only PduArgsCase does.
    get { return pduArgsCase_ == PduArgsOneofCase.CreateSiteResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateSiteResp;
    }
  }

  /// <summary>Field number for the "DeleteSite_Req" field.</summary>
  public const int DeleteSiteReqFieldNumber = 7;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZonemanagerDeleteSiteReq DeleteSiteReq {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteSiteReq ? (global::ZonemanagerDeleteSiteReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteSiteReq;
    }
  }

  /// <summary>Field number for the "DeleteSite_Resp" field.</summary>
  public const int DeleteSiteRespFieldNumber = 8;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp DeleteSiteResp {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteSiteResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteSiteResp;
    }
  }

  /// <summary>Field number for the "UpdateSite_Req" field.</summary>
  public const int UpdateSiteReqFieldNumber = 11;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZonemanagerUpdateSiteReq UpdateSiteReq {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateSiteReq ? (global::ZonemanagerUpdateSiteReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateSiteReq;
    }
  }

  /// <summary>Field number for the "UpdateSite_Resp" field.</summary>
  public const int UpdateSiteRespFieldNumber = 12;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp UpdateSiteResp {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateSiteResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateSiteResp;
    }
  }

  /// <summary>Field number for the "RenameSite_Req" field.</summary>
  public const int RenameSiteReqFieldNumber = 15;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZonemanagerRenameSiteReq RenameSiteReq {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameSiteReq ? (global::ZonemanagerRenameSiteReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameSiteReq;
    }
  }

  /// <summary>Field number for the "RenameSite_Resp" field.</summary>
  public const int RenameSiteRespFieldNumber = 16;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp RenameSiteResp {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameSiteResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameSiteResp;
    }
  }

  /// <summary>Field number for the "SiteUpdated_Evt" field.</summary>
  public const int SiteUpdatedEvtFieldNumber = 28;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ZonemanagerSiteUpdatedEvt SiteUpdatedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.SiteUpdatedEvt ? (global::ZonemanagerSiteUpdatedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.SiteUpdatedEvt;
    }
  }

  /// <summary>Field number for the "NoSession_Evt" field.</summary>
  public const int NoSessionEvtFieldNumber = 30;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericEvt NoSessionEvt {
    // NoSessionEvt is the only alternative typed GenericEvt; its meaning comes from the field it
    // occupies, not from its type.
    get { return pduArgsCase_ == PduArgsOneofCase.NoSessionEvt ? (global::GenericEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.NoSessionEvt;
    }
  }

  /// <summary>Field number for the "Error_Evt" field.</summary>
  public const int ErrorEvtFieldNumber = 31;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ErrorEvt ErrorEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.ErrorEvt ? (global::ErrorEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ErrorEvt;
    }
  }

  /// <summary>
  /// Single storage slot for whichever alternative is active, typed as object and cast back by each
  /// getter; it must always agree with pduArgsCase_.
  /// </summary>
  private object pduArgs_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PduArgsOneofCase PduArgsCase {
    get { return pduArgsCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearPduArgs() {
    // Resets the marker and the slot together so the getters and the stored object cannot disagree
    // afterwards.
    pduArgsCase_ = PduArgsOneofCase.None;
    pduArgs_ = null;
  }

  /// <summary>
  /// New envelopes start empty; every setter and ClearPduArgs keeps this marker in step with
  /// pduArgs_.
  /// </summary>
  private PduArgsOneofCase pduArgsCase_ = PduArgsOneofCase.None;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A null or any other type turns into null through the as cast, and the typed overload then
    // returns false.
    return Equals(other as ZonemanagerApiPdu);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ZonemanagerApiPdu other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Inactive alternatives read as null on both sides and compare equal, so in effect only the
    // active payload is compared, by value through its own Equals.
    if (!object.Equals(GetAllSitesReq, other.GetAllSitesReq)) return false;
    if (!object.Equals(GetAllSitesResp, other.GetAllSitesResp)) return false;
    if (!object.Equals(CreateSiteReq, other.CreateSiteReq)) return false;
    if (!object.Equals(CreateSiteResp, other.CreateSiteResp)) return false;
    if (!object.Equals(DeleteSiteReq, other.DeleteSiteReq)) return false;
    if (!object.Equals(DeleteSiteResp, other.DeleteSiteResp)) return false;
    if (!object.Equals(UpdateSiteReq, other.UpdateSiteReq)) return false;
    if (!object.Equals(UpdateSiteResp, other.UpdateSiteResp)) return false;
    if (!object.Equals(RenameSiteReq, other.RenameSiteReq)) return false;
    if (!object.Equals(RenameSiteResp, other.RenameSiteResp)) return false;
    if (!object.Equals(SiteUpdatedEvt, other.SiteUpdatedEvt)) return false;
    if (!object.Equals(NoSessionEvt, other.NoSessionEvt)) return false;
    if (!object.Equals(ErrorEvt, other.ErrorEvt)) return false;
    // After the payload checks, the two envelopes must also report the same active case.
    if (PduArgsCase != other.PduArgsCase) return false;
    // Static object Equals treats two null unknown-field sets as equal, so envelopes with no
    // unknown data compare equal on this step.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1, XORs in the active payload's hash and then the case number. An empty envelope
    // with no unknown fields hashes to 1 ^ 0 = 1, and one holding an ErrorEvt with hash h gives 1
    // ^ h ^ 31. Equal envelopes therefore hash equally, matching Equals.
    int hash = 1;
    if (pduArgsCase_ == PduArgsOneofCase.GetAllSitesReq) hash ^= GetAllSitesReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetAllSitesResp) hash ^= GetAllSitesResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateSiteReq) hash ^= CreateSiteReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateSiteResp) hash ^= CreateSiteResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteSiteReq) hash ^= DeleteSiteReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteSiteResp) hash ^= DeleteSiteResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateSiteReq) hash ^= UpdateSiteReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateSiteResp) hash ^= UpdateSiteResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameSiteReq) hash ^= RenameSiteReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameSiteResp) hash ^= RenameSiteResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.SiteUpdatedEvt) hash ^= SiteUpdatedEvt.GetHashCode();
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
    // Renders the message as diagnostic JSON, which suits logging but is not the wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each raw tag is (field number << 3) | 2, the length-delimited wire type, followed by the
    // length-prefixed payload. Field 1 gives 1 * 8 + 2 = 10.
    if (pduArgsCase_ == PduArgsOneofCase.GetAllSitesReq) {
      output.WriteRawTag(10);
      output.WriteMessage(GetAllSitesReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllSitesResp) {
      output.WriteRawTag(18);
      output.WriteMessage(GetAllSitesResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateSiteReq) {
      output.WriteRawTag(26);
      output.WriteMessage(CreateSiteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateSiteResp) {
      output.WriteRawTag(34);
      output.WriteMessage(CreateSiteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteSiteReq) {
      output.WriteRawTag(58);
      output.WriteMessage(DeleteSiteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteSiteResp) {
      output.WriteRawTag(66);
      output.WriteMessage(DeleteSiteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateSiteReq) {
      // Field 11 gives 11 * 8 + 2 = 90.
      output.WriteRawTag(90);
      output.WriteMessage(UpdateSiteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateSiteResp) {
      output.WriteRawTag(98);
      output.WriteMessage(UpdateSiteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameSiteReq) {
      // Field 15 gives 15 * 8 + 2 = 122, the highest tag value that still fits in one varint byte.
      output.WriteRawTag(122);
      output.WriteMessage(RenameSiteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameSiteResp) {
      // Field 16 gives 16 * 8 + 2 = 130. That exceeds 127, so the varint takes two bytes, 130 then
      // 1; this is why CalculateSize counts 2 here.
      output.WriteRawTag(130, 1);
      output.WriteMessage(RenameSiteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SiteUpdatedEvt) {
      // Field 28 gives 28 * 8 + 2 = 226, written as the two-byte varint 226, 1.
      output.WriteRawTag(226, 1);
      output.WriteMessage(SiteUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      // Field 30 gives 30 * 8 + 2 = 242, written as 242, 1.
      output.WriteRawTag(242, 1);
      output.WriteMessage(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      // Field 31 gives 31 * 8 + 2 = 250, written as 250, 1.
      output.WriteRawTag(250, 1);
      output.WriteMessage(ErrorEvt);
    }
    // Retained unknown fields are appended after the payload, so re-serializing keeps them.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must mirror WriteTo byte for byte: 1 tag byte for field numbers up to 15 and 2 for higher
    // ones, plus ComputeMessageSize, which covers the length prefix and the payload body. If a tag
    // here and in WriteTo drift apart, the buffer size computed here no longer matches what
    // WriteTo writes.
    int size = 0;
    if (pduArgsCase_ == PduArgsOneofCase.GetAllSitesReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllSitesReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllSitesResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllSitesResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateSiteReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateSiteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateSiteResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateSiteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteSiteReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteSiteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteSiteResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteSiteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateSiteReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateSiteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateSiteResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateSiteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameSiteReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RenameSiteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameSiteResp) {
      // RenameSiteResp is field 16, so its tag costs 2 bytes. An empty GenericResp would add 1
      // byte for a zero length prefix, for a total of 3.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RenameSiteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SiteUpdatedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SiteUpdatedEvt);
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
  public void MergeFrom(ZonemanagerApiPdu other) {
    // Merging from null is a no-op and leaves both payload and unknown fields unchanged.
    if (other == null) {
      return;
    }
    // If other has the same active case, its payload is merged field by field into the existing
    // one. If the case differs, the getter returns null, a fresh instance is created, and the
    // setter switches the case, discarding the old payload. For example, with this holding
    // DeleteSiteReq and other holding ErrorEvt, the result holds only a copy of other's ErrorEvt.
    // When other is None, the payload here is left as it was.
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.GetAllSitesReq:
        if (GetAllSitesReq == null) {
          GetAllSitesReq = new global::ZonemanagerGetAllSitesReq();
        }
        GetAllSitesReq.MergeFrom(other.GetAllSitesReq);
        break;
      case PduArgsOneofCase.GetAllSitesResp:
        if (GetAllSitesResp == null) {
          GetAllSitesResp = new global::ZonemanagerGetAllSitesResp();
        }
        GetAllSitesResp.MergeFrom(other.GetAllSitesResp);
        break;
      case PduArgsOneofCase.CreateSiteReq:
        if (CreateSiteReq == null) {
          CreateSiteReq = new global::ZonemanagerCreateSiteReq();
        }
        CreateSiteReq.MergeFrom(other.CreateSiteReq);
        break;
      case PduArgsOneofCase.CreateSiteResp:
        if (CreateSiteResp == null) {
          CreateSiteResp = new global::GenericResp();
        }
        CreateSiteResp.MergeFrom(other.CreateSiteResp);
        break;
      case PduArgsOneofCase.DeleteSiteReq:
        if (DeleteSiteReq == null) {
          DeleteSiteReq = new global::ZonemanagerDeleteSiteReq();
        }
        DeleteSiteReq.MergeFrom(other.DeleteSiteReq);
        break;
      case PduArgsOneofCase.DeleteSiteResp:
        if (DeleteSiteResp == null) {
          DeleteSiteResp = new global::GenericResp();
        }
        DeleteSiteResp.MergeFrom(other.DeleteSiteResp);
        break;
      case PduArgsOneofCase.UpdateSiteReq:
        if (UpdateSiteReq == null) {
          UpdateSiteReq = new global::ZonemanagerUpdateSiteReq();
        }
        UpdateSiteReq.MergeFrom(other.UpdateSiteReq);
        break;
      case PduArgsOneofCase.UpdateSiteResp:
        if (UpdateSiteResp == null) {
          UpdateSiteResp = new global::GenericResp();
        }
        UpdateSiteResp.MergeFrom(other.UpdateSiteResp);
        break;
      case PduArgsOneofCase.RenameSiteReq:
        if (RenameSiteReq == null) {
          RenameSiteReq = new global::ZonemanagerRenameSiteReq();
        }
        RenameSiteReq.MergeFrom(other.RenameSiteReq);
        break;
      case PduArgsOneofCase.RenameSiteResp:
        if (RenameSiteResp == null) {
          RenameSiteResp = new global::GenericResp();
        }
        RenameSiteResp.MergeFrom(other.RenameSiteResp);
        break;
      case PduArgsOneofCase.SiteUpdatedEvt:
        if (SiteUpdatedEvt == null) {
          SiteUpdatedEvt = new global::ZonemanagerSiteUpdatedEvt();
        }
        SiteUpdatedEvt.MergeFrom(other.SiteUpdatedEvt);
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

    // Unknown fields from both envelopes are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads tags until ReadTag returns 0, which marks the end of the input.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Catches any tag without a case: unknown field numbers, and known numbers carrying an
          // unexpected wire type. For example, tag 8 (field 1 as a varint) does not match case 10
          // and is stored as an unknown field.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A new builder is seeded with the existing payload when the same alternative is already
          // active, so repeated occurrences of one field in the stream merge together. The
          // assignment after reading switches the case, so when different alternatives appear, the
          // last one read wins.
          global::ZonemanagerGetAllSitesReq subBuilder = new global::ZonemanagerGetAllSitesReq();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllSitesReq) {
            subBuilder.MergeFrom(GetAllSitesReq);
          }
          input.ReadMessage(subBuilder);
          GetAllSitesReq = subBuilder;
          break;
        }
        // Tag 18 is field 2, GetAllSitesResp; it follows the same seed, read and assign steps as
        // tag 10.
        case 18: {
          global::ZonemanagerGetAllSitesResp subBuilder = new global::ZonemanagerGetAllSitesResp();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllSitesResp) {
            subBuilder.MergeFrom(GetAllSitesResp);
          }
          input.ReadMessage(subBuilder);
          GetAllSitesResp = subBuilder;
          break;
        }
        case 26: {
          global::ZonemanagerCreateSiteReq subBuilder = new global::ZonemanagerCreateSiteReq();
          if (pduArgsCase_ == PduArgsOneofCase.CreateSiteReq) {
            subBuilder.MergeFrom(CreateSiteReq);
          }
          input.ReadMessage(subBuilder);
          CreateSiteReq = subBuilder;
          break;
        }
        // Tags 34, 66, 98 and 130 all build a GenericResp, but each assigns to its own property,
        // so the case records which response was read.
        case 34: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.CreateSiteResp) {
            subBuilder.MergeFrom(CreateSiteResp);
          }
          input.ReadMessage(subBuilder);
          CreateSiteResp = subBuilder;
          break;
        }
        case 58: {
          global::ZonemanagerDeleteSiteReq subBuilder = new global::ZonemanagerDeleteSiteReq();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteSiteReq) {
            subBuilder.MergeFrom(DeleteSiteReq);
          }
          input.ReadMessage(subBuilder);
          DeleteSiteReq = subBuilder;
          break;
        }
        case 66: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteSiteResp) {
            subBuilder.MergeFrom(DeleteSiteResp);
          }
          input.ReadMessage(subBuilder);
          DeleteSiteResp = subBuilder;
          break;
        }
        case 90: {
          global::ZonemanagerUpdateSiteReq subBuilder = new global::ZonemanagerUpdateSiteReq();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateSiteReq) {
            subBuilder.MergeFrom(UpdateSiteReq);
          }
          input.ReadMessage(subBuilder);
          UpdateSiteReq = subBuilder;
          break;
        }
        case 98: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateSiteResp) {
            subBuilder.MergeFrom(UpdateSiteResp);
          }
          input.ReadMessage(subBuilder);
          UpdateSiteResp = subBuilder;
          break;
        }
        case 122: {
          global::ZonemanagerRenameSiteReq subBuilder = new global::ZonemanagerRenameSiteReq();
          if (pduArgsCase_ == PduArgsOneofCase.RenameSiteReq) {
            subBuilder.MergeFrom(RenameSiteReq);
          }
          input.ReadMessage(subBuilder);
          RenameSiteReq = subBuilder;
          break;
        }
        // 130 is the decoded tag value for field 16; on the wire it arrives as the two bytes 130,
        // 1 that WriteTo emits.
        case 130: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.RenameSiteResp) {
            subBuilder.MergeFrom(RenameSiteResp);
          }
          input.ReadMessage(subBuilder);
          RenameSiteResp = subBuilder;
          break;
        }
        // 226 is the decoded tag for field 28, SiteUpdatedEvt.
        case 226: {
          global::ZonemanagerSiteUpdatedEvt subBuilder = new global::ZonemanagerSiteUpdatedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.SiteUpdatedEvt) {
            subBuilder.MergeFrom(SiteUpdatedEvt);
          }
          input.ReadMessage(subBuilder);
          SiteUpdatedEvt = subBuilder;
          break;
        }
        // 242 is the decoded tag for field 30, NoSessionEvt, read into a GenericEvt.
        case 242: {
          global::GenericEvt subBuilder = new global::GenericEvt();
          if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            subBuilder.MergeFrom(NoSessionEvt);
          }
          input.ReadMessage(subBuilder);
          NoSessionEvt = subBuilder;
          break;
        }
        // 250 is the decoded tag for field 31, the last alternative; any higher field number falls
        // through to the default branch.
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
