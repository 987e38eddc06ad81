#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Sealed, mutable message type with one oneof and no plain fields; its whole state is pduArgs_,
/// pduArgsCase_ and _unknownFields.
/// </summary>
public sealed class AdminApiPdu : pb::IMessage<AdminApiPdu> {
  /// <summary>
  /// The factory uses the parameterless constructor, so parsing through Parser starts from an empty
  /// message whose case is None and fills it via MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<AdminApiPdu> _parser = new pb::MessageParser<AdminApiPdu>(() => new AdminApiPdu());
  /// <summary>
  /// Stays null until an unrecognised tag is read or another message's unknown fields are merged
  /// in; WriteTo, CalculateSize and GetHashCode each test for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AdminApiPdu> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position 12 in AdminReflection's message list, so that index
    // must match this message's place there, or reflection users such as the JSON formatter in
    // ToString would describe a different message.
    get { return global::AdminReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit interface member so code holding a plain IMessage reaches the same static
    // descriptor.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AdminApiPdu() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AdminApiPdu(AdminApiPdu other) : this() {
    // Deep copy that clones only the active payload through its own Clone; when the case is None
    // no payload is copied and the new message stays at None.
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.UploadReq:
        UploadReq = other.UploadReq.Clone();
        break;
      case PduArgsOneofCase.UploadResp:
        UploadResp = other.UploadResp.Clone();
        break;
      case PduArgsOneofCase.DownloadReq:
        DownloadReq = other.DownloadReq.Clone();
        break;
      case PduArgsOneofCase.DownloadResp:
        DownloadResp = other.DownloadResp.Clone();
        break;
      case PduArgsOneofCase.GetServerSettingsReq:
        GetServerSettingsReq = other.GetServerSettingsReq.Clone();
        break;
      case PduArgsOneofCase.GetServerSettingsResp:
        GetServerSettingsResp = other.GetServerSettingsResp.Clone();
        break;
      case PduArgsOneofCase.SetServerSettingsReq:
        SetServerSettingsReq = other.SetServerSettingsReq.Clone();
        break;
      case PduArgsOneofCase.SetServerSettingsResp:
        SetServerSettingsResp = other.SetServerSettingsResp.Clone();
        break;
      case PduArgsOneofCase.UpdateFirmwareReq:
        UpdateFirmwareReq = other.UpdateFirmwareReq.Clone();
        break;
      case PduArgsOneofCase.UpdateFirmwareResp:
        UpdateFirmwareResp = other.UpdateFirmwareResp.Clone();
        break;
      case PduArgsOneofCase.FirmwareBlockReq:
        FirmwareBlockReq = other.FirmwareBlockReq.Clone();
        break;
      case PduArgsOneofCase.FirmwareBlockResp:
        FirmwareBlockResp = other.FirmwareBlockResp.Clone();
        break;
      case PduArgsOneofCase.NoSessionEvt:
        NoSessionEvt = other.NoSessionEvt.Clone();
        break;
      case PduArgsOneofCase.ErrorEvt:
        ErrorEvt = other.ErrorEvt.Clone();
        break;
    }

    // Unknown fields are carried over as well, so the copy serialises with the same extra data as
    // the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AdminApiPdu Clone() {
    // Delegates to the copy constructor, so the result shares no payload object with this message.
    return new AdminApiPdu(this);
  }

  /// <summary>Field number for the "uploadReq" field.</summary>
  public const int UploadReqFieldNumber = 8;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminUploadReq UploadReq {
    // Returns the payload only while the case tag is UploadReq, and null otherwise, even though
    // pduArgs_ may hold some other payload at that moment.
    get { return pduArgsCase_ == PduArgsOneofCase.UploadReq ? (global::AdminUploadReq) pduArgs_ : null; }
    set {
      // Assigning any value replaces the payload of whatever case was active; assigning null
      // clears the whole oneof to None, so UploadReq = null while DownloadReq is active also drops
      // DownloadReq.
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UploadReq;
    }
  }

  /// <summary>Field number for the "uploadResp" field.</summary>
  public const int UploadRespFieldNumber = 9;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp UploadResp {
    // UploadResp and SetServerSettingsResp both hold GenericResp, so only the case tag tells them
    // apart; the cast here is guarded by that tag.
    get { return pduArgsCase_ == PduArgsOneofCase.UploadResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UploadResp;
    }
  }

  /// <summary>Field number for the "downloadReq" field.</summary>
  public const int DownloadReqFieldNumber = 10;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminDownloadReq DownloadReq {
    // Same pattern as UploadReq: the case check comes before the cast, so reading an inactive
    // field yields null rather than an invalid-cast exception.
    get { return pduArgsCase_ == PduArgsOneofCase.DownloadReq ? (global::AdminDownloadReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DownloadReq;
    }
  }

  /// <summary>Field number for the "downloadResp" field.</summary>
  public const int DownloadRespFieldNumber = 11;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminDownloadResp DownloadResp {
    get { return pduArgsCase_ == PduArgsOneofCase.DownloadResp ? (global::AdminDownloadResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DownloadResp;
    }
  }

  /// <summary>Field number for the "getServerSettingsReq" field.</summary>
  public const int GetServerSettingsReqFieldNumber = 12;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminGetServerSettingsReq GetServerSettingsReq {
    // Field number 12 still fits a one-byte wire tag, which matters for the size and write
    // branches below.
    get { return pduArgsCase_ == PduArgsOneofCase.GetServerSettingsReq ? (global::AdminGetServerSettingsReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetServerSettingsReq;
    }
  }

  /// <summary>Field number for the "getServerSettingsResp" field.</summary>
  public const int GetServerSettingsRespFieldNumber = 13;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminGetServerSettingsResp GetServerSettingsResp {
    get { return pduArgsCase_ == PduArgsOneofCase.GetServerSettingsResp ? (global::AdminGetServerSettingsResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetServerSettingsResp;
    }
  }

  /// <summary>Field number for the "setServerSettingsReq" field.</summary>
  public const int SetServerSettingsReqFieldNumber = 14;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminSetServerSettingsReq SetServerSettingsReq {
    get { return pduArgsCase_ == PduArgsOneofCase.SetServerSettingsReq ? (global::AdminSetServerSettingsReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.SetServerSettingsReq;
    }
  }

  /// <summary>Field number for the "setServerSettingsResp" field.</summary>
  public const int SetServerSettingsRespFieldNumber = 15;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp SetServerSettingsResp {
    // Shares the GenericResp type with UploadResp; code that receives a GenericResp must check
    // PduArgsCase to know which reply it is.
    get { return pduArgsCase_ == PduArgsOneofCase.SetServerSettingsResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.SetServerSettingsResp;
    }
  }

  /// <summary>Field number for the "updateFirmwareReq" field.</summary>
  public const int UpdateFirmwareReqFieldNumber = 16;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminUpdateFirmwareReq UpdateFirmwareReq {
    // Field 16 is the first in this oneof whose wire tag needs two bytes, which is why WriteTo and
    // CalculateSize switch from one-byte to two-byte tags from here on.
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareReq ? (global::AdminUpdateFirmwareReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateFirmwareReq;
    }
  }

  /// <summary>Field number for the "updateFirmwareResp" field.</summary>
  public const int UpdateFirmwareRespFieldNumber = 17;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminUpdateFirmwareResp UpdateFirmwareResp {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareResp ? (global::AdminUpdateFirmwareResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateFirmwareResp;
    }
  }

  /// <summary>Field number for the "firmwareBlockReq" field.</summary>
  public const int FirmwareBlockReqFieldNumber = 18;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminFirmwareBlockReq FirmwareBlockReq {
    // Like every payload property, assigning FirmwareBlockReq replaces the stored object rather
    // than merging into it; merging happens only in the MergeFrom methods.
    get { return pduArgsCase_ == PduArgsOneofCase.FirmwareBlockReq ? (global::AdminFirmwareBlockReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.FirmwareBlockReq;
    }
  }

  /// <summary>Field number for the "firmwareBlockResp" field.</summary>
  public const int FirmwareBlockRespFieldNumber = 19;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::AdminFirmwareBlockResp FirmwareBlockResp {
    get { return pduArgsCase_ == PduArgsOneofCase.FirmwareBlockResp ? (global::AdminFirmwareBlockResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.FirmwareBlockResp;
    }
  }

  /// <summary>Field number for the "noSessionEvt" field.</summary>
  public const int NoSessionEvtFieldNumber = 20;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericEvt NoSessionEvt {
    // Holds a GenericEvt; getting it returns null unless the case is NoSessionEvt.
    get { return pduArgsCase_ == PduArgsOneofCase.NoSessionEvt ? (global::GenericEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.NoSessionEvt;
    }
  }

  /// <summary>Field number for the "errorEvt" field.</summary>
  public const int ErrorEvtFieldNumber = 21;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ErrorEvt ErrorEvt {
    // The property shares its name with its type, so the type is written with the global:: prefix
    // here.
    get { return pduArgsCase_ == PduArgsOneofCase.ErrorEvt ? (global::ErrorEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ErrorEvt;
    }
  }

  /// <summary>
  /// Holds the single active payload as a plain object; it is only meaningful together with
  /// pduArgsCase_, and typed access goes through the properties that cast it.
  /// </summary>
  private object pduArgs_;
  /// <summary>Enum of possible cases for the "pduArgs" oneof.</summary>
  public enum PduArgsOneofCase {
    /// <summary>
    /// Each member's value equals its field number, e.g. UploadReq = 8 matches
    /// UploadReqFieldNumber, and None = 0 is the default for a new message; GetHashCode relies on
    /// these values through its int cast.
    /// </summary>
    None = 0,
    UploadReq = 8,
    UploadResp = 9,
    DownloadReq = 10,
    DownloadResp = 11,
    GetServerSettingsReq = 12,
    GetServerSettingsResp = 13,
    SetServerSettingsReq = 14,
    SetServerSettingsResp = 15,
    UpdateFirmwareReq = 16,
    UpdateFirmwareResp = 17,
    FirmwareBlockReq = 18,
    FirmwareBlockResp = 19,
    NoSessionEvt = 20,
    ErrorEvt = 21,
  }
  /// <summary>
  /// Defaults to None on construction, so a fresh message serialises to no payload bytes at all.
  /// </summary>
  private PduArgsOneofCase pduArgsCase_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PduArgsOneofCase PduArgsCase {
    // Read-only; the case changes only through the payload setters, ClearPduArgs or the MergeFrom
    // methods.
    get { return pduArgsCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearPduArgs() {
    // Resets both the tag and the stored object, releasing the previous payload.
    pduArgsCase_ = PduArgsOneofCase.None;
    pduArgs_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast gives null for other types, and the typed overload returns false for null.
    return Equals(other as AdminApiPdu);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AdminApiPdu other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Each getter yields null unless its case is active, so if the two messages hold different
    // cases at least one pair compares a payload with null and fails; payloads themselves are
    // compared by their own Equals.
    if (!object.Equals(UploadReq, other.UploadReq)) return false;
    if (!object.Equals(UploadResp, other.UploadResp)) return false;
    if (!object.Equals(DownloadReq, other.DownloadReq)) return false;
    if (!object.Equals(DownloadResp, other.DownloadResp)) return false;
    if (!object.Equals(GetServerSettingsReq, other.GetServerSettingsReq)) return false;
    if (!object.Equals(GetServerSettingsResp, other.GetServerSettingsResp)) return false;
    if (!object.Equals(SetServerSettingsReq, other.SetServerSettingsReq)) return false;
    if (!object.Equals(SetServerSettingsResp, other.SetServerSettingsResp)) return false;
    if (!object.Equals(UpdateFirmwareReq, other.UpdateFirmwareReq)) return false;
    if (!object.Equals(UpdateFirmwareResp, other.UpdateFirmwareResp)) return false;
    if (!object.Equals(FirmwareBlockReq, other.FirmwareBlockReq)) return false;
    if (!object.Equals(FirmwareBlockResp, other.FirmwareBlockResp)) return false;
    if (!object.Equals(NoSessionEvt, other.NoSessionEvt)) return false;
    if (!object.Equals(ErrorEvt, other.ErrorEvt)) return false;
    // After the payloads match, the case tags and unknown-field sets must match too, so two
    // messages differing only in unknown fields are unequal.
    if (PduArgsCase != other.PduArgsCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1, XORs in the active payload's hash, then the case number, then the unknown
    // fields; e.g. an UploadReq payload with hash h gives 1 ^ h ^ 8, so equal messages always hash
    // alike.
    int hash = 1;
    if (pduArgsCase_ == PduArgsOneofCase.UploadReq) hash ^= UploadReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UploadResp) hash ^= UploadResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DownloadReq) hash ^= DownloadReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DownloadResp) hash ^= DownloadResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetServerSettingsReq) hash ^= GetServerSettingsReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetServerSettingsResp) hash ^= GetServerSettingsResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.SetServerSettingsReq) hash ^= SetServerSettingsReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.SetServerSettingsResp) hash ^= SetServerSettingsResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareReq) hash ^= UpdateFirmwareReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareResp) hash ^= UpdateFirmwareResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.FirmwareBlockReq) hash ^= FirmwareBlockReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.FirmwareBlockResp) hash ^= FirmwareBlockResp.GetHashCode();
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
    // Renders the message as diagnostic JSON through the library formatter, which also relies on
    // Descriptor.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // At most one branch runs because only one case can be active. Each tag byte is (field number
    // << 3) | 2, wire type 2 marking a length-delimited message; e.g. field 8 gives 64 + 2 = 66.
    if (pduArgsCase_ == PduArgsOneofCase.UploadReq) {
      output.WriteRawTag(66);
      output.WriteMessage(UploadReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UploadResp) {
      output.WriteRawTag(74);
      output.WriteMessage(UploadResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DownloadReq) {
      output.WriteRawTag(82);
      output.WriteMessage(DownloadReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DownloadResp) {
      output.WriteRawTag(90);
      output.WriteMessage(DownloadResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetServerSettingsReq) {
      output.WriteRawTag(98);
      output.WriteMessage(GetServerSettingsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetServerSettingsResp) {
      output.WriteRawTag(106);
      output.WriteMessage(GetServerSettingsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SetServerSettingsReq) {
      output.WriteRawTag(114);
      output.WriteMessage(SetServerSettingsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SetServerSettingsResp) {
      output.WriteRawTag(122);
      output.WriteMessage(SetServerSettingsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareReq) {
      // Field 16 gives tag 16 << 3 | 2 = 130, above 127, so the varint takes two bytes: the low
      // seven bits (2) plus the continuation bit make 130, and 130 >> 7 = 1 follows.
      output.WriteRawTag(130, 1);
      output.WriteMessage(UpdateFirmwareReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareResp) {
      output.WriteRawTag(138, 1);
      output.WriteMessage(UpdateFirmwareResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.FirmwareBlockReq) {
      output.WriteRawTag(146, 1);
      output.WriteMessage(FirmwareBlockReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.FirmwareBlockResp) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(FirmwareBlockResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(ErrorEvt);
    }
    // Unknown fields go out after the known payload, so a parse-then-write round trip keeps data
    // this type does not recognise.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo branch for branch: 1 tag byte for fields 8 to 15, 2 for fields 16 to 21,
    // plus ComputeMessageSize, which counts the length prefix and the payload body; both methods
    // must change together.
    int size = 0;
    if (pduArgsCase_ == PduArgsOneofCase.UploadReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UploadReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UploadResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UploadResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DownloadReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DownloadReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DownloadResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DownloadResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetServerSettingsReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetServerSettingsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetServerSettingsResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetServerSettingsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SetServerSettingsReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetServerSettingsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SetServerSettingsResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetServerSettingsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareReq) {
      // Two bytes here match the two-byte tag 130, 1 written for UpdateFirmwareReq in WriteTo.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UpdateFirmwareReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UpdateFirmwareResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.FirmwareBlockReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FirmwareBlockReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.FirmwareBlockResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FirmwareBlockResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ErrorEvt);
    }
    if (_unknownFields != null) {
      // Added last, matching the order WriteTo uses.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AdminApiPdu other) {
    // Merging from null is a no-op and leaves this message unchanged.
    if (other == null) {
      return;
    }
    // When this message already holds the same case, the other payload is merged into the existing
    // object; otherwise the getter returns null, so a new empty payload is assigned first,
    // replacing any different active case, and then filled from the other message.
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.UploadReq:
        if (UploadReq == null) {
          UploadReq = new global::AdminUploadReq();
        }
        // Merging copies the content of other.UploadReq into this message's own payload object.
        UploadReq.MergeFrom(other.UploadReq);
        break;
      case PduArgsOneofCase.UploadResp:
        if (UploadResp == null) {
          UploadResp = new global::GenericResp();
        }
        UploadResp.MergeFrom(other.UploadResp);
        break;
      case PduArgsOneofCase.DownloadReq:
        if (DownloadReq == null) {
          DownloadReq = new global::AdminDownloadReq();
        }
        DownloadReq.MergeFrom(other.DownloadReq);
        break;
      case PduArgsOneofCase.DownloadResp:
        if (DownloadResp == null) {
          DownloadResp = new global::AdminDownloadResp();
        }
        DownloadResp.MergeFrom(other.DownloadResp);
        break;
      case PduArgsOneofCase.GetServerSettingsReq:
        if (GetServerSettingsReq == null) {
          GetServerSettingsReq = new global::AdminGetServerSettingsReq();
        }
        GetServerSettingsReq.MergeFrom(other.GetServerSettingsReq);
        break;
      case PduArgsOneofCase.GetServerSettingsResp:
        if (GetServerSettingsResp == null) {
          GetServerSettingsResp = new global::AdminGetServerSettingsResp();
        }
        GetServerSettingsResp.MergeFrom(other.GetServerSettingsResp);
        break;
      case PduArgsOneofCase.SetServerSettingsReq:
        if (SetServerSettingsReq == null) {
          SetServerSettingsReq = new global::AdminSetServerSettingsReq();
        }
        SetServerSettingsReq.MergeFrom(other.SetServerSettingsReq);
        break;
      case PduArgsOneofCase.SetServerSettingsResp:
        if (SetServerSettingsResp == null) {
          SetServerSettingsResp = new global::GenericResp();
        }
        SetServerSettingsResp.MergeFrom(other.SetServerSettingsResp);
        break;
      case PduArgsOneofCase.UpdateFirmwareReq:
        if (UpdateFirmwareReq == null) {
          UpdateFirmwareReq = new global::AdminUpdateFirmwareReq();
        }
        UpdateFirmwareReq.MergeFrom(other.UpdateFirmwareReq);
        break;
      case PduArgsOneofCase.UpdateFirmwareResp:
        if (UpdateFirmwareResp == null) {
          UpdateFirmwareResp = new global::AdminUpdateFirmwareResp();
        }
        UpdateFirmwareResp.MergeFrom(other.UpdateFirmwareResp);
        break;
      case PduArgsOneofCase.FirmwareBlockReq:
        if (FirmwareBlockReq == null) {
          FirmwareBlockReq = new global::AdminFirmwareBlockReq();
        }
        FirmwareBlockReq.MergeFrom(other.FirmwareBlockReq);
        break;
      case PduArgsOneofCase.FirmwareBlockResp:
        if (FirmwareBlockResp == null) {
          FirmwareBlockResp = new global::AdminFirmwareBlockResp();
        }
        FirmwareBlockResp.MergeFrom(other.FirmwareBlockResp);
        break;
      case PduArgsOneofCase.NoSessionEvt:
        if (NoSessionEvt == null) {
          NoSessionEvt = new global::GenericEvt();
        }
        // Same create-then-merge step as the other cases; a different active case is discarded by
        // the setter before the merge.
        NoSessionEvt.MergeFrom(other.NoSessionEvt);
        break;
      case PduArgsOneofCase.ErrorEvt:
        if (ErrorEvt == null) {
          ErrorEvt = new global::ErrorEvt();
        }
        ErrorEvt.MergeFrom(other.ErrorEvt);
        break;
    }

    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop; each non-zero tag is the full varint
    // value, e.g. 130 for field 16.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed, including a known field number arriving with a different wire
          // type, is kept in _unknownFields instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 66: {
          // A new sub-message is built; if UploadReq is already active its content is merged in
          // first, so repeated occurrences of field 8 in one stream combine, while a later
          // different field replaces it through the setter.
          global::AdminUploadReq subBuilder = new global::AdminUploadReq();
          if (pduArgsCase_ == PduArgsOneofCase.UploadReq) {
            subBuilder.MergeFrom(UploadReq);
          }
          // Reads the length prefix and then the nested message bytes into subBuilder.
          input.ReadMessage(subBuilder);
          // The setter both stores the sub-message and switches the case to UploadReq.
          UploadReq = subBuilder;
          break;
        }
        case 74: {
          // Tag 74 is field 9 with wire type 2; the case check keeps a GenericResp held as
          // SetServerSettingsResp from being merged into UploadResp.
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.UploadResp) {
            subBuilder.MergeFrom(UploadResp);
          }
          input.ReadMessage(subBuilder);
          UploadResp = subBuilder;
          break;
        }
        case 82: {
          global::AdminDownloadReq subBuilder = new global::AdminDownloadReq();
          if (pduArgsCase_ == PduArgsOneofCase.DownloadReq) {
            subBuilder.MergeFrom(DownloadReq);
          }
          input.ReadMessage(subBuilder);
          DownloadReq = subBuilder;
          break;
        }
        case 90: {
          global::AdminDownloadResp subBuilder = new global::AdminDownloadResp();
          if (pduArgsCase_ == PduArgsOneofCase.DownloadResp) {
            subBuilder.MergeFrom(DownloadResp);
          }
          input.ReadMessage(subBuilder);
          DownloadResp = subBuilder;
          break;
        }
        case 98: {
          global::AdminGetServerSettingsReq subBuilder = new global::AdminGetServerSettingsReq();
          if (pduArgsCase_ == PduArgsOneofCase.GetServerSettingsReq) {
            subBuilder.MergeFrom(GetServerSettingsReq);
          }
          input.ReadMessage(subBuilder);
          GetServerSettingsReq = subBuilder;
          break;
        }
        case 106: {
          global::AdminGetServerSettingsResp subBuilder = new global::AdminGetServerSettingsResp();
          if (pduArgsCase_ == PduArgsOneofCase.GetServerSettingsResp) {
            subBuilder.MergeFrom(GetServerSettingsResp);
          }
          input.ReadMessage(subBuilder);
          GetServerSettingsResp = subBuilder;
          break;
        }
        case 114: {
          global::AdminSetServerSettingsReq subBuilder = new global::AdminSetServerSettingsReq();
          if (pduArgsCase_ == PduArgsOneofCase.SetServerSettingsReq) {
            subBuilder.MergeFrom(SetServerSettingsReq);
          }
          input.ReadMessage(subBuilder);
          SetServerSettingsReq = subBuilder;
          break;
        }
        case 122: {
          // Tag 122 is field 15, the last one-byte tag; the same GenericResp type as tag 74, told
          // apart only by this tag.
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.SetServerSettingsResp) {
            subBuilder.MergeFrom(SetServerSettingsResp);
          }
          input.ReadMessage(subBuilder);
          SetServerSettingsResp = subBuilder;
          break;
        }
        case 130: {
          // The two wire bytes 130, 1 decode to the single tag value 130 here, matching what
          // WriteTo emits for UpdateFirmwareReq.
          global::AdminUpdateFirmwareReq subBuilder = new global::AdminUpdateFirmwareReq();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareReq) {
            subBuilder.MergeFrom(UpdateFirmwareReq);
          }
          input.ReadMessage(subBuilder);
          UpdateFirmwareReq = subBuilder;
          break;
        }
        case 138: {
          global::AdminUpdateFirmwareResp subBuilder = new global::AdminUpdateFirmwareResp();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateFirmwareResp) {
            subBuilder.MergeFrom(UpdateFirmwareResp);
          }
          input.ReadMessage(subBuilder);
          UpdateFirmwareResp = subBuilder;
          break;
        }
        case 146: {
          global::AdminFirmwareBlockReq subBuilder = new global::AdminFirmwareBlockReq();
          if (pduArgsCase_ == PduArgsOneofCase.FirmwareBlockReq) {
            subBuilder.MergeFrom(FirmwareBlockReq);
          }
          input.ReadMessage(subBuilder);
          FirmwareBlockReq = subBuilder;
          break;
        }
        case 154: {
          global::AdminFirmwareBlockResp subBuilder = new global::AdminFirmwareBlockResp();
          if (pduArgsCase_ == PduArgsOneofCase.FirmwareBlockResp) {
            subBuilder.MergeFrom(FirmwareBlockResp);
          }
          input.ReadMessage(subBuilder);
          FirmwareBlockResp = subBuilder;
          break;
        }
        case 162: {
          // Tag 162 is field 20 shifted left by three plus wire type 2; the payload type is
          // GenericEvt.
          global::GenericEvt subBuilder = new global::GenericEvt();
          if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            subBuilder.MergeFrom(NoSessionEvt);
          }
          input.ReadMessage(subBuilder);
          NoSessionEvt = subBuilder;
          break;
        }
        case 170: {
          // Tag 170 is field 21; as in every case, the parsed ErrorEvt becomes the sole active
          // payload once assigned.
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
