/*
 * Holds one message of a channels API as a Google.Protobuf message whose only content is a oneof:
 * at most one of 32 sub-messages is held at a time in the shared pduArgs_ slot, and pduArgsCase_
 * records which one. Every typed property reads through a case check and writes both fields
 * together, so slot and case stay in step. WriteTo and CalculateSize encode the active branch
 * under its wire tag, and Parser drives MergeFrom(CodedInputStream) to decode tags back into the
 * matching branch. Clone, Equals, GetHashCode and MergeFrom(ChannelsApiPdu) all dispatch on the
 * same case, and fields the parser does not recognise are kept in _unknownFields and written back
 * out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// An instance is either empty (PduArgsCase is None) or carries exactly one payload. Code that
/// consumes a PDU should switch on PduArgsCase and then read the one matching property, because
/// every other property returns null.
/// </summary>
public sealed class ChannelsApiPdu : pb::IMessage<ChannelsApiPdu> {
  /// <summary>
  /// The factory passed here is the parameterless constructor, so each parse starts from an empty
  /// PDU with case None and is then filled by MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ChannelsApiPdu> _parser = new pb::MessageParser<ChannelsApiPdu>(() => new ChannelsApiPdu());
  /// <summary>
  /// Stays null until the stream parser meets a tag that no case handles;
  /// UnknownFieldSet.MergeFieldFrom then creates it. It is carried through the copy constructor,
  /// Equals, GetHashCode, CalculateSize and WriteTo, so unrecognised fields survive a decode and
  /// re-encode.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Entry point for decoding: ParseFrom on bytes or a stream returns a new PDU built by the
  /// factory above and filled tag by tag in MergeFrom(CodedInputStream).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ChannelsApiPdu> Parser { get { return _parser; } }

  /// <summary>
  /// Looked up by position as entry 25 of the message types in ChannelsReflection's descriptor. If
  /// that list is reordered, this property resolves to a different message type.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::ChannelsReflection.Descriptor.MessageTypes[25]; }
  }

  /// <summary>
  /// The explicit IMessage member returns the same static descriptor, so code that only holds an
  /// IMessage reference sees the same schema as code using the static property.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves pduArgs_ null and pduArgsCase_ at None; that empty state is what Parser and both
  /// MergeFrom overloads start from.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChannelsApiPdu() {
  }

  /// <summary>
  /// Deep copy: only the branch named by other.PduArgsCase is cloned, since every other getter
  /// would return null. When the case is None no switch arm runs, and the copy differs from an
  /// empty PDU only in its unknown fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChannelsApiPdu(ChannelsApiPdu other) : this() {
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.GetAllChannelsReq:
        // Clone is used rather than plain assignment so the copy and the source never share a
        // mutable sub-message. Assigning through the property also sets pduArgsCase_, so the copy
        // ends up on the same branch.
        GetAllChannelsReq = other.GetAllChannelsReq.Clone();
        break;
      case PduArgsOneofCase.GetAllChannelsResp:
        GetAllChannelsResp = other.GetAllChannelsResp.Clone();
        break;
      case PduArgsOneofCase.GetAllAssetsReq:
        GetAllAssetsReq = other.GetAllAssetsReq.Clone();
        break;
      case PduArgsOneofCase.GetAllAssetsResp:
        GetAllAssetsResp = other.GetAllAssetsResp.Clone();
        break;
      case PduArgsOneofCase.CreateReq:
        CreateReq = other.CreateReq.Clone();
        break;
      case PduArgsOneofCase.CreateResp:
        CreateResp = other.CreateResp.Clone();
        break;
      case PduArgsOneofCase.DeleteReq:
        DeleteReq = other.DeleteReq.Clone();
        break;
      case PduArgsOneofCase.DeleteResp:
        DeleteResp = other.DeleteResp.Clone();
        break;
      case PduArgsOneofCase.UpdateReq:
        UpdateReq = other.UpdateReq.Clone();
        break;
      case PduArgsOneofCase.UpdateResp:
        UpdateResp = other.UpdateResp.Clone();
        break;
      case PduArgsOneofCase.GetChannelReq:
        GetChannelReq = other.GetChannelReq.Clone();
        break;
      case PduArgsOneofCase.GetChannelResp:
        GetChannelResp = other.GetChannelResp.Clone();
        break;
      case PduArgsOneofCase.RenameReq:
        RenameReq = other.RenameReq.Clone();
        break;
      case PduArgsOneofCase.RenameResp:
        RenameResp = other.RenameResp.Clone();
        break;
      case PduArgsOneofCase.AddMembersReq:
        AddMembersReq = other.AddMembersReq.Clone();
        break;
      case PduArgsOneofCase.AddMembersResp:
        AddMembersResp = other.AddMembersResp.Clone();
        break;
      case PduArgsOneofCase.RemoveMembersReq:
        RemoveMembersReq = other.RemoveMembersReq.Clone();
        break;
      case PduArgsOneofCase.RemoveMembersResp:
        RemoveMembersResp = other.RemoveMembersResp.Clone();
        break;
      case PduArgsOneofCase.SetEnabledReq:
        SetEnabledReq = other.SetEnabledReq.Clone();
        break;
      case PduArgsOneofCase.SetEnabledResp:
        SetEnabledResp = other.SetEnabledResp.Clone();
        break;
      case PduArgsOneofCase.GetSiteNameReq:
        GetSiteNameReq = other.GetSiteNameReq.Clone();
        break;
      case PduArgsOneofCase.GetSiteNameResp:
        GetSiteNameResp = other.GetSiteNameResp.Clone();
        break;
      case PduArgsOneofCase.StartMonitoringAssetReq:
        StartMonitoringAssetReq = other.StartMonitoringAssetReq.Clone();
        break;
      case PduArgsOneofCase.StartMonitoringAssetResp:
        StartMonitoringAssetResp = other.StartMonitoringAssetResp.Clone();
        break;
      case PduArgsOneofCase.StopMonitoringAssetReq:
        StopMonitoringAssetReq = other.StopMonitoringAssetReq.Clone();
        break;
      case PduArgsOneofCase.StopMonitoringAssetResp:
        StopMonitoringAssetResp = other.StopMonitoringAssetResp.Clone();
        break;
      case PduArgsOneofCase.TalkerChangedEvt:
        TalkerChangedEvt = other.TalkerChangedEvt.Clone();
        break;
      case PduArgsOneofCase.ChannelUpdatedEvt:
        ChannelUpdatedEvt = other.ChannelUpdatedEvt.Clone();
        break;
      case PduArgsOneofCase.AssetUpdatedEvt:
        AssetUpdatedEvt = other.AssetUpdatedEvt.Clone();
        break;
      case PduArgsOneofCase.AssetStateUpdatedEvt:
        AssetStateUpdatedEvt = other.AssetStateUpdatedEvt.Clone();
        break;
      case PduArgsOneofCase.NoSessionEvt:
        NoSessionEvt = other.NoSessionEvt.Clone();
        break;
      case PduArgsOneofCase.ErrorEvt:
        ErrorEvt = other.ErrorEvt.Clone();
        break;
    }

    // The unknown-field set is cloned as well, so a later merge into the copy leaves other's set
    // unchanged.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Routes through the copy constructor, so the result can be changed, merged or cleared without
  /// affecting this instance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChannelsApiPdu Clone() {
    return new ChannelsApiPdu(this);
  }

  /// <summary>Field number for the "GetAllChannelsReq" field.</summary>
  public const int GetAllChannelsReqFieldNumber = 2;

  /// <summary>
  /// Every oneof property uses the same two rules. The getter returns the payload cast to its type
  /// only when pduArgsCase_ names this branch, and null otherwise, so reading an inactive branch
  /// never throws. The setter writes slot and case in one step.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsGetAllChannelsReq GetAllChannelsReq {
    // The cast cannot fail. pduArgsCase_ equals GetAllChannelsReq only after this property's
    // setter stored a ChannelsGetAllChannelsReq in pduArgs_, and any other setter would have
    // changed the case.
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllChannelsReq ? (global::ChannelsGetAllChannelsReq) pduArgs_ : null; }
    set {
      // Assigning a value makes this the active branch and drops whatever branch was held before.
      // Assigning null clears the oneof to None whichever branch was active: setting
      // GetAllChannelsReq = null while ErrorEvt is active also discards ErrorEvt.
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllChannelsReq;
    }
  }

  /// <summary>Field number for the "GetAllChannelsResp" field.</summary>
  public const int GetAllChannelsRespFieldNumber = 3;

  /// <summary>
  /// Field 3 is written under tag (3 &lt;&lt; 3) | 2 = 26. The low three bits hold wire type 2, the
  /// length-delimited type used for embedded messages.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsGetAllChannelsResp GetAllChannelsResp {
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllChannelsResp ? (global::ChannelsGetAllChannelsResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllChannelsResp;
    }
  }

  /// <summary>Field number for the "GetAllAssetsReq" field.</summary>
  public const int GetAllAssetsReqFieldNumber = 4;

  /// <summary>
  /// Field 4 is written under tag 34. Its response counterpart GetAllAssetsResp is field 5, tag 42.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsGetAllAssetsReq GetAllAssetsReq {
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllAssetsReq ? (global::ChannelsGetAllAssetsReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllAssetsReq;
    }
  }

  /// <summary>Field number for the "GetAllAssetsResp" field.</summary>
  public const int GetAllAssetsRespFieldNumber = 5;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsGetAllAssetsResp GetAllAssetsResp {
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllAssetsResp ? (global::ChannelsGetAllAssetsResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllAssetsResp;
    }
  }

  /// <summary>Field number for the "CreateReq" field.</summary>
  public const int CreateReqFieldNumber = 6;

  /// <summary>
  /// Field 6 is written under tag (6 &lt;&lt; 3) | 2 = 50, which fits in one byte like every tag
  /// for fields 2 to 15.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsCreateReq CreateReq {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateReq ? (global::ChannelsCreateReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateReq;
    }
  }

  /// <summary>Field number for the "CreateResp" field.</summary>
  public const int CreateRespFieldNumber = 7;

  /// <summary>
  /// CreateResp has type GenericResp, as do DeleteResp, UpdateResp, RenameResp, AddMembersResp,
  /// RemoveMembersResp, SetEnabledResp, StartMonitoringAssetResp and StopMonitoringAssetResp. Since
  /// these nine branches share one type, only PduArgsCase tells them apart; checking the payload's
  /// runtime type cannot.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp CreateResp {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateResp;
    }
  }

  /// <summary>Field number for the "DeleteReq" field.</summary>
  public const int DeleteReqFieldNumber = 8;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsDeleteReq DeleteReq {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteReq ? (global::ChannelsDeleteReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteReq;
    }
  }

  /// <summary>Field number for the "DeleteResp" field.</summary>
  public const int DeleteRespFieldNumber = 9;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp DeleteResp {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteResp;
    }
  }

  /// <summary>Field number for the "UpdateReq" field.</summary>
  public const int UpdateReqFieldNumber = 10;

  /// <summary>
  /// Field 10 is written under tag 82. Its paired UpdateResp is field 11, tag 90, and carries a
  /// GenericResp.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsUpdateReq UpdateReq {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateReq ? (global::ChannelsUpdateReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateReq;
    }
  }

  /// <summary>Field number for the "UpdateResp" field.</summary>
  public const int UpdateRespFieldNumber = 11;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp UpdateResp {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateResp;
    }
  }

  /// <summary>Field number for the "GetChannelReq" field.</summary>
  public const int GetChannelReqFieldNumber = 12;

  /// <summary>
  /// Field 12 is written under tag 98. GetChannelResp, field 13, tag 106, has its own payload type
  /// rather than GenericResp.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsGetChannelReq GetChannelReq {
    get { return pduArgsCase_ == PduArgsOneofCase.GetChannelReq ? (global::ChannelsGetChannelReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetChannelReq;
    }
  }

  /// <summary>Field number for the "GetChannelResp" field.</summary>
  public const int GetChannelRespFieldNumber = 13;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsGetChannelResp GetChannelResp {
    get { return pduArgsCase_ == PduArgsOneofCase.GetChannelResp ? (global::ChannelsGetChannelResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetChannelResp;
    }
  }

  /// <summary>Field number for the "RenameReq" field.</summary>
  public const int RenameReqFieldNumber = 14;

  /// <summary>
  /// Field 14 is written under tag 114. RenameResp, field 15, tag 122, is the last branch whose tag
  /// fits in a single byte.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsRenameReq RenameReq {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameReq ? (global::ChannelsRenameReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameReq;
    }
  }

  /// <summary>Field number for the "RenameResp" field.</summary>
  public const int RenameRespFieldNumber = 15;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp RenameResp {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameResp;
    }
  }

  /// <summary>Field number for the "AddMembersReq" field.</summary>
  public const int AddMembersReqFieldNumber = 16;

  /// <summary>
  /// From field 16 on, the tag no longer fits in one byte: (16 &lt;&lt; 3) | 2 = 130 is at least
  /// 128, so it is written as the two-byte varint 130, 1. That is why CalculateSize adds 2 for this
  /// branch and every later one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsAddMembersReq AddMembersReq {
    get { return pduArgsCase_ == PduArgsOneofCase.AddMembersReq ? (global::ChannelsAddMembersReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.AddMembersReq;
    }
  }

  /// <summary>Field number for the "AddMembersResp" field.</summary>
  public const int AddMembersRespFieldNumber = 17;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp AddMembersResp {
    get { return pduArgsCase_ == PduArgsOneofCase.AddMembersResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.AddMembersResp;
    }
  }

  /// <summary>Field number for the "RemoveMembersReq" field.</summary>
  public const int RemoveMembersReqFieldNumber = 18;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsRemoveMembersReq RemoveMembersReq {
    get { return pduArgsCase_ == PduArgsOneofCase.RemoveMembersReq ? (global::ChannelsRemoveMembersReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RemoveMembersReq;
    }
  }

  /// <summary>Field number for the "RemoveMembersResp" field.</summary>
  public const int RemoveMembersRespFieldNumber = 19;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp RemoveMembersResp {
    get { return pduArgsCase_ == PduArgsOneofCase.RemoveMembersResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RemoveMembersResp;
    }
  }

  /// <summary>Field number for the "SetEnabledReq" field.</summary>
  public const int SetEnabledReqFieldNumber = 20;

  /// <summary>
  /// Field 20 gives tag 162, written as 162, 1: the low seven bits are 34, plus the continuation
  /// bit gives 162, and 162 &gt;&gt; 7 = 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsSetEnabledReq SetEnabledReq {
    get { return pduArgsCase_ == PduArgsOneofCase.SetEnabledReq ? (global::ChannelsSetEnabledReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.SetEnabledReq;
    }
  }

  /// <summary>Field number for the "SetEnabledResp" field.</summary>
  public const int SetEnabledRespFieldNumber = 21;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp SetEnabledResp {
    get { return pduArgsCase_ == PduArgsOneofCase.SetEnabledResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.SetEnabledResp;
    }
  }

  /// <summary>Field number for the "GetSiteNameReq" field.</summary>
  public const int GetSiteNameReqFieldNumber = 22;

  /// <summary>
  /// Field 22 gives tag 178, written as the pair 178, 1. GetSiteNameResp, field 23, gives tag 186.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsGetSiteNameReq GetSiteNameReq {
    get { return pduArgsCase_ == PduArgsOneofCase.GetSiteNameReq ? (global::ChannelsGetSiteNameReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetSiteNameReq;
    }
  }

  /// <summary>Field number for the "GetSiteNameResp" field.</summary>
  public const int GetSiteNameRespFieldNumber = 23;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsGetSiteNameResp GetSiteNameResp {
    get { return pduArgsCase_ == PduArgsOneofCase.GetSiteNameResp ? (global::ChannelsGetSiteNameResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetSiteNameResp;
    }
  }

  /// <summary>Field number for the "StartMonitoringAssetReq" field.</summary>
  public const int StartMonitoringAssetReqFieldNumber = 24;

  /// <summary>
  /// Field 24 gives tag 194. StartMonitoringAssetResp, field 25, gives tag 202, the last tag before
  /// the jump to fields 30 and 31.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsStartMonitoringAssetReq StartMonitoringAssetReq {
    get { return pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetReq ? (global::ChannelsStartMonitoringAssetReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.StartMonitoringAssetReq;
    }
  }

  /// <summary>Field number for the "StartMonitoringAssetResp" field.</summary>
  public const int StartMonitoringAssetRespFieldNumber = 25;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp StartMonitoringAssetResp {
    get { return pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.StartMonitoringAssetResp;
    }
  }

  /// <summary>Field number for the "StopMonitoringAssetReq" field.</summary>
  public const int StopMonitoringAssetReqFieldNumber = 64;

  /// <summary>
  /// Field number 64 breaks the sequence after 25. Its tag (64 &lt;&lt; 3) | 2 = 514 is the varint
  /// pair 130, 4 in WriteTo: 514 &amp; 127 = 2 plus the continuation bit gives 130, and 514
  /// &gt;&gt; 7 = 4. The stream parser matches the same tag as case 514.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsStopMonitoringAssetReq StopMonitoringAssetReq {
    get { return pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetReq ? (global::ChannelsStopMonitoringAssetReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.StopMonitoringAssetReq;
    }
  }

  /// <summary>Field number for the "StopMonitoringAssetResp" field.</summary>
  public const int StopMonitoringAssetRespFieldNumber = 65;

  /// <summary>
  /// Field 65 gives tag 522, written as 138, 4: 522 &amp; 127 = 10 plus the continuation bit gives
  /// 138, and 522 &gt;&gt; 7 = 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericResp StopMonitoringAssetResp {
    get { return pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetResp ? (global::GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.StopMonitoringAssetResp;
    }
  }

  /// <summary>Field number for the "TalkerChangedEvt" field.</summary>
  public const int TalkerChangedEvtFieldNumber = 100;

  /// <summary>
  /// Field 100 gives tag 802, written as 162, 6: 802 &amp; 127 = 34 plus the continuation bit gives
  /// 162, and 802 &gt;&gt; 7 = 6. Fields 101 to 103 follow with tags 810, 818 and 826.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsTalkerChangedEvt TalkerChangedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt ? (global::ChannelsTalkerChangedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.TalkerChangedEvt;
    }
  }

  /// <summary>Field number for the "ChannelUpdatedEvt" field.</summary>
  public const int ChannelUpdatedEvtFieldNumber = 101;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsChannelUpdatedEvt ChannelUpdatedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.ChannelUpdatedEvt ? (global::ChannelsChannelUpdatedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ChannelUpdatedEvt;
    }
  }

  /// <summary>Field number for the "AssetUpdatedEvt" field.</summary>
  public const int AssetUpdatedEvtFieldNumber = 102;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsAssetUpdatedEvt AssetUpdatedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.AssetUpdatedEvt ? (global::ChannelsAssetUpdatedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.AssetUpdatedEvt;
    }
  }

  /// <summary>Field number for the "AssetStateUpdatedEvt" field.</summary>
  public const int AssetStateUpdatedEvtFieldNumber = 103;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ChannelsAssetStateUpdatedEvt AssetStateUpdatedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.AssetStateUpdatedEvt ? (global::ChannelsAssetStateUpdatedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.AssetStateUpdatedEvt;
    }
  }

  /// <summary>Field number for the "NoSessionEvt" field.</summary>
  public const int NoSessionEvtFieldNumber = 30;

  /// <summary>
  /// Field 30 carries a GenericEvt. Its tag 242 is written as 242, 1. Although the property comes
  /// after the 100-range branches, WriteTo emits by field number, so in its sequence of branch
  /// checks this tag comes before those for fields 64, 65 and 100 to 103.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GenericEvt NoSessionEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.NoSessionEvt ? (global::GenericEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.NoSessionEvt;
    }
  }

  /// <summary>Field number for the "ErrorEvt" field.</summary>
  public const int ErrorEvtFieldNumber = 31;

  /// <summary>
  /// Field 31 gives tag 250, written as 250, 1. The payload type has the same name as this
  /// property, so inside the class the type must be written global::ErrorEvt; a bare ErrorEvt would
  /// refer to the property.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ErrorEvt ErrorEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.ErrorEvt ? (global::ErrorEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ErrorEvt;
    }
  }

  /// <summary>
  /// One storage slot shared by all 32 branches. While it is written only through the setters,
  /// ClearPduArgs and the copy and merge paths, its runtime type matches pduArgsCase_, and it is
  /// null exactly when the case is None.
  /// </summary>
  private object pduArgs_;
  /// <summary>Enum of possible cases for the "Pdu_args" oneof.</summary>
  public enum PduArgsOneofCase {
    /// <summary>
    /// Each member's value equals the field number of its branch, so (int)PduArgsCase is the wire
    /// field number, for example TalkerChangedEvt = 100. That same value is mixed into GetHashCode.
    /// None = 0 marks the empty oneof; 0 is never a valid protobuf field number.
    /// </summary>
    None = 0,
    GetAllChannelsReq = 2,
    GetAllChannelsResp = 3,
    GetAllAssetsReq = 4,
    GetAllAssetsResp = 5,
    CreateReq = 6,
    CreateResp = 7,
    DeleteReq = 8,
    DeleteResp = 9,
    UpdateReq = 10,
    UpdateResp = 11,
    GetChannelReq = 12,
    GetChannelResp = 13,
    RenameReq = 14,
    RenameResp = 15,
    AddMembersReq = 16,
    AddMembersResp = 17,
    RemoveMembersReq = 18,
    RemoveMembersResp = 19,
    SetEnabledReq = 20,
    SetEnabledResp = 21,
    GetSiteNameReq = 22,
    GetSiteNameResp = 23,
    StartMonitoringAssetReq = 24,
    StartMonitoringAssetResp = 25,
    /// <summary>
    /// Members are listed in declaration order, not numeric order: 64, 65 and 100 to 103 appear
    /// here before 30 and 31.
    /// </summary>
    StopMonitoringAssetReq = 64,
    StopMonitoringAssetResp = 65,
    TalkerChangedEvt = 100,
    ChannelUpdatedEvt = 101,
    AssetUpdatedEvt = 102,
    AssetStateUpdatedEvt = 103,
    /// <summary>
    /// NoSessionEvt and ErrorEvt sit at the end of the enum but keep their field numbers 30 and 31,
    /// which is what the wire format uses.
    /// </summary>
    NoSessionEvt = 30,
    ErrorEvt = 31,
  }
  /// <summary>
  /// Starts at None so a new instance holds no branch. After that it is set by the property setters
  /// and ClearPduArgs, always together with pduArgs_.
  /// </summary>
  private PduArgsOneofCase pduArgsCase_ = PduArgsOneofCase.None;
  /// <summary>
  /// Read-only view of the active branch. Switch on it before reading a property, because inactive
  /// properties return null instead of throwing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PduArgsOneofCase PduArgsCase {
    get { return pduArgsCase_; }
  }

  /// <summary>
  /// Resets both halves of the oneof together so they cannot disagree. _unknownFields is not
  /// touched.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearPduArgs() {
    pduArgsCase_ = PduArgsOneofCase.None;
    pduArgs_ = null;
  }

  /// <summary>
  /// A null argument, or one that is not a ChannelsApiPdu, becomes null through the as-cast and so
  /// compares unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ChannelsApiPdu);
  }

  /// <summary>
  /// Value equality: same active branch, equal payload and equal unknown fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ChannelsApiPdu other) {
    // A null PDU never equals an instance.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same reference is equal without comparing the payloads.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Every getter returns null unless its branch is active, and object.Equals treats two nulls as
    // equal, so inactive branches pass and only the active payload is compared by value. If this
    // holds CreateReq and other holds DeleteReq, the CreateReq line already fails because other's
    // getter returns null.
    if (!object.Equals(GetAllChannelsReq, other.GetAllChannelsReq)) return false;
    if (!object.Equals(GetAllChannelsResp, other.GetAllChannelsResp)) return false;
    if (!object.Equals(GetAllAssetsReq, other.GetAllAssetsReq)) return false;
    if (!object.Equals(GetAllAssetsResp, other.GetAllAssetsResp)) return false;
    if (!object.Equals(CreateReq, other.CreateReq)) return false;
    // Branches of the same payload type, such as CreateResp and DeleteResp, are still compared
    // separately because each getter depends on the case: equal GenericResp values under different
    // cases fail here.
    if (!object.Equals(CreateResp, other.CreateResp)) return false;
    if (!object.Equals(DeleteReq, other.DeleteReq)) return false;
    if (!object.Equals(DeleteResp, other.DeleteResp)) return false;
    if (!object.Equals(UpdateReq, other.UpdateReq)) return false;
    if (!object.Equals(UpdateResp, other.UpdateResp)) return false;
    if (!object.Equals(GetChannelReq, other.GetChannelReq)) return false;
    if (!object.Equals(GetChannelResp, other.GetChannelResp)) return false;
    if (!object.Equals(RenameReq, other.RenameReq)) return false;
    if (!object.Equals(RenameResp, other.RenameResp)) return false;
    if (!object.Equals(AddMembersReq, other.AddMembersReq)) return false;
    if (!object.Equals(AddMembersResp, other.AddMembersResp)) return false;
    if (!object.Equals(RemoveMembersReq, other.RemoveMembersReq)) return false;
    if (!object.Equals(RemoveMembersResp, other.RemoveMembersResp)) return false;
    if (!object.Equals(SetEnabledReq, other.SetEnabledReq)) return false;
    if (!object.Equals(SetEnabledResp, other.SetEnabledResp)) return false;
    if (!object.Equals(GetSiteNameReq, other.GetSiteNameReq)) return false;
    if (!object.Equals(GetSiteNameResp, other.GetSiteNameResp)) return false;
    if (!object.Equals(StartMonitoringAssetReq, other.StartMonitoringAssetReq)) return false;
    if (!object.Equals(StartMonitoringAssetResp, other.StartMonitoringAssetResp)) return false;
    if (!object.Equals(StopMonitoringAssetReq, other.StopMonitoringAssetReq)) return false;
    if (!object.Equals(StopMonitoringAssetResp, other.StopMonitoringAssetResp)) return false;
    if (!object.Equals(TalkerChangedEvt, other.TalkerChangedEvt)) return false;
    if (!object.Equals(ChannelUpdatedEvt, other.ChannelUpdatedEvt)) return false;
    if (!object.Equals(AssetUpdatedEvt, other.AssetUpdatedEvt)) return false;
    if (!object.Equals(AssetStateUpdatedEvt, other.AssetStateUpdatedEvt)) return false;
    if (!object.Equals(NoSessionEvt, other.NoSessionEvt)) return false;
    if (!object.Equals(ErrorEvt, other.ErrorEvt)) return false;
    if (PduArgsCase != other.PduArgsCase) return false;
    // Unknown fields take part in equality, so two PDUs with the same branch and payload but
    // different unrecognised fields are unequal. The two-argument Equals resolves to
    // object.Equals, which treats two null sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1, XORs in the hash of the one active payload and then the case number, so PDUs that
  /// are equal by Equals also hash alike. An empty PDU without unknown fields hashes to 1 ^ 0 = 1;
  /// a PDU holding a DeleteReq whose hash is h gives 1 ^ h ^ 8.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Only the line for the active branch passes its test, and that branch's getter is non-null
    // there, so no GetHashCode call here runs on null.
    if (pduArgsCase_ == PduArgsOneofCase.GetAllChannelsReq) hash ^= GetAllChannelsReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetAllChannelsResp) hash ^= GetAllChannelsResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetAllAssetsReq) hash ^= GetAllAssetsReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetAllAssetsResp) hash ^= GetAllAssetsResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateReq) hash ^= CreateReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateResp) hash ^= CreateResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteReq) hash ^= DeleteReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteResp) hash ^= DeleteResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateReq) hash ^= UpdateReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateResp) hash ^= UpdateResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetChannelReq) hash ^= GetChannelReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetChannelResp) hash ^= GetChannelResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameReq) hash ^= RenameReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameResp) hash ^= RenameResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.AddMembersReq) hash ^= AddMembersReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.AddMembersResp) hash ^= AddMembersResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RemoveMembersReq) hash ^= RemoveMembersReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RemoveMembersResp) hash ^= RemoveMembersResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.SetEnabledReq) hash ^= SetEnabledReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.SetEnabledResp) hash ^= SetEnabledResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetSiteNameReq) hash ^= GetSiteNameReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetSiteNameResp) hash ^= GetSiteNameResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetReq) hash ^= StartMonitoringAssetReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetResp) hash ^= StartMonitoringAssetResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetReq) hash ^= StopMonitoringAssetReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetResp) hash ^= StopMonitoringAssetResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt) hash ^= TalkerChangedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.ChannelUpdatedEvt) hash ^= ChannelUpdatedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.AssetUpdatedEvt) hash ^= AssetUpdatedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.AssetStateUpdatedEvt) hash ^= AssetStateUpdatedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) hash ^= NoSessionEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) hash ^= ErrorEvt.GetHashCode();
    // Mixing in the case keeps branches with the same payload type apart: CreateResp (7) and
    // DeleteResp (9) holding equal GenericResp values with hash h give 1 ^ h ^ 7 and 1 ^ h ^ 9.
    hash ^= (int) pduArgsCase_;
    // Unknown fields take part in the hash only when the set exists, matching Equals, which also
    // compares them.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Renders the message through JsonFormatter.ToDiagnosticString, a JSON form meant for logs and
  /// the debugger.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes at most one field: the active branch's tag followed by its length-prefixed payload,
  /// then any unknown fields. A PDU with case None and no unknown fields writes zero bytes. The
  /// branches are tested in field-number order rather than enum order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (pduArgsCase_ == PduArgsOneofCase.GetAllChannelsReq) {
      // Raw tag 18 is (field 2 << 3) | wire type 2, marking a length-delimited embedded message.
      output.WriteRawTag(18);
      // WriteMessage writes the payload's size as a varint and then its bytes. It relies on the
      // payload computing the same size as CalculateSize does.
      output.WriteMessage(GetAllChannelsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllChannelsResp) {
      // Tag 26 is (3 << 3) | 2.
      output.WriteRawTag(26);
      output.WriteMessage(GetAllChannelsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllAssetsReq) {
      output.WriteRawTag(34);
      output.WriteMessage(GetAllAssetsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllAssetsResp) {
      output.WriteRawTag(42);
      output.WriteMessage(GetAllAssetsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateReq) {
      // Tag 50 is (6 << 3) | 2.
      output.WriteRawTag(50);
      output.WriteMessage(CreateReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateResp) {
      output.WriteRawTag(58);
      output.WriteMessage(CreateResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteReq) {
      output.WriteRawTag(66);
      output.WriteMessage(DeleteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteResp) {
      output.WriteRawTag(74);
      output.WriteMessage(DeleteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateReq) {
      output.WriteRawTag(82);
      output.WriteMessage(UpdateReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateResp) {
      output.WriteRawTag(90);
      output.WriteMessage(UpdateResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetChannelReq) {
      // Tag 98 is (12 << 3) | 2.
      output.WriteRawTag(98);
      output.WriteMessage(GetChannelReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetChannelResp) {
      output.WriteRawTag(106);
      output.WriteMessage(GetChannelResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameReq) {
      output.WriteRawTag(114);
      output.WriteMessage(RenameReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameResp) {
      // Tag 122 is (15 << 3) | 2, the largest tag here that fits in one byte.
      output.WriteRawTag(122);
      output.WriteMessage(RenameResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.AddMembersReq) {
      // The pair 130, 1 is the varint form of tag 130 = (16 << 3) | 2: the low seven bits are 2,
      // the set continuation bit makes the first byte 130, and 130 >> 7 = 1.
      output.WriteRawTag(130, 1);
      output.WriteMessage(AddMembersReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.AddMembersResp) {
      output.WriteRawTag(138, 1);
      output.WriteMessage(AddMembersResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RemoveMembersReq) {
      output.WriteRawTag(146, 1);
      output.WriteMessage(RemoveMembersReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RemoveMembersResp) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(RemoveMembersResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SetEnabledReq) {
      // The pair 162, 1 encodes tag 162 = (20 << 3) | 2.
      output.WriteRawTag(162, 1);
      output.WriteMessage(SetEnabledReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SetEnabledResp) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(SetEnabledResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetSiteNameReq) {
      output.WriteRawTag(178, 1);
      output.WriteMessage(GetSiteNameReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetSiteNameResp) {
      output.WriteRawTag(186, 1);
      output.WriteMessage(GetSiteNameResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetReq) {
      output.WriteRawTag(194, 1);
      output.WriteMessage(StartMonitoringAssetReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetResp) {
      // The pair 202, 1 encodes tag 202 = (25 << 3) | 2.
      output.WriteRawTag(202, 1);
      output.WriteMessage(StartMonitoringAssetResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      // The pair 242, 1 encodes tag 242 = (30 << 3) | 2. This test comes here, between field 25
      // and field 64, because the tests follow field numbers.
      output.WriteRawTag(242, 1);
      output.WriteMessage(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      // The pair 250, 1 encodes tag 250 = (31 << 3) | 2.
      output.WriteRawTag(250, 1);
      output.WriteMessage(ErrorEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetReq) {
      // The pair 130, 4 encodes tag 514 = (64 << 3) | 2.
      output.WriteRawTag(130, 4);
      output.WriteMessage(StopMonitoringAssetReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetResp) {
      // The pair 138, 4 encodes tag 522 = (65 << 3) | 2.
      output.WriteRawTag(138, 4);
      output.WriteMessage(StopMonitoringAssetResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt) {
      // The pair 162, 6 encodes tag 802 = (100 << 3) | 2.
      output.WriteRawTag(162, 6);
      output.WriteMessage(TalkerChangedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ChannelUpdatedEvt) {
      output.WriteRawTag(170, 6);
      output.WriteMessage(ChannelUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.AssetUpdatedEvt) {
      output.WriteRawTag(178, 6);
      output.WriteMessage(AssetUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.AssetStateUpdatedEvt) {
      // The pair 186, 6 encodes tag 826 = (103 << 3) | 2: 826 & 127 = 58 plus the continuation bit
      // gives 186, and 826 >> 7 = 6.
      output.WriteRawTag(186, 6);
      output.WriteMessage(AssetStateUpdatedEvt);
    }
    // Unknown fields are appended after the known branch. A decode and re-encode keeps them, but
    // they come out after the known field even if they arrived before it.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Must agree byte for byte with WriteTo, because an enclosing message writes this result as the
  /// length prefix before calling WriteTo. Each branch adds its tag length plus ComputeMessageSize,
  /// which already includes the payload's own length prefix. A CreateReq whose body is 10 bytes
  /// costs 1 (tag 50) + 1 (length 10) + 10 = 12 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (pduArgsCase_ == PduArgsOneofCase.GetAllChannelsReq) {
      // One tag byte covers fields 2 to 15, since (15 << 3) | 2 = 122 is still below 128.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllChannelsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllChannelsResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllChannelsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllAssetsReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllAssetsReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllAssetsResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllAssetsResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetChannelReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetChannelReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetChannelResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetChannelResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RenameReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RenameResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.AddMembersReq) {
      // Two tag bytes from field 16 up. The two-byte varint form holds tags up to 16383, that is
      // field numbers up to 2047, so fields 64, 65 and 100 to 103 also take 2.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(AddMembersReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.AddMembersResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(AddMembersResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RemoveMembersReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RemoveMembersReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RemoveMembersResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RemoveMembersResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SetEnabledReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SetEnabledReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.SetEnabledResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SetEnabledResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetSiteNameReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetSiteNameReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetSiteNameResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(GetSiteNameResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(StartMonitoringAssetReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(StartMonitoringAssetResp);
    }
    // StopMonitoringAssetReq (field 64) is counted here with 2 tag bytes, matching the two-byte
    // tag 130, 4 that WriteTo emits.
    if (pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(StopMonitoringAssetReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(StopMonitoringAssetResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TalkerChangedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ChannelUpdatedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ChannelUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.AssetUpdatedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(AssetUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.AssetStateUpdatedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(AssetStateUpdatedEvt);
    }
    // NoSessionEvt (field 30) takes 2 tag bytes, matching the pair 242, 1 in WriteTo. Its place in
    // this sequence differs from WriteTo, but only one branch can be active, so the order does not
    // change the total.
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ErrorEvt);
    }
    if (_unknownFields != null) {
      // Unknown fields add their full encoded size, tags included, matching what
      // _unknownFields.WriteTo emits.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges other into this instance. If other holds a branch, that branch becomes active here.
  /// When this already holds the same branch, other's payload is merged field by field into the
  /// existing object; otherwise a new empty payload of the right type is created first and merged
  /// into. If other is empty, the payload here is left as it was.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ChannelsApiPdu other) {
    // A null other is a no-op, leaving branch and unknown fields unchanged.
    if (other == null) {
      return;
    }
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.GetAllChannelsReq:
        // If this holds a different branch, the getter returns null here, and the assignment on
        // the next line replaces that branch, so the old payload is discarded rather than
        // combined.
        if (GetAllChannelsReq == null) {
          GetAllChannelsReq = new global::ChannelsGetAllChannelsReq();
        }
        // Merging into an existing payload changes it in place, so code already holding this PDU's
        // GetAllChannelsReq object sees the merged values. other's payload is read from and not
        // stored here.
        GetAllChannelsReq.MergeFrom(other.GetAllChannelsReq);
        break;
      case PduArgsOneofCase.GetAllChannelsResp:
        if (GetAllChannelsResp == null) {
          GetAllChannelsResp = new global::ChannelsGetAllChannelsResp();
        }
        GetAllChannelsResp.MergeFrom(other.GetAllChannelsResp);
        break;
      case PduArgsOneofCase.GetAllAssetsReq:
        if (GetAllAssetsReq == null) {
          GetAllAssetsReq = new global::ChannelsGetAllAssetsReq();
        }
        GetAllAssetsReq.MergeFrom(other.GetAllAssetsReq);
        break;
      case PduArgsOneofCase.GetAllAssetsResp:
        if (GetAllAssetsResp == null) {
          GetAllAssetsResp = new global::ChannelsGetAllAssetsResp();
        }
        GetAllAssetsResp.MergeFrom(other.GetAllAssetsResp);
        break;
      case PduArgsOneofCase.CreateReq:
        if (CreateReq == null) {
          CreateReq = new global::ChannelsCreateReq();
        }
        CreateReq.MergeFrom(other.CreateReq);
        break;
      case PduArgsOneofCase.CreateResp:
        // Only the case decides which GenericResp branch is merged: other's CreateResp never
        // merges into a DeleteResp held here; it replaces it.
        if (CreateResp == null) {
          CreateResp = new global::GenericResp();
        }
        CreateResp.MergeFrom(other.CreateResp);
        break;
      case PduArgsOneofCase.DeleteReq:
        if (DeleteReq == null) {
          DeleteReq = new global::ChannelsDeleteReq();
        }
        DeleteReq.MergeFrom(other.DeleteReq);
        break;
      case PduArgsOneofCase.DeleteResp:
        if (DeleteResp == null) {
          DeleteResp = new global::GenericResp();
        }
        DeleteResp.MergeFrom(other.DeleteResp);
        break;
      case PduArgsOneofCase.UpdateReq:
        if (UpdateReq == null) {
          UpdateReq = new global::ChannelsUpdateReq();
        }
        UpdateReq.MergeFrom(other.UpdateReq);
        break;
      case PduArgsOneofCase.UpdateResp:
        if (UpdateResp == null) {
          UpdateResp = new global::GenericResp();
        }
        UpdateResp.MergeFrom(other.UpdateResp);
        break;
      case PduArgsOneofCase.GetChannelReq:
        if (GetChannelReq == null) {
          GetChannelReq = new global::ChannelsGetChannelReq();
        }
        GetChannelReq.MergeFrom(other.GetChannelReq);
        break;
      case PduArgsOneofCase.GetChannelResp:
        if (GetChannelResp == null) {
          GetChannelResp = new global::ChannelsGetChannelResp();
        }
        GetChannelResp.MergeFrom(other.GetChannelResp);
        break;
      case PduArgsOneofCase.RenameReq:
        if (RenameReq == null) {
          RenameReq = new global::ChannelsRenameReq();
        }
        RenameReq.MergeFrom(other.RenameReq);
        break;
      case PduArgsOneofCase.RenameResp:
        if (RenameResp == null) {
          RenameResp = new global::GenericResp();
        }
        RenameResp.MergeFrom(other.RenameResp);
        break;
      case PduArgsOneofCase.AddMembersReq:
        if (AddMembersReq == null) {
          AddMembersReq = new global::ChannelsAddMembersReq();
        }
        AddMembersReq.MergeFrom(other.AddMembersReq);
        break;
      case PduArgsOneofCase.AddMembersResp:
        if (AddMembersResp == null) {
          AddMembersResp = new global::GenericResp();
        }
        AddMembersResp.MergeFrom(other.AddMembersResp);
        break;
      case PduArgsOneofCase.RemoveMembersReq:
        if (RemoveMembersReq == null) {
          RemoveMembersReq = new global::ChannelsRemoveMembersReq();
        }
        RemoveMembersReq.MergeFrom(other.RemoveMembersReq);
        break;
      case PduArgsOneofCase.RemoveMembersResp:
        if (RemoveMembersResp == null) {
          RemoveMembersResp = new global::GenericResp();
        }
        RemoveMembersResp.MergeFrom(other.RemoveMembersResp);
        break;
      case PduArgsOneofCase.SetEnabledReq:
        if (SetEnabledReq == null) {
          SetEnabledReq = new global::ChannelsSetEnabledReq();
        }
        SetEnabledReq.MergeFrom(other.SetEnabledReq);
        break;
      case PduArgsOneofCase.SetEnabledResp:
        if (SetEnabledResp == null) {
          SetEnabledResp = new global::GenericResp();
        }
        SetEnabledResp.MergeFrom(other.SetEnabledResp);
        break;
      case PduArgsOneofCase.GetSiteNameReq:
        if (GetSiteNameReq == null) {
          GetSiteNameReq = new global::ChannelsGetSiteNameReq();
        }
        GetSiteNameReq.MergeFrom(other.GetSiteNameReq);
        break;
      case PduArgsOneofCase.GetSiteNameResp:
        if (GetSiteNameResp == null) {
          GetSiteNameResp = new global::ChannelsGetSiteNameResp();
        }
        GetSiteNameResp.MergeFrom(other.GetSiteNameResp);
        break;
      case PduArgsOneofCase.StartMonitoringAssetReq:
        if (StartMonitoringAssetReq == null) {
          StartMonitoringAssetReq = new global::ChannelsStartMonitoringAssetReq();
        }
        StartMonitoringAssetReq.MergeFrom(other.StartMonitoringAssetReq);
        break;
      case PduArgsOneofCase.StartMonitoringAssetResp:
        if (StartMonitoringAssetResp == null) {
          StartMonitoringAssetResp = new global::GenericResp();
        }
        StartMonitoringAssetResp.MergeFrom(other.StartMonitoringAssetResp);
        break;
      case PduArgsOneofCase.StopMonitoringAssetReq:
        if (StopMonitoringAssetReq == null) {
          StopMonitoringAssetReq = new global::ChannelsStopMonitoringAssetReq();
        }
        StopMonitoringAssetReq.MergeFrom(other.StopMonitoringAssetReq);
        break;
      case PduArgsOneofCase.StopMonitoringAssetResp:
        if (StopMonitoringAssetResp == null) {
          StopMonitoringAssetResp = new global::GenericResp();
        }
        StopMonitoringAssetResp.MergeFrom(other.StopMonitoringAssetResp);
        break;
      case PduArgsOneofCase.TalkerChangedEvt:
        if (TalkerChangedEvt == null) {
          TalkerChangedEvt = new global::ChannelsTalkerChangedEvt();
        }
        TalkerChangedEvt.MergeFrom(other.TalkerChangedEvt);
        break;
      case PduArgsOneofCase.ChannelUpdatedEvt:
        if (ChannelUpdatedEvt == null) {
          ChannelUpdatedEvt = new global::ChannelsChannelUpdatedEvt();
        }
        ChannelUpdatedEvt.MergeFrom(other.ChannelUpdatedEvt);
        break;
      case PduArgsOneofCase.AssetUpdatedEvt:
        if (AssetUpdatedEvt == null) {
          AssetUpdatedEvt = new global::ChannelsAssetUpdatedEvt();
        }
        AssetUpdatedEvt.MergeFrom(other.AssetUpdatedEvt);
        break;
      case PduArgsOneofCase.AssetStateUpdatedEvt:
        if (AssetStateUpdatedEvt == null) {
          AssetStateUpdatedEvt = new global::ChannelsAssetStateUpdatedEvt();
        }
        AssetStateUpdatedEvt.MergeFrom(other.AssetStateUpdatedEvt);
        break;
      case PduArgsOneofCase.NoSessionEvt:
        if (NoSessionEvt == null) {
          NoSessionEvt = new global::GenericEvt();
        }
        NoSessionEvt.MergeFrom(other.NoSessionEvt);
        break;
      case PduArgsOneofCase.ErrorEvt:
        if (ErrorEvt == null) {
          // global::ErrorEvt names the payload type; inside this class the bare name ErrorEvt
          // refers to the property of the same name.
          ErrorEvt = new global::ErrorEvt();
        }
        ErrorEvt.MergeFrom(other.ErrorEvt);
        break;
    }

    // Unknown fields from both sides are combined. The result is assigned back because
    // UnknownFieldSet.MergeFrom returns the set to keep, which may be a new object when this side
    // had none.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tag and value pairs until ReadTag returns 0 at the end of the input, or of the current
  /// nested message when called from a parent's ReadMessage. Each known tag creates a fresh
  /// payload, pre-fills it from the current one when that same branch is already active, then reads
  /// the encoded message on top. Repeated occurrences of one field therefore merge, while a
  /// different field replaces the earlier branch, so the last branch seen wins.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // A tag value of 0 never names a real field, so the library returns 0 to signal end of input.
    while ((tag = input.ReadTag()) != 0) {
    #pragma warning disable 219, 162
      switch(tag) {
        default:
          // Any tag without a case lands here and is stored, value included, in _unknownFields.
          // That also covers a known field number with a different wire type: field 2 sent as a
          // varint has tag 16, not 18, so it is kept as unknown instead of filling
          // GetAllChannelsReq.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 18: {
          // A new object is built for every occurrence, so the previous payload instance is never
          // changed by parsing.
          global::ChannelsGetAllChannelsReq subBuilder = new global::ChannelsGetAllChannelsReq();
          // The old payload is copied in only when the same branch is already set. Two field-2
          // records in one input parse into a single ChannelsGetAllChannelsReq holding both; a
          // field-2 record followed by a field-6 record leaves only the CreateReq.
          if (pduArgsCase_ == PduArgsOneofCase.GetAllChannelsReq) {
            subBuilder.MergeFrom(GetAllChannelsReq);
          }
          // ReadMessage reads the length prefix and parses the payload inside that many bytes, so
          // the payload's end does not end this loop.
          input.ReadMessage(subBuilder);
          // The setter swaps in the new object and sets the case. Unlike
          // MergeFrom(ChannelsApiPdu), the earlier payload object is replaced rather than changed.
          GetAllChannelsReq = subBuilder;
          break;
        }
        case 26: {
          global::ChannelsGetAllChannelsResp subBuilder = new global::ChannelsGetAllChannelsResp();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllChannelsResp) {
            subBuilder.MergeFrom(GetAllChannelsResp);
          }
          input.ReadMessage(subBuilder);
          GetAllChannelsResp = subBuilder;
          break;
        }
        case 34: {
          global::ChannelsGetAllAssetsReq subBuilder = new global::ChannelsGetAllAssetsReq();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllAssetsReq) {
            subBuilder.MergeFrom(GetAllAssetsReq);
          }
          input.ReadMessage(subBuilder);
          GetAllAssetsReq = subBuilder;
          break;
        }
        case 42: {
          global::ChannelsGetAllAssetsResp subBuilder = new global::ChannelsGetAllAssetsResp();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllAssetsResp) {
            subBuilder.MergeFrom(GetAllAssetsResp);
          }
          input.ReadMessage(subBuilder);
          GetAllAssetsResp = subBuilder;
          break;
        }
        case 50: {
          global::ChannelsCreateReq subBuilder = new global::ChannelsCreateReq();
          if (pduArgsCase_ == PduArgsOneofCase.CreateReq) {
            subBuilder.MergeFrom(CreateReq);
          }
          input.ReadMessage(subBuilder);
          CreateReq = subBuilder;
          break;
        }
        // GenericResp is read here for tag 58 (CreateResp) and, in the cases below, for tags 74,
        // 90, 122, 138, 154, 170, 202 and 522; only the tag decides which branch the result is
        // stored in.
        case 58: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.CreateResp) {
            subBuilder.MergeFrom(CreateResp);
          }
          input.ReadMessage(subBuilder);
          CreateResp = subBuilder;
          break;
        }
        case 66: {
          global::ChannelsDeleteReq subBuilder = new global::ChannelsDeleteReq();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteReq) {
            subBuilder.MergeFrom(DeleteReq);
          }
          input.ReadMessage(subBuilder);
          DeleteReq = subBuilder;
          break;
        }
        case 74: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteResp) {
            subBuilder.MergeFrom(DeleteResp);
          }
          input.ReadMessage(subBuilder);
          DeleteResp = subBuilder;
          break;
        }
        case 82: {
          global::ChannelsUpdateReq subBuilder = new global::ChannelsUpdateReq();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateReq) {
            subBuilder.MergeFrom(UpdateReq);
          }
          input.ReadMessage(subBuilder);
          UpdateReq = subBuilder;
          break;
        }
        case 90: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateResp) {
            subBuilder.MergeFrom(UpdateResp);
          }
          input.ReadMessage(subBuilder);
          UpdateResp = subBuilder;
          break;
        }
        case 98: {
          global::ChannelsGetChannelReq subBuilder = new global::ChannelsGetChannelReq();
          if (pduArgsCase_ == PduArgsOneofCase.GetChannelReq) {
            subBuilder.MergeFrom(GetChannelReq);
          }
          input.ReadMessage(subBuilder);
          GetChannelReq = subBuilder;
          break;
        }
        case 106: {
          global::ChannelsGetChannelResp subBuilder = new global::ChannelsGetChannelResp();
          if (pduArgsCase_ == PduArgsOneofCase.GetChannelResp) {
            subBuilder.MergeFrom(GetChannelResp);
          }
          input.ReadMessage(subBuilder);
          GetChannelResp = subBuilder;
          break;
        }
        case 114: {
          global::ChannelsRenameReq subBuilder = new global::ChannelsRenameReq();
          if (pduArgsCase_ == PduArgsOneofCase.RenameReq) {
            subBuilder.MergeFrom(RenameReq);
          }
          input.ReadMessage(subBuilder);
          RenameReq = subBuilder;
          break;
        }
        case 122: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.RenameResp) {
            subBuilder.MergeFrom(RenameResp);
          }
          input.ReadMessage(subBuilder);
          RenameResp = subBuilder;
          break;
        }
        // The case label 130 is the whole decoded tag that WriteTo emits as the two bytes 130, 1
        // for field 16. The switch compares decoded tag values, not raw bytes.
        case 130: {
          global::ChannelsAddMembersReq subBuilder = new global::ChannelsAddMembersReq();
          if (pduArgsCase_ == PduArgsOneofCase.AddMembersReq) {
            subBuilder.MergeFrom(AddMembersReq);
          }
          input.ReadMessage(subBuilder);
          AddMembersReq = subBuilder;
          break;
        }
        case 138: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.AddMembersResp) {
            subBuilder.MergeFrom(AddMembersResp);
          }
          input.ReadMessage(subBuilder);
          AddMembersResp = subBuilder;
          break;
        }
        case 146: {
          global::ChannelsRemoveMembersReq subBuilder = new global::ChannelsRemoveMembersReq();
          if (pduArgsCase_ == PduArgsOneofCase.RemoveMembersReq) {
            subBuilder.MergeFrom(RemoveMembersReq);
          }
          input.ReadMessage(subBuilder);
          RemoveMembersReq = subBuilder;
          break;
        }
        case 154: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.RemoveMembersResp) {
            subBuilder.MergeFrom(RemoveMembersResp);
          }
          input.ReadMessage(subBuilder);
          RemoveMembersResp = subBuilder;
          break;
        }
        // Tag 162 is field 20. The same value is the first byte of the 162, 6 pair for field 100,
        // but here it is the decoded tag, so the two do not collide.
        case 162: {
          global::ChannelsSetEnabledReq subBuilder = new global::ChannelsSetEnabledReq();
          if (pduArgsCase_ == PduArgsOneofCase.SetEnabledReq) {
            subBuilder.MergeFrom(SetEnabledReq);
          }
          input.ReadMessage(subBuilder);
          SetEnabledReq = subBuilder;
          break;
        }
        case 170: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.SetEnabledResp) {
            subBuilder.MergeFrom(SetEnabledResp);
          }
          input.ReadMessage(subBuilder);
          SetEnabledResp = subBuilder;
          break;
        }
        case 178: {
          global::ChannelsGetSiteNameReq subBuilder = new global::ChannelsGetSiteNameReq();
          if (pduArgsCase_ == PduArgsOneofCase.GetSiteNameReq) {
            subBuilder.MergeFrom(GetSiteNameReq);
          }
          input.ReadMessage(subBuilder);
          GetSiteNameReq = subBuilder;
          break;
        }
        case 186: {
          global::ChannelsGetSiteNameResp subBuilder = new global::ChannelsGetSiteNameResp();
          if (pduArgsCase_ == PduArgsOneofCase.GetSiteNameResp) {
            subBuilder.MergeFrom(GetSiteNameResp);
          }
          input.ReadMessage(subBuilder);
          GetSiteNameResp = subBuilder;
          break;
        }
        case 194: {
          global::ChannelsStartMonitoringAssetReq subBuilder = new global::ChannelsStartMonitoringAssetReq();
          if (pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetReq) {
            subBuilder.MergeFrom(StartMonitoringAssetReq);
          }
          input.ReadMessage(subBuilder);
          StartMonitoringAssetReq = subBuilder;
          break;
        }
        case 202: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.StartMonitoringAssetResp) {
            subBuilder.MergeFrom(StartMonitoringAssetResp);
          }
          input.ReadMessage(subBuilder);
          StartMonitoringAssetResp = subBuilder;
          break;
        }
        // Tag 242 is field 30. The payload is a GenericEvt and lands in NoSessionEvt.
        case 242: {
          global::GenericEvt subBuilder = new global::GenericEvt();
          if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            subBuilder.MergeFrom(NoSessionEvt);
          }
          input.ReadMessage(subBuilder);
          NoSessionEvt = subBuilder;
          break;
        }
        // Tag 250 is field 31, stored in the ErrorEvt branch.
        case 250: {
          global::ErrorEvt subBuilder = new global::ErrorEvt();
          if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
            subBuilder.MergeFrom(ErrorEvt);
          }
          input.ReadMessage(subBuilder);
          ErrorEvt = subBuilder;
          break;
        }
        // Tag 514 is field 64, read from the bytes 130, 4.
        case 514: {
          global::ChannelsStopMonitoringAssetReq subBuilder = new global::ChannelsStopMonitoringAssetReq();
          if (pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetReq) {
            subBuilder.MergeFrom(StopMonitoringAssetReq);
          }
          input.ReadMessage(subBuilder);
          StopMonitoringAssetReq = subBuilder;
          break;
        }
        // Tag 522 is field 65; the payload is a GenericResp, stored as StopMonitoringAssetResp.
        case 522: {
          global::GenericResp subBuilder = new global::GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.StopMonitoringAssetResp) {
            subBuilder.MergeFrom(StopMonitoringAssetResp);
          }
          input.ReadMessage(subBuilder);
          StopMonitoringAssetResp = subBuilder;
          break;
        }
        // Tag 802 is field 100, read from the bytes 162, 6.
        case 802: {
          global::ChannelsTalkerChangedEvt subBuilder = new global::ChannelsTalkerChangedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.TalkerChangedEvt) {
            subBuilder.MergeFrom(TalkerChangedEvt);
          }
          input.ReadMessage(subBuilder);
          TalkerChangedEvt = subBuilder;
          break;
        }
        case 810: {
          global::ChannelsChannelUpdatedEvt subBuilder = new global::ChannelsChannelUpdatedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.ChannelUpdatedEvt) {
            subBuilder.MergeFrom(ChannelUpdatedEvt);
          }
          input.ReadMessage(subBuilder);
          ChannelUpdatedEvt = subBuilder;
          break;
        }
        case 818: {
          global::ChannelsAssetUpdatedEvt subBuilder = new global::ChannelsAssetUpdatedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.AssetUpdatedEvt) {
            subBuilder.MergeFrom(AssetUpdatedEvt);
          }
          input.ReadMessage(subBuilder);
          AssetUpdatedEvt = subBuilder;
          break;
        }
        // Tag 826 is field 103, the highest field number this switch handles; any larger tag with
        // wire type 2 falls to the default case and is kept as an unknown field.
        case 826: {
          global::ChannelsAssetStateUpdatedEvt subBuilder = new global::ChannelsAssetStateUpdatedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.AssetStateUpdatedEvt) {
            subBuilder.MergeFrom(AssetStateUpdatedEvt);
          }
          input.ReadMessage(subBuilder);
          AssetStateUpdatedEvt = subBuilder;
          break;
        }
      }
    #pragma warning restore 219, 162
    }
  }

}
#endregion

#endregion Designer generated code
