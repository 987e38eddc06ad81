#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Response holding two optional submessages. A null field means the field is absent on the wire,
/// and each present field is written as a length-delimited record.
/// </summary>
public sealed class AuthLogonResp : pb::IMessage<AuthLogonResp> {
  /// <summary>
  /// The factory lambda gives every parse a fresh, empty instance, so no state carries over from
  /// one parse to the next.
  /// </summary>
  private static readonly pb::MessageParser<AuthLogonResp> _parser = new pb::MessageParser<AuthLogonResp>(() => new AuthLogonResp());
  /// <summary>
  /// Stays null until a tag with no matching case is read. It is written after the known fields, so
  /// unrecognised data survives a read-then-write cycle.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AuthLogonResp> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 ties this class to the fourth entry in AuthReflection's message list. If that list
    // is reordered and the index is not updated, reflection and the JSON formatter would describe
    // the wrong message.
    get { return global::AuthReflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AuthLogonResp() {
  }

  /// <summary>
  /// Deep copy: each submessage is cloned, so edits to the copy never reach the original. A null
  /// submessage stays null.
  /// </summary>
  public AuthLogonResp(AuthLogonResp other) : this() {
    Common = other.common_ != null ? other.Common.Clone() : null;
    SessionInfo = other.sessionInfo_ != null ? other.SessionInfo.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AuthLogonResp Clone() {
    return new AuthLogonResp(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private CommonResp common_;
  public CommonResp Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "sessionInfo" field.</summary>
  public const int SessionInfoFieldNumber = 2;
  private AuthSessionInfo sessionInfo_;
  public AuthSessionInfo SessionInfo {
    get { return sessionInfo_; }
    set {
      sessionInfo_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as AuthLogonResp);
  }

  /// <summary>
  /// Compares contents, not references. Submessages use their own Equals, and unknown fields are
  /// compared too, so two messages that differ only in unrecognised data are unequal.
  /// </summary>
  public bool Equals(AuthLogonResp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    if (!object.Equals(SessionInfo, other.SessionInfo)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in each present field. Absent fields add nothing, so messages that are
    // equal under Equals also hash alike.
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (sessionInfo_ != null) hash ^= SessionInfo.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Each tag byte is (field number &lt;&lt; 3) | wire type. So 10 is field 1 as length-delimited
  /// and 18 is field 2 as length-delimited. Fields are written in field-number order, and an absent
  /// submessage writes nothing at all.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    if (sessionInfo_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(SessionInfo);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Must mirror WriteTo, so change both together. Each present submessage costs one tag byte plus
  /// ComputeMessageSize, which includes the length prefix. For example, a Common with a 5-byte body
  /// adds 1 + 1 + 5 = 7.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (sessionInfo_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SessionInfo);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A present submessage in other is merged into the existing one rather than replacing it. An
  /// absent one leaves this field untouched, and a null other is a no-op.
  /// </summary>
  public void MergeFrom(AuthLogonResp other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      // An empty target is created first so that Common.MergeFrom has an object to merge into.
      // Without it, a null Common would throw here.
      if (common_ == null) {
        Common = new CommonResp();
      }
      Common.MergeFrom(other.Common);
    }
    if (other.sessionInfo_ != null) {
      if (sessionInfo_ == null) {
        SessionInfo = new AuthSessionInfo();
      }
      SessionInfo.MergeFrom(other.SessionInfo);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current length limit, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below, including a known field number sent with an unexpected wire
          // type, is stored here instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If field 1 occurs twice, the second occurrence merges into the Common built from the
          // first, following the protobuf rule for repeated embedded messages.
          if (common_ == null) {
            Common = new CommonResp();
          }
          input.ReadMessage(Common);
          break;
        }
        case 18: {
          if (sessionInfo_ == null) {
            SessionInfo = new AuthSessionInfo();
          }
          input.ReadMessage(SessionInfo);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request holding a CommonReq at field 1 and a string Reason at field 2.
/// </summary>
public sealed class AuthLogoffReq : pb::IMessage<AuthLogoffReq> {
  private static readonly pb::MessageParser<AuthLogoffReq> _parser = new pb::MessageParser<AuthLogoffReq>(() => new AuthLogoffReq());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AuthLogoffReq> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    get { return global::AuthReflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AuthLogoffReq() {
  }

  public AuthLogoffReq(AuthLogoffReq other) : this() {
    Common = other.common_ != null ? other.Common.Clone() : null;
    // Strings are immutable, so copying the reference is enough for an independent copy.
    reason_ = other.reason_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AuthLogoffReq Clone() {
    return new AuthLogoffReq(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private CommonReq common_;
  public CommonReq Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "reason" field.</summary>
  public const int ReasonFieldNumber = 2;
  /// <summary>
  /// Starts as "" rather than null, so the Length checks in hashing, writing, sizing and merging
  /// never meet a null.
  /// </summary>
  private string reason_ = "";
  public string Reason {
    get { return reason_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule. To clear
      // the field, assign "".
      reason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public override bool Equals(object other) {
    return Equals(other as AuthLogoffReq);
  }

  public bool Equals(AuthLogoffReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    if (Reason != other.Reason) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    // An empty Reason counts as unset and is left out of the hash, matching its omission on the
    // wire.
    if (Reason.Length != 0) hash ^= Reason.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    // An empty string is not written, and a reader that sees no field 2 gets "" back. For example,
    // "ab" is written as tag 18, length 2, then the two UTF-8 bytes.
    if (Reason.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Reason);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (Reason.Length != 0) {
      // ComputeStringSize counts the UTF-8 byte length plus its length prefix. So "ab" adds 1 + 1
      // + 2 = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Reason);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AuthLogoffReq other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new CommonReq();
      }
      Common.MergeFrom(other.Common);
    }
    // Only a non-empty Reason overwrites, so merging can never clear a Reason that is already set.
    if (other.Reason.Length != 0) {
      Reason = other.Reason;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          if (common_ == null) {
            Common = new CommonReq();
          }
          input.ReadMessage(Common);
          break;
        }
        case 18: {
          // Each occurrence replaces the previous one, so the last field 2 in the input wins.
          Reason = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Request holding a CommonReq at field 1 and a 64-bit UserProfileId at field 2.
/// </summary>
public sealed class SwitchUserProfileReq : pb::IMessage<SwitchUserProfileReq> {
  private static readonly pb::MessageParser<SwitchUserProfileReq> _parser = new pb::MessageParser<SwitchUserProfileReq>(() => new SwitchUserProfileReq());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<SwitchUserProfileReq> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    get { return global::AuthReflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SwitchUserProfileReq() {
  }

  public SwitchUserProfileReq(SwitchUserProfileReq other) : this() {
    Common = other.common_ != null ? other.Common.Clone() : null;
    userProfileId_ = other.userProfileId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SwitchUserProfileReq Clone() {
    return new SwitchUserProfileReq(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private CommonReq common_;
  public CommonReq Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "userProfileId" field.</summary>
  public const int UserProfileIdFieldNumber = 2;
  /// <summary>
  /// Zero is the default and is treated as unset everywhere below: it is not hashed, written or
  /// merged.
  /// </summary>
  private long userProfileId_;
  public long UserProfileId {
    get { return userProfileId_; }
    set {
      userProfileId_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SwitchUserProfileReq);
  }

  public bool Equals(SwitchUserProfileReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    if (UserProfileId != other.UserProfileId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (UserProfileId != 0L) hash ^= UserProfileId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    if (UserProfileId != 0L) {
      // Tag 16 is (2 << 3) | 0, meaning field 2 encoded as a varint. A zero id is not written and
      // reads back as 0.
      output.WriteRawTag(16);
      output.WriteInt64(UserProfileId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (UserProfileId != 0L) {
      // ComputeInt64Size returns the varint length. The value 300 takes 2 bytes, so the field
      // costs 3. A negative value is sign-extended to 64 bits and takes 10 bytes, so the field
      // costs 11.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserProfileId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SwitchUserProfileReq other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new CommonReq();
      }
      Common.MergeFrom(other.Common);
    }
    // A zero in other is indistinguishable from unset, so merging cannot reset a nonzero id back
    // to 0.
    if (other.UserProfileId != 0L) {
      UserProfileId = other.UserProfileId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          if (common_ == null) {
            Common = new CommonReq();
          }
          input.ReadMessage(Common);
          break;
        }
        case 16: {
          // A later field 2 in the input overwrites an earlier one.
          UserProfileId = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response holding a CommonResp at field 1 and a UserProfile submessage at field 2.
/// </summary>
public sealed class SwitchUserProfileResp : pb::IMessage<SwitchUserProfileResp> {
  private static readonly pb::MessageParser<SwitchUserProfileResp> _parser = new pb::MessageParser<SwitchUserProfileResp>(() => new SwitchUserProfileResp());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<SwitchUserProfileResp> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    get { return global::AuthReflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SwitchUserProfileResp() {
  }

  public SwitchUserProfileResp(SwitchUserProfileResp other) : this() {
    Common = other.common_ != null ? other.Common.Clone() : null;
    // The UserProfile is cloned, not shared, so changing the copy's profile leaves the original's
    // intact.
    ActiveUserProfile = other.activeUserProfile_ != null ? other.ActiveUserProfile.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SwitchUserProfileResp Clone() {
    return new SwitchUserProfileResp(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  private CommonResp common_;
  public CommonResp Common {
    get { return common_; }
    set {
      common_ = value;
    }
  }

  /// <summary>Field number for the "activeUserProfile" field.</summary>
  public const int ActiveUserProfileFieldNumber = 2;
  private UserProfile activeUserProfile_;
  public UserProfile ActiveUserProfile {
    get { return activeUserProfile_; }
    set {
      activeUserProfile_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SwitchUserProfileResp);
  }

  public bool Equals(SwitchUserProfileResp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Common, other.Common)) return false;
    // UserProfile's own Equals decides whether the profiles match. Two null profiles count as
    // equal.
    if (!object.Equals(ActiveUserProfile, other.ActiveUserProfile)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (activeUserProfile_ != null) hash ^= ActiveUserProfile.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    // An absent profile writes nothing, so a reader cannot tell an unset profile from a null one.
    if (activeUserProfile_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(ActiveUserProfile);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (activeUserProfile_ != null) {
      // Same sizing as Common: one tag byte plus the prefixed length of the encoded UserProfile.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActiveUserProfile);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SwitchUserProfileResp other) {
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      if (common_ == null) {
        Common = new CommonResp();
      }
      Common.MergeFrom(other.Common);
    }
    if (other.activeUserProfile_ != null) {
      // A missing profile is created empty first so that the incoming fields can be merged into
      // it.
      if (activeUserProfile_ == null) {
        ActiveUserProfile = new UserProfile();
      }
      ActiveUserProfile.MergeFrom(other.ActiveUserProfile);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          if (common_ == null) {
            Common = new CommonResp();
          }
          input.ReadMessage(Common);
          break;
        }
        case 18: {
          // Repeated field 2 data accumulates into one UserProfile, because each ReadMessage
          // merges into the existing instance.
          if (activeUserProfile_ == null) {
            ActiveUserProfile = new UserProfile();
          }
          input.ReadMessage(ActiveUserProfile);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
