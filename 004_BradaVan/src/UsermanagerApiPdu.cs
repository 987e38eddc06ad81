/*
 * Models one user-manager protocol data unit as a Protocol Buffers message with a single payload
 * slot, the PduArgs oneof, which holds at most one of 31 request, response or event messages.
 * Every typed property reads and writes the same pair of fields, pduArgs_ and pduArgsCase_, so
 * setting any payload replaces the previous one, and the case value records which property answers
 * non-null. MergeFrom(CodedInputStream) maps each wire tag to a case when parsing. WriteTo and
 * CalculateSize emit the active case with a one- or two-byte tag and must agree on that length.
 * Unrecognised tags are kept in _unknownFields so they survive a read-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// The class implements IMessage&lt;UsermanagerApiPdu&gt;, so the protobuf runtime can parse,
/// write, merge and size it through the interface. Its whole state is the oneof pair plus the
/// unknown-field set. Clone, Equals, GetHashCode and both MergeFrom overloads all branch on the
/// active case rather than on which properties happen to be non-null.
/// </summary>
public sealed class UsermanagerApiPdu : pb::IMessage<UsermanagerApiPdu>
{
  /// <summary>
  /// Shared parser whose factory lambda builds an empty instance for each parse. The runtime then
  /// fills that instance through MergeFrom(CodedInputStream), so a parsed message starts in case
  /// None before any tag is read. A zero-length input therefore yields a PDU with no payload rather
  /// than an error.
  /// </summary>
  private static readonly pb::MessageParser<UsermanagerApiPdu> _parser = new pb::MessageParser<UsermanagerApiPdu>(() => new UsermanagerApiPdu());
  /// <summary>
  /// Holds fields whose tags this type does not recognise, including a known field number arriving
  /// with an unexpected wire type. It stays null until the first such field is read or merged.
  /// Clone, Equals, GetHashCode, WriteTo and CalculateSize all carry it along, so unrecognised data
  /// is neither lost nor ignored in comparisons.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Static entry point for decoding bytes into this type, for example
  /// UsermanagerApiPdu.Parser.ParseFrom(bytes). The DebuggerNonUserCode attribute on this and the
  /// other members makes the debugger step over them by default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<UsermanagerApiPdu> Parser { get { return _parser; } }

  /// <summary>
  /// Looks up the reflection descriptor at zero-based position 19 in the MessageTypes list of
  /// UsermanagerReflection's file descriptor. The returned schema is only right while that index
  /// matches this message's position in the list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return UsermanagerReflection.Descriptor.MessageTypes[19]; }
  }

  /// <summary>
  /// Explicit interface implementation, so code holding only an IMessage reaches the same static
  /// descriptor. The JSON formatter used by ToString is one such reflection-based caller.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves pduArgsCase_ at its initial value None, and leaves pduArgs_ and _unknownFields null.
  /// Every typed getter therefore returns null on a fresh instance, and WriteTo writes nothing for
  /// it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerApiPdu() {
  }

  /// <summary>
  /// Copy constructor. Only the active case is copied, by calling that payload's own Clone rather
  /// than reusing the source's reference; unknown fields are then carried over. A source in state
  /// None matches no branch and leaves the new instance empty. Passing null throws a
  /// NullReferenceException as soon as other.PduArgsCase is read.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerApiPdu(UsermanagerApiPdu other) : this() {
    // At most one branch runs because the source holds a single case. Assigning through the typed
    // setter also sets this instance's case to match, so no separate case assignment is needed
    // here.
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.GetAllUsersReq:
        GetAllUsersReq = other.GetAllUsersReq.Clone();
        break;
      case PduArgsOneofCase.GetAllUsersResp:
        GetAllUsersResp = other.GetAllUsersResp.Clone();
        break;
      case PduArgsOneofCase.CreateUserReq:
        CreateUserReq = other.CreateUserReq.Clone();
        break;
      case PduArgsOneofCase.CreateUserResp:
        CreateUserResp = other.CreateUserResp.Clone();
        break;
      case PduArgsOneofCase.DeleteUserReq:
        DeleteUserReq = other.DeleteUserReq.Clone();
        break;
      case PduArgsOneofCase.DeleteUserResp:
        DeleteUserResp = other.DeleteUserResp.Clone();
        break;
      case PduArgsOneofCase.UpdateUserReq:
        UpdateUserReq = other.UpdateUserReq.Clone();
        break;
      case PduArgsOneofCase.UpdateUserResp:
        UpdateUserResp = other.UpdateUserResp.Clone();
        break;
      case PduArgsOneofCase.RenameUserReq:
        RenameUserReq = other.RenameUserReq.Clone();
        break;
      case PduArgsOneofCase.RenameUserResp:
        RenameUserResp = other.RenameUserResp.Clone();
        break;
      case PduArgsOneofCase.CreateUserGroupReq:
        CreateUserGroupReq = other.CreateUserGroupReq.Clone();
        break;
      case PduArgsOneofCase.CreateUserGroupResp:
        CreateUserGroupResp = other.CreateUserGroupResp.Clone();
        break;
      case PduArgsOneofCase.DeleteUserGroupReq:
        DeleteUserGroupReq = other.DeleteUserGroupReq.Clone();
        break;
      case PduArgsOneofCase.DeleteUserGroupResp:
        DeleteUserGroupResp = other.DeleteUserGroupResp.Clone();
        break;
      case PduArgsOneofCase.UpdateUserGroupReq:
        UpdateUserGroupReq = other.UpdateUserGroupReq.Clone();
        break;
      case PduArgsOneofCase.UpdateUserGroupResp:
        UpdateUserGroupResp = other.UpdateUserGroupResp.Clone();
        break;
      case PduArgsOneofCase.RenameUserGroupReq:
        RenameUserGroupReq = other.RenameUserGroupReq.Clone();
        break;
      case PduArgsOneofCase.RenameUserGroupResp:
        RenameUserGroupResp = other.RenameUserGroupResp.Clone();
        break;
      case PduArgsOneofCase.CreateUserProfileReq:
        CreateUserProfileReq = other.CreateUserProfileReq.Clone();
        break;
      case PduArgsOneofCase.CreateUserProfileResp:
        CreateUserProfileResp = other.CreateUserProfileResp.Clone();
        break;
      case PduArgsOneofCase.DeleteUserProfileReq:
        DeleteUserProfileReq = other.DeleteUserProfileReq.Clone();
        break;
      case PduArgsOneofCase.DeleteUserProfileResp:
        DeleteUserProfileResp = other.DeleteUserProfileResp.Clone();
        break;
      case PduArgsOneofCase.UpdateUserProfileReq:
        UpdateUserProfileReq = other.UpdateUserProfileReq.Clone();
        break;
      case PduArgsOneofCase.UpdateUserProfileResp:
        UpdateUserProfileResp = other.UpdateUserProfileResp.Clone();
        break;
      case PduArgsOneofCase.RenameUserProfileReq:
        RenameUserProfileReq = other.RenameUserProfileReq.Clone();
        break;
      case PduArgsOneofCase.RenameUserProfileResp:
        RenameUserProfileResp = other.RenameUserProfileResp.Clone();
        break;
      case PduArgsOneofCase.UserUpdatedEvt:
        UserUpdatedEvt = other.UserUpdatedEvt.Clone();
        break;
      case PduArgsOneofCase.UserGroupUpdatedEvt:
        UserGroupUpdatedEvt = other.UserGroupUpdatedEvt.Clone();
        break;
      case PduArgsOneofCase.UserProfileUpdatedEvt:
        UserProfileUpdatedEvt = other.UserProfileUpdatedEvt.Clone();
        break;
      case PduArgsOneofCase.NoSessionEvt:
        NoSessionEvt = other.NoSessionEvt.Clone();
        break;
      case PduArgsOneofCase.ErrorEvt:
        ErrorEvt = other.ErrorEvt.Clone();
        break;
    }

    // Unrecognised data read into the source is passed to the new instance as well, so it is not
    // dropped from the copy.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Delegates to the copy constructor, so it has the same case-by-case copying and the same result
  /// for an empty message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerApiPdu Clone() {
    return new UsermanagerApiPdu(this);
  }

  /// <summary>Field number for the "GetAllUsersReq" field.</summary>
  public const int GetAllUsersReqFieldNumber = 1;
  /// <summary>
  /// Field 1 of the oneof. The getter returns null unless this case is active, so reading it never
  /// throws on a PDU carrying a different payload. Setting a non-null value discards whatever
  /// payload was held and makes this case active. Setting null clears the whole oneof to None even
  /// when another case was active: GetAllUsersReq = null on a PDU holding ErrorEvt leaves it empty.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerGetAllUsersReq GetAllUsersReq {
    // The cast only runs when the case matches. Every setter pairs its case with a value of its
    // own property type, so pduArgs_ holds that type whenever this case is set.
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllUsersReq ? (UsermanagerGetAllUsersReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      // The slot and the case are updated together. Writing pduArgs_ without this line would leave
      // the getters reporting the previous case for the new object.
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllUsersReq;
    }
  }

  /// <summary>Field number for the "GetAllUsersResp" field.</summary>
  public const int GetAllUsersRespFieldNumber = 2;
  /// <summary>
  /// Field 2. Its tag is 2&lt;&lt;3|2 = 18, where the trailing 2 is the length-delimited wire type
  /// that WriteTo and MergeFrom(CodedInputStream) use for every case in this oneof.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerGetAllUsersResp GetAllUsersResp {
    get { return pduArgsCase_ == PduArgsOneofCase.GetAllUsersResp ? (UsermanagerGetAllUsersResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.GetAllUsersResp;
    }
  }

  /// <summary>Field number for the "CreateUserReq" field.</summary>
  public const int CreateUserReqFieldNumber = 3;
  /// <summary>
  /// Field 3, tag 3&lt;&lt;3|2 = 26. Like every request here, it has its own message type, so the
  /// property type and the case always correspond one to one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerCreateUserReq CreateUserReq {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateUserReq ? (UsermanagerCreateUserReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateUserReq;
    }
  }

  /// <summary>Field number for the "CreateUserResp" field.</summary>
  public const int CreateUserRespFieldNumber = 4;
  /// <summary>
  /// Field 4, typed GenericResp like every Resp case in this oneof. Because many cases share that
  /// class, the case value, not the object's type, tells which operation a response belongs to.
  /// Assigning the same GenericResp to CreateUserResp and then to DeleteUserResp leaves only
  /// DeleteUserResp active.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp CreateUserResp {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateUserResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateUserResp;
    }
  }

  /// <summary>Field number for the "DeleteUserReq" field.</summary>
  public const int DeleteUserReqFieldNumber = 7;
  /// <summary>
  /// Field 7. Field numbers do not follow declaration order. The user operations use 1–4, 7–8,
  /// 11–12 and 15–16, interleaved with the group operations at 5–6, 9–10, 13–14 and 17–18. WriteTo
  /// and CalculateSize still agree because each picks sizes by number.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerDeleteUserReq DeleteUserReq {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteUserReq ? (UsermanagerDeleteUserReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteUserReq;
    }
  }

  /// <summary>Field number for the "DeleteUserResp" field.</summary>
  public const int DeleteUserRespFieldNumber = 8;
  /// <summary>
  /// Field 8, tag 8&lt;&lt;3|2 = 66, written as a single byte.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp DeleteUserResp {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteUserResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteUserResp;
    }
  }

  /// <summary>Field number for the "UpdateUserReq" field.</summary>
  public const int UpdateUserReqFieldNumber = 11;
  /// <summary>
  /// Field 11, tag 11&lt;&lt;3|2 = 90, written as a single byte.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerUpdateUserReq UpdateUserReq {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateUserReq ? (UsermanagerUpdateUserReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateUserReq;
    }
  }

  /// <summary>Field number for the "UpdateUserResp" field.</summary>
  public const int UpdateUserRespFieldNumber = 12;
  /// <summary>
  /// Field 12, tag 98. It is another GenericResp case, told apart from the others only by
  /// pduArgsCase_.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp UpdateUserResp {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateUserResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateUserResp;
    }
  }

  /// <summary>Field number for the "RenameUserReq" field.</summary>
  public const int RenameUserReqFieldNumber = 15;
  /// <summary>
  /// Field 15 is the highest number whose tag, 15&lt;&lt;3|2 = 122, fits in one varint byte. That
  /// is why CalculateSize charges 1 byte of tag overhead for it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerRenameUserReq RenameUserReq {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameUserReq ? (UsermanagerRenameUserReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameUserReq;
    }
  }

  /// <summary>Field number for the "RenameUserResp" field.</summary>
  public const int RenameUserRespFieldNumber = 16;
  /// <summary>
  /// Field 16 is the first field needing a two-byte tag: 16&lt;&lt;3|2 = 130 is written as bytes
  /// 130, 1. CalculateSize charges 2 bytes of tag overhead for it and for every later field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp RenameUserResp {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameUserResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameUserResp;
    }
  }

  /// <summary>Field number for the "CreateUserGroupReq" field.</summary>
  public const int CreateUserGroupReqFieldNumber = 5;
  /// <summary>
  /// Field 5, tag 42, despite being declared after the field 15 and 16 properties. Declaration
  /// order has no effect on the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerCreateUserGroupReq CreateUserGroupReq {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateUserGroupReq ? (UsermanagerCreateUserGroupReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateUserGroupReq;
    }
  }

  /// <summary>Field number for the "CreateUserGroupResp" field.</summary>
  public const int CreateUserGroupRespFieldNumber = 6;
  /// <summary>
  /// Field 6, tag 50, a GenericResp case.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp CreateUserGroupResp {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateUserGroupResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateUserGroupResp;
    }
  }

  /// <summary>Field number for the "DeleteUserGroupReq" field.</summary>
  public const int DeleteUserGroupReqFieldNumber = 9;
  /// <summary>
  /// Field 9, tag 74.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerDeleteUserGroupReq DeleteUserGroupReq {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupReq ? (UsermanagerDeleteUserGroupReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteUserGroupReq;
    }
  }

  /// <summary>Field number for the "DeleteUserGroupResp" field.</summary>
  public const int DeleteUserGroupRespFieldNumber = 10;
  /// <summary>
  /// Field 10, tag 82, a GenericResp case.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp DeleteUserGroupResp {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteUserGroupResp;
    }
  }

  /// <summary>Field number for the "UpdateUserGroupReq" field.</summary>
  public const int UpdateUserGroupReqFieldNumber = 13;
  /// <summary>
  /// Field 13, tag 106.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerUpdateUserGroupReq UpdateUserGroupReq {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupReq ? (UsermanagerUpdateUserGroupReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateUserGroupReq;
    }
  }

  /// <summary>Field number for the "UpdateUserGroupResp" field.</summary>
  public const int UpdateUserGroupRespFieldNumber = 14;
  /// <summary>
  /// Field 14, tag 114, the last GenericResp case with a one-byte tag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp UpdateUserGroupResp {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateUserGroupResp;
    }
  }

  /// <summary>Field number for the "RenameUserGroupReq" field.</summary>
  public const int RenameUserGroupReqFieldNumber = 17;
  /// <summary>
  /// Field 17, tag 138, written as the two bytes 138, 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerRenameUserGroupReq RenameUserGroupReq {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameUserGroupReq ? (UsermanagerRenameUserGroupReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameUserGroupReq;
    }
  }

  /// <summary>Field number for the "RenameUserGroupResp" field.</summary>
  public const int RenameUserGroupRespFieldNumber = 18;
  /// <summary>
  /// Field 18, tag 146, written as the two bytes 146, 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp RenameUserGroupResp {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameUserGroupResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameUserGroupResp;
    }
  }

  /// <summary>Field number for the "CreateUserProfileReq" field.</summary>
  public const int CreateUserProfileReqFieldNumber = 19;
  /// <summary>
  /// Field 19, tag 154. The profile operations occupy the contiguous numbers 19 to 26, all with
  /// two-byte tags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerCreateUserProfileReq CreateUserProfileReq {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateUserProfileReq ? (UsermanagerCreateUserProfileReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateUserProfileReq;
    }
  }

  /// <summary>Field number for the "CreateUserProfileResp" field.</summary>
  public const int CreateUserProfileRespFieldNumber = 20;
  /// <summary>
  /// Field 20, tag 162, a GenericResp case.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp CreateUserProfileResp {
    get { return pduArgsCase_ == PduArgsOneofCase.CreateUserProfileResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CreateUserProfileResp;
    }
  }

  /// <summary>Field number for the "DeleteUserProfileReq" field.</summary>
  public const int DeleteUserProfileReqFieldNumber = 21;
  /// <summary>
  /// Field 21, tag 170.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerDeleteUserProfileReq DeleteUserProfileReq {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileReq ? (UsermanagerDeleteUserProfileReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteUserProfileReq;
    }
  }

  /// <summary>Field number for the "DeleteUserProfileResp" field.</summary>
  public const int DeleteUserProfileRespFieldNumber = 22;
  /// <summary>
  /// Field 22, tag 178, a GenericResp case.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp DeleteUserProfileResp {
    get { return pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.DeleteUserProfileResp;
    }
  }

  /// <summary>Field number for the "UpdateUserProfileReq" field.</summary>
  public const int UpdateUserProfileReqFieldNumber = 23;
  /// <summary>
  /// Field 23, tag 186.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerUpdateUserProfileReq UpdateUserProfileReq {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileReq ? (UsermanagerUpdateUserProfileReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateUserProfileReq;
    }
  }

  /// <summary>Field number for the "UpdateUserProfileResp" field.</summary>
  public const int UpdateUserProfileRespFieldNumber = 24;
  /// <summary>
  /// Field 24, tag 194, a GenericResp case.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp UpdateUserProfileResp {
    get { return pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateUserProfileResp;
    }
  }

  /// <summary>Field number for the "RenameUserProfileReq" field.</summary>
  public const int RenameUserProfileReqFieldNumber = 25;
  /// <summary>
  /// Field 25, tag 202.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerRenameUserProfileReq RenameUserProfileReq {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameUserProfileReq ? (UsermanagerRenameUserProfileReq) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameUserProfileReq;
    }
  }

  /// <summary>Field number for the "RenameUserProfileResp" field.</summary>
  public const int RenameUserProfileRespFieldNumber = 26;
  /// <summary>
  /// Field 26, tag 210, the last request/response pair.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GenericResp RenameUserProfileResp {
    get { return pduArgsCase_ == PduArgsOneofCase.RenameUserProfileResp ? (GenericResp) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RenameUserProfileResp;
    }
  }

  /// <summary>Field number for the "UserUpdatedEvt" field.</summary>
  public const int UserUpdatedEvtFieldNumber = 28;
  /// <summary>
  /// Field 28, tag 226, declared before UserProfileUpdatedEvt even though that event has the lower
  /// number 27.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerUserUpdatedEvt UserUpdatedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.UserUpdatedEvt ? (UsermanagerUserUpdatedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UserUpdatedEvt;
    }
  }

  /// <summary>Field number for the "UserGroupUpdatedEvt" field.</summary>
  public const int UserGroupUpdatedEvtFieldNumber = 29;
  /// <summary>
  /// Field 29, tag 234.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerUserGroupUpdatedEvt UserGroupUpdatedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.UserGroupUpdatedEvt ? (UsermanagerUserGroupUpdatedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UserGroupUpdatedEvt;
    }
  }

  /// <summary>Field number for the "UserProfileUpdatedEvt" field.</summary>
  public const int UserProfileUpdatedEvtFieldNumber = 27;
  /// <summary>
  /// Field 27, tag 218. WriteTo therefore tests it before the field 28 and 29 events.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UsermanagerUserProfileUpdatedEvt UserProfileUpdatedEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.UserProfileUpdatedEvt ? (UsermanagerUserProfileUpdatedEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UserProfileUpdatedEvt;
    }
  }

  /// <summary>Field number for the "NoSessionEvt" field.</summary>
  public const int NoSessionEvtFieldNumber = 30;
  /// <summary>
  /// Field 30, tag 242. It is typed GenericEvt, a message class used by no other case here.
  /// </summary>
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
  /// <summary>
  /// Field 31, tag 250, the highest field number in the oneof. The property has the same name as
  /// its type. Inside this class, the identifier resolves to the type in new ErrorEvt() and in the
  /// cast, and to the property elsewhere.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ErrorEvt ErrorEvt {
    get { return pduArgsCase_ == PduArgsOneofCase.ErrorEvt ? (ErrorEvt) pduArgs_ : null; }
    set {
      pduArgs_ = value;
      pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ErrorEvt;
    }
  }

  /// <summary>
  /// Single untyped slot shared by all 31 cases. It is only meaningful together with pduArgsCase_.
  /// As long as writes go through the setters or ClearPduArgs, it is null exactly when the case is
  /// None.
  /// </summary>
  private object pduArgs_;
  /// <summary>Enum of possible cases for the "PduArgs" oneof.</summary>
  public enum PduArgsOneofCase {
    /// <summary>
    /// None means no payload. It is the default, and both ClearPduArgs and a null assignment to any
    /// typed property restore it.
    /// </summary>
    None = 0,
    /// <summary>
    /// Every other member's value equals its field number. GetHashCode mixes (int)pduArgsCase_
    /// directly into the hash, so a case's number contributes there.
    /// </summary>
    GetAllUsersReq = 1,
    GetAllUsersResp = 2,
    CreateUserReq = 3,
    CreateUserResp = 4,
    DeleteUserReq = 7,
    DeleteUserResp = 8,
    UpdateUserReq = 11,
    UpdateUserResp = 12,
    RenameUserReq = 15,
    RenameUserResp = 16,
    CreateUserGroupReq = 5,
    CreateUserGroupResp = 6,
    DeleteUserGroupReq = 9,
    DeleteUserGroupResp = 10,
    UpdateUserGroupReq = 13,
    UpdateUserGroupResp = 14,
    RenameUserGroupReq = 17,
    RenameUserGroupResp = 18,
    CreateUserProfileReq = 19,
    CreateUserProfileResp = 20,
    DeleteUserProfileReq = 21,
    DeleteUserProfileResp = 22,
    UpdateUserProfileReq = 23,
    UpdateUserProfileResp = 24,
    RenameUserProfileReq = 25,
    RenameUserProfileResp = 26,
    /// <summary>
    /// Members are listed in property order, not numeric order. UserUpdatedEvt is 28 while the
    /// later-listed UserProfileUpdatedEvt is 27.
    /// </summary>
    UserUpdatedEvt = 28,
    UserGroupUpdatedEvt = 29,
    UserProfileUpdatedEvt = 27,
    NoSessionEvt = 30,
    ErrorEvt = 31,
  }
  /// <summary>
  /// Discriminator for pduArgs_. Every getter checks it before casting, so this value, not a null
  /// test on pduArgs_, decides which property answers.
  /// </summary>
  private PduArgsOneofCase pduArgsCase_ = PduArgsOneofCase.None;
  /// <summary>
  /// Read-only view of the discriminator. It only changes through a typed setter, through
  /// ClearPduArgs, or through the copy and merge paths that call those setters.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PduArgsOneofCase PduArgsCase {
    get { return pduArgsCase_; }
  }

  /// <summary>
  /// Resets both halves of the oneof together. Unknown fields are left untouched, so a cleared
  /// message parsed from bytes with unrecognised tags still writes those bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void ClearPduArgs() {
    pduArgsCase_ = PduArgsOneofCase.None;
    pduArgs_ = null;
  }

  /// <summary>
  /// The as-cast turns null, or any object that is not a UsermanagerApiPdu, into null, which the
  /// typed overload then rejects.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as UsermanagerApiPdu);
  }

  /// <summary>
  /// Value equality. Each typed property is compared with object.Equals, which treats two nulls as
  /// equal. When both sides hold the same case, the 30 inactive properties match trivially and only
  /// the active payloads are compared through their own Equals.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(UsermanagerApiPdu other) {
    // A null argument is never equal to an existing instance.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // The same reference is equal to itself without comparing any payload.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // For PDUs holding different cases, the first property that is non-null on only one side ends
    // the comparison. If this holds GetAllUsersReq and other holds ErrorEvt, this first test sees
    // a payload against null and returns false at once.
    if (!object.Equals(GetAllUsersReq, other.GetAllUsersReq)) return false;
    if (!object.Equals(GetAllUsersResp, other.GetAllUsersResp)) return false;
    if (!object.Equals(CreateUserReq, other.CreateUserReq)) return false;
    if (!object.Equals(CreateUserResp, other.CreateUserResp)) return false;
    if (!object.Equals(DeleteUserReq, other.DeleteUserReq)) return false;
    if (!object.Equals(DeleteUserResp, other.DeleteUserResp)) return false;
    if (!object.Equals(UpdateUserReq, other.UpdateUserReq)) return false;
    if (!object.Equals(UpdateUserResp, other.UpdateUserResp)) return false;
    if (!object.Equals(RenameUserReq, other.RenameUserReq)) return false;
    if (!object.Equals(RenameUserResp, other.RenameUserResp)) return false;
    if (!object.Equals(CreateUserGroupReq, other.CreateUserGroupReq)) return false;
    if (!object.Equals(CreateUserGroupResp, other.CreateUserGroupResp)) return false;
    if (!object.Equals(DeleteUserGroupReq, other.DeleteUserGroupReq)) return false;
    if (!object.Equals(DeleteUserGroupResp, other.DeleteUserGroupResp)) return false;
    if (!object.Equals(UpdateUserGroupReq, other.UpdateUserGroupReq)) return false;
    if (!object.Equals(UpdateUserGroupResp, other.UpdateUserGroupResp)) return false;
    if (!object.Equals(RenameUserGroupReq, other.RenameUserGroupReq)) return false;
    if (!object.Equals(RenameUserGroupResp, other.RenameUserGroupResp)) return false;
    if (!object.Equals(CreateUserProfileReq, other.CreateUserProfileReq)) return false;
    if (!object.Equals(CreateUserProfileResp, other.CreateUserProfileResp)) return false;
    if (!object.Equals(DeleteUserProfileReq, other.DeleteUserProfileReq)) return false;
    if (!object.Equals(DeleteUserProfileResp, other.DeleteUserProfileResp)) return false;
    if (!object.Equals(UpdateUserProfileReq, other.UpdateUserProfileReq)) return false;
    if (!object.Equals(UpdateUserProfileResp, other.UpdateUserProfileResp)) return false;
    if (!object.Equals(RenameUserProfileReq, other.RenameUserProfileReq)) return false;
    if (!object.Equals(RenameUserProfileResp, other.RenameUserProfileResp)) return false;
    if (!object.Equals(UserUpdatedEvt, other.UserUpdatedEvt)) return false;
    if (!object.Equals(UserGroupUpdatedEvt, other.UserGroupUpdatedEvt)) return false;
    if (!object.Equals(UserProfileUpdatedEvt, other.UserProfileUpdatedEvt)) return false;
    if (!object.Equals(NoSessionEvt, other.NoSessionEvt)) return false;
    if (!object.Equals(ErrorEvt, other.ErrorEvt)) return false;
    // Two PDUs are only equal when they hold the same case. Two empty PDUs pass every test up to
    // here and differ only if their unknown fields differ.
    if (PduArgsCase != other.PduArgsCase) return false;
    // Unknown fields take part, so two PDUs with equal payloads but different unrecognised data
    // are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Stays consistent with Equals: it starts at 1, XORs in the hash of the active payload only,
  /// then the case number and the unknown fields. For a PDU holding ErrorEvt whose payload hashes
  /// to h, the result is 1 ^ h ^ 31. An empty PDU with no unknown fields hashes to 1 ^ 0 = 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Each test reads the typed getter only when its case matches, and the active payload is
    // non-null whenever its case is set. No null payload is dereferenced here.
    if (pduArgsCase_ == PduArgsOneofCase.GetAllUsersReq) hash ^= GetAllUsersReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.GetAllUsersResp) hash ^= GetAllUsersResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserReq) hash ^= CreateUserReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserResp) hash ^= CreateUserResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserReq) hash ^= DeleteUserReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserResp) hash ^= DeleteUserResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserReq) hash ^= UpdateUserReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserResp) hash ^= UpdateUserResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserReq) hash ^= RenameUserReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserResp) hash ^= RenameUserResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserGroupReq) hash ^= CreateUserGroupReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserGroupResp) hash ^= CreateUserGroupResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupReq) hash ^= DeleteUserGroupReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupResp) hash ^= DeleteUserGroupResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupReq) hash ^= UpdateUserGroupReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupResp) hash ^= UpdateUserGroupResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserGroupReq) hash ^= RenameUserGroupReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserGroupResp) hash ^= RenameUserGroupResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserProfileReq) hash ^= CreateUserProfileReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserProfileResp) hash ^= CreateUserProfileResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileReq) hash ^= DeleteUserProfileReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileResp) hash ^= DeleteUserProfileResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileReq) hash ^= UpdateUserProfileReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileResp) hash ^= UpdateUserProfileResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserProfileReq) hash ^= RenameUserProfileReq.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserProfileResp) hash ^= RenameUserProfileResp.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UserUpdatedEvt) hash ^= UserUpdatedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UserGroupUpdatedEvt) hash ^= UserGroupUpdatedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.UserProfileUpdatedEvt) hash ^= UserProfileUpdatedEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) hash ^= NoSessionEvt.GetHashCode();
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) hash ^= ErrorEvt.GetHashCode();
    // Mixing in the case number separates two Resp cases carrying equal GenericResp payloads. A
    // CreateUserResp and a DeleteUserResp with payload hash h give 1 ^ h ^ 4 and 1 ^ h ^ 8, which
    // differ.
    hash ^= (int) pduArgsCase_;
    // Unknown fields only contribute once one has been recorded; a null set leaves the hash
    // unchanged.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Renders the message through the library's diagnostic JSON formatter. It is meant for logs and
  /// debugging, not as the wire format that WriteTo produces.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes the active case as a tag plus a length-prefixed sub-message, then appends any unknown
  /// fields. The tests run in ascending field-number order, but only one case can be active, so at
  /// most one block writes. A PDU in state None with no unknown fields writes nothing, which
  /// decodes back to an empty PDU.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (pduArgsCase_ == PduArgsOneofCase.GetAllUsersReq) {
      // Raw tag 10 is field 1 with wire type 2 (1<<3|2). WriteMessage then writes the
      // sub-message's length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(GetAllUsersReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllUsersResp) {
      output.WriteRawTag(18);
      output.WriteMessage(GetAllUsersResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserReq) {
      output.WriteRawTag(26);
      output.WriteMessage(CreateUserReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserResp) {
      output.WriteRawTag(34);
      output.WriteMessage(CreateUserResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserGroupReq) {
      output.WriteRawTag(42);
      output.WriteMessage(CreateUserGroupReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserGroupResp) {
      output.WriteRawTag(50);
      output.WriteMessage(CreateUserGroupResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserReq) {
      output.WriteRawTag(58);
      output.WriteMessage(DeleteUserReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserResp) {
      output.WriteRawTag(66);
      output.WriteMessage(DeleteUserResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupReq) {
      output.WriteRawTag(74);
      output.WriteMessage(DeleteUserGroupReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupResp) {
      output.WriteRawTag(82);
      output.WriteMessage(DeleteUserGroupResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserReq) {
      output.WriteRawTag(90);
      output.WriteMessage(UpdateUserReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserResp) {
      output.WriteRawTag(98);
      output.WriteMessage(UpdateUserResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupReq) {
      output.WriteRawTag(106);
      output.WriteMessage(UpdateUserGroupReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupResp) {
      output.WriteRawTag(114);
      output.WriteMessage(UpdateUserGroupResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserReq) {
      output.WriteRawTag(122);
      output.WriteMessage(RenameUserReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserResp) {
      // Two-byte varint for tag value 130 (field 16, wire type 2). The first byte holds the low
      // seven bits, 2, with the continuation bit set (2 | 128 = 130); the second byte holds the
      // remaining 1.
      output.WriteRawTag(130, 1);
      output.WriteMessage(RenameUserResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserGroupReq) {
      output.WriteRawTag(138, 1);
      output.WriteMessage(RenameUserGroupReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserGroupResp) {
      output.WriteRawTag(146, 1);
      output.WriteMessage(RenameUserGroupResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserProfileReq) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(CreateUserProfileReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserProfileResp) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(CreateUserProfileResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileReq) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(DeleteUserProfileReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileResp) {
      output.WriteRawTag(178, 1);
      output.WriteMessage(DeleteUserProfileResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileReq) {
      output.WriteRawTag(186, 1);
      output.WriteMessage(UpdateUserProfileReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileResp) {
      output.WriteRawTag(194, 1);
      output.WriteMessage(UpdateUserProfileResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserProfileReq) {
      output.WriteRawTag(202, 1);
      output.WriteMessage(RenameUserProfileReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserProfileResp) {
      output.WriteRawTag(210, 1);
      output.WriteMessage(RenameUserProfileResp);
    }
    // UserProfileUpdatedEvt is field 27, so it is written before UserUpdatedEvt (28) and
    // UserGroupUpdatedEvt (29) even though its property is declared after them.
    if (pduArgsCase_ == PduArgsOneofCase.UserProfileUpdatedEvt) {
      output.WriteRawTag(218, 1);
      output.WriteMessage(UserProfileUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UserUpdatedEvt) {
      output.WriteRawTag(226, 1);
      output.WriteMessage(UserUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UserGroupUpdatedEvt) {
      output.WriteRawTag(234, 1);
      output.WriteMessage(UserGroupUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      output.WriteRawTag(242, 1);
      output.WriteMessage(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      // 250 = 31<<3|2. As with every tag from 128 to 255, the first byte equals the tag value with
      // the continuation bit already set, and the second byte is 1.
      output.WriteRawTag(250, 1);
      output.WriteMessage(ErrorEvt);
    }
    // Unknown fields go after the payload, so re-serialising a parsed PDU keeps data this type did
    // not recognise.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Returns the exact byte count WriteTo will produce, tag bytes included. Any length prefix
  /// computed from this value is only correct while the tag sizes below match the WriteRawTag calls
  /// in WriteTo.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (pduArgsCase_ == PduArgsOneofCase.GetAllUsersReq) {
      // The 1 is the single tag byte for fields 1 to 15. ComputeMessageSize adds the varint length
      // prefix plus the sub-message's own bytes. A GetAllUsersReq whose body is 3 bytes costs 1 +
      // 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllUsersReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.GetAllUsersResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetAllUsersResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateUserReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateUserResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteUserReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteUserResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateUserReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateUserResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RenameUserReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserResp) {
      // The 2 is because field 16's tag needs two varint bytes (130, 1). Every case from field 16
      // upward uses 2, matching the two-byte WriteRawTag calls.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RenameUserResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserGroupReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateUserGroupReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserGroupResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateUserGroupResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteUserGroupReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteUserGroupResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupReq) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateUserGroupReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupResp) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateUserGroupResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserGroupReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RenameUserGroupReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserGroupResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RenameUserGroupResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserProfileReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CreateUserProfileReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.CreateUserProfileResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CreateUserProfileResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DeleteUserProfileReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(DeleteUserProfileResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UpdateUserProfileReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UpdateUserProfileResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserProfileReq) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RenameUserProfileReq);
    }
    if (pduArgsCase_ == PduArgsOneofCase.RenameUserProfileResp) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(RenameUserProfileResp);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UserUpdatedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UserGroupUpdatedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserGroupUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.UserProfileUpdatedEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserProfileUpdatedEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(NoSessionEvt);
    }
    if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ErrorEvt);
    }
    // Unknown fields add their own encoded size, including their tags, exactly as
    // UnknownFieldSet.WriteTo emits them.
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    // An empty PDU with no unknown fields yields 0, matching the nothing that WriteTo writes for
    // it.
    return size;
  }

  /// <summary>
  /// Protobuf merge for a oneof. A null argument is ignored, and if other holds a payload, this PDU
  /// ends up in the same case. When this already holds that case, other's payload is merged into
  /// the existing instance. Otherwise a fresh empty payload replaces any different case first. If
  /// other is None, only its unknown fields arrive and the current payload stays.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(UsermanagerApiPdu other) {
    if (other == null) {
      return;
    }
    // Only other's active case matters; its inactive properties are null and are never read.
    switch (other.PduArgsCase) {
      case PduArgsOneofCase.GetAllUsersReq:
        // The getter returns null both when this PDU is empty and when it holds another case. This
        // assignment therefore also switches the case and drops the previous payload.
        if (GetAllUsersReq == null) {
          GetAllUsersReq = new UsermanagerGetAllUsersReq();
        }
        // Merging into the existing object changes it in place, so any other holder of that
        // payload reference sees the change. The stream path instead builds a new instance.
        GetAllUsersReq.MergeFrom(other.GetAllUsersReq);
        break;
      case PduArgsOneofCase.GetAllUsersResp:
        if (GetAllUsersResp == null) {
          GetAllUsersResp = new UsermanagerGetAllUsersResp();
        }
        GetAllUsersResp.MergeFrom(other.GetAllUsersResp);
        break;
      case PduArgsOneofCase.CreateUserReq:
        if (CreateUserReq == null) {
          CreateUserReq = new UsermanagerCreateUserReq();
        }
        CreateUserReq.MergeFrom(other.CreateUserReq);
        break;
      case PduArgsOneofCase.CreateUserResp:
        if (CreateUserResp == null) {
          CreateUserResp = new GenericResp();
        }
        CreateUserResp.MergeFrom(other.CreateUserResp);
        break;
      case PduArgsOneofCase.DeleteUserReq:
        if (DeleteUserReq == null) {
          DeleteUserReq = new UsermanagerDeleteUserReq();
        }
        DeleteUserReq.MergeFrom(other.DeleteUserReq);
        break;
      case PduArgsOneofCase.DeleteUserResp:
        if (DeleteUserResp == null) {
          DeleteUserResp = new GenericResp();
        }
        DeleteUserResp.MergeFrom(other.DeleteUserResp);
        break;
      case PduArgsOneofCase.UpdateUserReq:
        if (UpdateUserReq == null) {
          UpdateUserReq = new UsermanagerUpdateUserReq();
        }
        UpdateUserReq.MergeFrom(other.UpdateUserReq);
        break;
      case PduArgsOneofCase.UpdateUserResp:
        if (UpdateUserResp == null) {
          UpdateUserResp = new GenericResp();
        }
        UpdateUserResp.MergeFrom(other.UpdateUserResp);
        break;
      case PduArgsOneofCase.RenameUserReq:
        if (RenameUserReq == null) {
          RenameUserReq = new UsermanagerRenameUserReq();
        }
        RenameUserReq.MergeFrom(other.RenameUserReq);
        break;
      case PduArgsOneofCase.RenameUserResp:
        if (RenameUserResp == null) {
          RenameUserResp = new GenericResp();
        }
        RenameUserResp.MergeFrom(other.RenameUserResp);
        break;
      case PduArgsOneofCase.CreateUserGroupReq:
        if (CreateUserGroupReq == null) {
          CreateUserGroupReq = new UsermanagerCreateUserGroupReq();
        }
        CreateUserGroupReq.MergeFrom(other.CreateUserGroupReq);
        break;
      case PduArgsOneofCase.CreateUserGroupResp:
        if (CreateUserGroupResp == null) {
          CreateUserGroupResp = new GenericResp();
        }
        CreateUserGroupResp.MergeFrom(other.CreateUserGroupResp);
        break;
      case PduArgsOneofCase.DeleteUserGroupReq:
        if (DeleteUserGroupReq == null) {
          DeleteUserGroupReq = new UsermanagerDeleteUserGroupReq();
        }
        DeleteUserGroupReq.MergeFrom(other.DeleteUserGroupReq);
        break;
      case PduArgsOneofCase.DeleteUserGroupResp:
        if (DeleteUserGroupResp == null) {
          DeleteUserGroupResp = new GenericResp();
        }
        DeleteUserGroupResp.MergeFrom(other.DeleteUserGroupResp);
        break;
      case PduArgsOneofCase.UpdateUserGroupReq:
        if (UpdateUserGroupReq == null) {
          UpdateUserGroupReq = new UsermanagerUpdateUserGroupReq();
        }
        UpdateUserGroupReq.MergeFrom(other.UpdateUserGroupReq);
        break;
      case PduArgsOneofCase.UpdateUserGroupResp:
        if (UpdateUserGroupResp == null) {
          UpdateUserGroupResp = new GenericResp();
        }
        UpdateUserGroupResp.MergeFrom(other.UpdateUserGroupResp);
        break;
      case PduArgsOneofCase.RenameUserGroupReq:
        if (RenameUserGroupReq == null) {
          RenameUserGroupReq = new UsermanagerRenameUserGroupReq();
        }
        RenameUserGroupReq.MergeFrom(other.RenameUserGroupReq);
        break;
      case PduArgsOneofCase.RenameUserGroupResp:
        if (RenameUserGroupResp == null) {
          RenameUserGroupResp = new GenericResp();
        }
        RenameUserGroupResp.MergeFrom(other.RenameUserGroupResp);
        break;
      case PduArgsOneofCase.CreateUserProfileReq:
        if (CreateUserProfileReq == null) {
          CreateUserProfileReq = new UsermanagerCreateUserProfileReq();
        }
        CreateUserProfileReq.MergeFrom(other.CreateUserProfileReq);
        break;
      case PduArgsOneofCase.CreateUserProfileResp:
        if (CreateUserProfileResp == null) {
          CreateUserProfileResp = new GenericResp();
        }
        CreateUserProfileResp.MergeFrom(other.CreateUserProfileResp);
        break;
      case PduArgsOneofCase.DeleteUserProfileReq:
        if (DeleteUserProfileReq == null) {
          DeleteUserProfileReq = new UsermanagerDeleteUserProfileReq();
        }
        DeleteUserProfileReq.MergeFrom(other.DeleteUserProfileReq);
        break;
      case PduArgsOneofCase.DeleteUserProfileResp:
        if (DeleteUserProfileResp == null) {
          DeleteUserProfileResp = new GenericResp();
        }
        DeleteUserProfileResp.MergeFrom(other.DeleteUserProfileResp);
        break;
      case PduArgsOneofCase.UpdateUserProfileReq:
        if (UpdateUserProfileReq == null) {
          UpdateUserProfileReq = new UsermanagerUpdateUserProfileReq();
        }
        UpdateUserProfileReq.MergeFrom(other.UpdateUserProfileReq);
        break;
      case PduArgsOneofCase.UpdateUserProfileResp:
        if (UpdateUserProfileResp == null) {
          UpdateUserProfileResp = new GenericResp();
        }
        UpdateUserProfileResp.MergeFrom(other.UpdateUserProfileResp);
        break;
      case PduArgsOneofCase.RenameUserProfileReq:
        if (RenameUserProfileReq == null) {
          RenameUserProfileReq = new UsermanagerRenameUserProfileReq();
        }
        RenameUserProfileReq.MergeFrom(other.RenameUserProfileReq);
        break;
      case PduArgsOneofCase.RenameUserProfileResp:
        if (RenameUserProfileResp == null) {
          RenameUserProfileResp = new GenericResp();
        }
        RenameUserProfileResp.MergeFrom(other.RenameUserProfileResp);
        break;
      // The three Evt cases follow the same pattern. A PDU holding UserUpdatedEvt merged with one
      // holding UserGroupUpdatedEvt ends up holding only a copy-merged UserGroupUpdatedEvt.
      case PduArgsOneofCase.UserUpdatedEvt:
        if (UserUpdatedEvt == null) {
          UserUpdatedEvt = new UsermanagerUserUpdatedEvt();
        }
        UserUpdatedEvt.MergeFrom(other.UserUpdatedEvt);
        break;
      case PduArgsOneofCase.UserGroupUpdatedEvt:
        if (UserGroupUpdatedEvt == null) {
          UserGroupUpdatedEvt = new UsermanagerUserGroupUpdatedEvt();
        }
        UserGroupUpdatedEvt.MergeFrom(other.UserGroupUpdatedEvt);
        break;
      case PduArgsOneofCase.UserProfileUpdatedEvt:
        if (UserProfileUpdatedEvt == null) {
          UserProfileUpdatedEvt = new UsermanagerUserProfileUpdatedEvt();
        }
        UserProfileUpdatedEvt.MergeFrom(other.UserProfileUpdatedEvt);
        break;
      case PduArgsOneofCase.NoSessionEvt:
        if (NoSessionEvt == null) {
          NoSessionEvt = new GenericEvt();
        }
        NoSessionEvt.MergeFrom(other.NoSessionEvt);
        break;
      case PduArgsOneofCase.ErrorEvt:
        if (ErrorEvt == null) {
          ErrorEvt = new ErrorEvt();
        }
        ErrorEvt.MergeFrom(other.ErrorEvt);
        break;
    }

    // Unknown fields are merged after the payload, whichever case was active, including when other
    // had no payload at all.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0, which signals the end of the input or of the current
  /// length-delimited sub-message. Each known tag decodes one sub-message. When the same case
  /// appears twice, its contents are merged; when a different case follows, the later one replaces
  /// the earlier, so the last case on the wire wins.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      // Tags here are the decoded varint values: field number shifted left by 3 with wire type 2
      // in the low bits.
      switch(tag) {
        // Anything not listed goes to the unknown-field set, including a known field number with
        // the wrong wire type: tag 8 is field 1 encoded as a varint. MergeFieldFrom consumes that
        // field's bytes so the loop continues at the next tag.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Builds a fresh sub-message. If this case is already active, the existing payload's
        // fields are copied into it first, so repeated occurrences of the field merge. ReadMessage
        // then reads the length prefix and fills the builder from that many bytes.
        case 10: {
          UsermanagerGetAllUsersReq subBuilder = new UsermanagerGetAllUsersReq();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllUsersReq) {
            subBuilder.MergeFrom(GetAllUsersReq);
          }
          // If the bytes are truncated or malformed, ReadMessage throws. The builder is then never
          // assigned, so the payload held before this tag stays in place.
          input.ReadMessage(subBuilder);
          // Assigning through the setter makes this case active and replaces any other payload.
          // The previous payload object itself is not modified.
          GetAllUsersReq = subBuilder;
          break;
        }
        case 18: {
          UsermanagerGetAllUsersResp subBuilder = new UsermanagerGetAllUsersResp();
          if (pduArgsCase_ == PduArgsOneofCase.GetAllUsersResp) {
            subBuilder.MergeFrom(GetAllUsersResp);
          }
          input.ReadMessage(subBuilder);
          GetAllUsersResp = subBuilder;
          break;
        }
        case 26: {
          UsermanagerCreateUserReq subBuilder = new UsermanagerCreateUserReq();
          if (pduArgsCase_ == PduArgsOneofCase.CreateUserReq) {
            subBuilder.MergeFrom(CreateUserReq);
          }
          input.ReadMessage(subBuilder);
          CreateUserReq = subBuilder;
          break;
        }
        // GenericResp builders are created per case, so a CreateUserResp followed by a
        // DeleteUserResp on the wire leaves only the DeleteUserResp, never a mix of the two.
        case 34: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.CreateUserResp) {
            subBuilder.MergeFrom(CreateUserResp);
          }
          input.ReadMessage(subBuilder);
          CreateUserResp = subBuilder;
          break;
        }
        case 42: {
          UsermanagerCreateUserGroupReq subBuilder = new UsermanagerCreateUserGroupReq();
          if (pduArgsCase_ == PduArgsOneofCase.CreateUserGroupReq) {
            subBuilder.MergeFrom(CreateUserGroupReq);
          }
          input.ReadMessage(subBuilder);
          CreateUserGroupReq = subBuilder;
          break;
        }
        case 50: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.CreateUserGroupResp) {
            subBuilder.MergeFrom(CreateUserGroupResp);
          }
          input.ReadMessage(subBuilder);
          CreateUserGroupResp = subBuilder;
          break;
        }
        case 58: {
          UsermanagerDeleteUserReq subBuilder = new UsermanagerDeleteUserReq();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteUserReq) {
            subBuilder.MergeFrom(DeleteUserReq);
          }
          input.ReadMessage(subBuilder);
          DeleteUserReq = subBuilder;
          break;
        }
        case 66: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteUserResp) {
            subBuilder.MergeFrom(DeleteUserResp);
          }
          input.ReadMessage(subBuilder);
          DeleteUserResp = subBuilder;
          break;
        }
        case 74: {
          UsermanagerDeleteUserGroupReq subBuilder = new UsermanagerDeleteUserGroupReq();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupReq) {
            subBuilder.MergeFrom(DeleteUserGroupReq);
          }
          input.ReadMessage(subBuilder);
          DeleteUserGroupReq = subBuilder;
          break;
        }
        case 82: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteUserGroupResp) {
            subBuilder.MergeFrom(DeleteUserGroupResp);
          }
          input.ReadMessage(subBuilder);
          DeleteUserGroupResp = subBuilder;
          break;
        }
        case 90: {
          UsermanagerUpdateUserReq subBuilder = new UsermanagerUpdateUserReq();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateUserReq) {
            subBuilder.MergeFrom(UpdateUserReq);
          }
          input.ReadMessage(subBuilder);
          UpdateUserReq = subBuilder;
          break;
        }
        case 98: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateUserResp) {
            subBuilder.MergeFrom(UpdateUserResp);
          }
          input.ReadMessage(subBuilder);
          UpdateUserResp = subBuilder;
          break;
        }
        case 106: {
          UsermanagerUpdateUserGroupReq subBuilder = new UsermanagerUpdateUserGroupReq();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupReq) {
            subBuilder.MergeFrom(UpdateUserGroupReq);
          }
          input.ReadMessage(subBuilder);
          UpdateUserGroupReq = subBuilder;
          break;
        }
        case 114: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateUserGroupResp) {
            subBuilder.MergeFrom(UpdateUserGroupResp);
          }
          input.ReadMessage(subBuilder);
          UpdateUserGroupResp = subBuilder;
          break;
        }
        case 122: {
          UsermanagerRenameUserReq subBuilder = new UsermanagerRenameUserReq();
          if (pduArgsCase_ == PduArgsOneofCase.RenameUserReq) {
            subBuilder.MergeFrom(RenameUserReq);
          }
          input.ReadMessage(subBuilder);
          RenameUserReq = subBuilder;
          break;
        }
        // From here on the tags written as two bytes (130, 1 and so on) appear as single decoded
        // values from 130 to 250.
        case 130: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.RenameUserResp) {
            subBuilder.MergeFrom(RenameUserResp);
          }
          input.ReadMessage(subBuilder);
          RenameUserResp = subBuilder;
          break;
        }
        case 138: {
          UsermanagerRenameUserGroupReq subBuilder = new UsermanagerRenameUserGroupReq();
          if (pduArgsCase_ == PduArgsOneofCase.RenameUserGroupReq) {
            subBuilder.MergeFrom(RenameUserGroupReq);
          }
          input.ReadMessage(subBuilder);
          RenameUserGroupReq = subBuilder;
          break;
        }
        case 146: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.RenameUserGroupResp) {
            subBuilder.MergeFrom(RenameUserGroupResp);
          }
          input.ReadMessage(subBuilder);
          RenameUserGroupResp = subBuilder;
          break;
        }
        case 154: {
          UsermanagerCreateUserProfileReq subBuilder = new UsermanagerCreateUserProfileReq();
          if (pduArgsCase_ == PduArgsOneofCase.CreateUserProfileReq) {
            subBuilder.MergeFrom(CreateUserProfileReq);
          }
          input.ReadMessage(subBuilder);
          CreateUserProfileReq = subBuilder;
          break;
        }
        case 162: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.CreateUserProfileResp) {
            subBuilder.MergeFrom(CreateUserProfileResp);
          }
          input.ReadMessage(subBuilder);
          CreateUserProfileResp = subBuilder;
          break;
        }
        case 170: {
          UsermanagerDeleteUserProfileReq subBuilder = new UsermanagerDeleteUserProfileReq();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileReq) {
            subBuilder.MergeFrom(DeleteUserProfileReq);
          }
          input.ReadMessage(subBuilder);
          DeleteUserProfileReq = subBuilder;
          break;
        }
        case 178: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.DeleteUserProfileResp) {
            subBuilder.MergeFrom(DeleteUserProfileResp);
          }
          input.ReadMessage(subBuilder);
          DeleteUserProfileResp = subBuilder;
          break;
        }
        case 186: {
          UsermanagerUpdateUserProfileReq subBuilder = new UsermanagerUpdateUserProfileReq();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileReq) {
            subBuilder.MergeFrom(UpdateUserProfileReq);
          }
          input.ReadMessage(subBuilder);
          UpdateUserProfileReq = subBuilder;
          break;
        }
        case 194: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.UpdateUserProfileResp) {
            subBuilder.MergeFrom(UpdateUserProfileResp);
          }
          input.ReadMessage(subBuilder);
          UpdateUserProfileResp = subBuilder;
          break;
        }
        case 202: {
          UsermanagerRenameUserProfileReq subBuilder = new UsermanagerRenameUserProfileReq();
          if (pduArgsCase_ == PduArgsOneofCase.RenameUserProfileReq) {
            subBuilder.MergeFrom(RenameUserProfileReq);
          }
          input.ReadMessage(subBuilder);
          RenameUserProfileReq = subBuilder;
          break;
        }
        case 210: {
          GenericResp subBuilder = new GenericResp();
          if (pduArgsCase_ == PduArgsOneofCase.RenameUserProfileResp) {
            subBuilder.MergeFrom(RenameUserProfileResp);
          }
          input.ReadMessage(subBuilder);
          RenameUserProfileResp = subBuilder;
          break;
        }
        // 218 is field 27. It is matched before 226 and 234, following ascending wire order rather
        // than property declaration order; the order of cases does not affect which one matches.
        case 218: {
          UsermanagerUserProfileUpdatedEvt subBuilder = new UsermanagerUserProfileUpdatedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.UserProfileUpdatedEvt) {
            subBuilder.MergeFrom(UserProfileUpdatedEvt);
          }
          input.ReadMessage(subBuilder);
          UserProfileUpdatedEvt = subBuilder;
          break;
        }
        case 226: {
          UsermanagerUserUpdatedEvt subBuilder = new UsermanagerUserUpdatedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.UserUpdatedEvt) {
            subBuilder.MergeFrom(UserUpdatedEvt);
          }
          input.ReadMessage(subBuilder);
          UserUpdatedEvt = subBuilder;
          break;
        }
        case 234: {
          UsermanagerUserGroupUpdatedEvt subBuilder = new UsermanagerUserGroupUpdatedEvt();
          if (pduArgsCase_ == PduArgsOneofCase.UserGroupUpdatedEvt) {
            subBuilder.MergeFrom(UserGroupUpdatedEvt);
          }
          input.ReadMessage(subBuilder);
          UserGroupUpdatedEvt = subBuilder;
          break;
        }
        // 242 is field 30, decoded into a GenericEvt, the only case using that class.
        case 242: {
          GenericEvt subBuilder = new GenericEvt();
          if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            subBuilder.MergeFrom(NoSessionEvt);
          }
          input.ReadMessage(subBuilder);
          NoSessionEvt = subBuilder;
          break;
        }
        // 250 is field 31, the last known tag. The type name and the property name ErrorEvt
        // coincide, and the compiler resolves each use by context.
        case 250: {
          ErrorEvt subBuilder = new ErrorEvt();
          if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
            subBuilder.MergeFrom(ErrorEvt);
          }
          // Repeated ErrorEvt fields on the wire accumulate into one payload through the copy
          // above, just as for every other case.
          input.ReadMessage(subBuilder);
          ErrorEvt = subBuilder;
          break;
        }
      }
    }
  }

}

#endregion
