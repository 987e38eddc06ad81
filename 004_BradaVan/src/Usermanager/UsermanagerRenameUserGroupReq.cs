/*
 * Holds a request with a nested CommonReq in field 1, a 64-bit group id in field 2 and a new name
 * string in field 3, and converts it to and from the Protocol Buffers wire format. The scalar
 * fields treat 0 and the empty string as unset, so those values are never written, hashed or
 * merged over existing values. WriteTo and CalculateSize share the same checks, so the reported
 * size matches the bytes written. MergeFrom(CodedInputStream) is called through Parser, reads the
 * fields back and keeps unrecognized ones in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

  /// <summary>    修改用户组名称    req    </summary>
       public sealed class UsermanagerRenameUserGroupReq : pb::IMessage<UsermanagerRenameUserGroupReq>, pb::IDeepCloneable<UsermanagerRenameUserGroupReq> {
            private pb::UnknownFieldSet _unknownFields;
            public const int CommonFieldNumber = 1;
            private global::CommonReq common_;

            public const int UserGroupIdFieldNumber = 2;
            private long userGroupId_;

            /// <summary>
            /// The backing field newName_ for this number is declared next to the NewName property
            /// and starts as the empty string.
            /// </summary>
            public const int NewNameFieldNumber = 3;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<UsermanagerRenameUserGroupReq> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Index 12 selects this type in the reflection descriptor's message list and must match
        // its position there.
        get { return global::UsermanagerReflection.Descriptor.MessageTypes[12]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerRenameUserGroupReq() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerRenameUserGroupReq(UsermanagerRenameUserGroupReq other) : this() {
        common_ = other.common_ != null ? other.common_.Clone() : null;
        userGroupId_ = other.userGroupId_;
        // Strings are immutable, so copying the reference is enough here, while the nested
        // CommonReq needs its own Clone.
        newName_ = other.newName_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerRenameUserGroupReq Clone() {
        return new UsermanagerRenameUserGroupReq(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::CommonReq Common {
        get { return common_; }
        set {
          common_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long UserGroupId {
        get { return userGroupId_; }
        set {
          userGroupId_ = value;
        }
      }

      /// <summary>
      /// Starts as the empty string and is otherwise set only from another instance or through the
      /// null-checking setter, so the Length tests elsewhere need no null check.
      /// </summary>
      private string newName_ = "";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string NewName {
        get { return newName_; }
        set {
          // CheckNotNull throws ArgumentNullException for null, so callers clear the name by
          // assigning an empty string.
          newName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as UsermanagerRenameUserGroupReq);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(UsermanagerRenameUserGroupReq other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (!object.Equals(Common, other.Common)) return false;
        if (UserGroupId != other.UserGroupId) return false;
        // String != compares content, not references.
        if (NewName != other.NewName) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        int hash = 1;
        if (common_ != null) hash ^= Common.GetHashCode();
        // Only a nonzero id contributes to the hash, which matches WriteTo, where an id of 0 is
        // not sent at all.
        if (UserGroupId != 0L) hash ^= UserGroupId.GetHashCode();
        if (NewName.Length != 0) hash ^= NewName.GetHashCode();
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
        if (UserGroupId != 0L) {
          // 16 is (2 << 3) | 0, field 2 as a varint. The 26 below is (3 << 3) | 2, field 3 as a
          // length-delimited string.
          output.WriteRawTag(16);
          output.WriteInt64(UserGroupId);
        }
        if (NewName.Length != 0) {
          output.WriteRawTag(26);
          output.WriteString(NewName);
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
        if (UserGroupId != 0L) {
          // A varint takes 1 byte for values 0 to 127 and more for larger ones, and a negative
          // int64 takes 10. An id of 5 therefore costs 1 + 1 = 2 bytes, and an id of -1 costs 11.
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserGroupId);
        }
        if (NewName.Length != 0) {
          // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so NewName "ab"
          // costs 1 + (1 + 2) = 4.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(NewName);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(UsermanagerRenameUserGroupReq other) {
        if (other == null) {
          return;
        }
        if (other.common_ != null) {
          if (common_ == null) {
            Common = new global::CommonReq();
          }
          Common.MergeFrom(other.Common);
        }
        // Only nonzero or nonempty values are copied, so merging can overwrite UserGroupId and
        // NewName but cannot reset them to 0 or the empty string.
        if (other.UserGroupId != 0L) {
          UserGroupId = other.UserGroupId;
        }
        if (other.NewName.Length != 0) {
          NewName = other.NewName;
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Unrecognized keys are saved with their values so that WriteTo emits them again.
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
              // A scalar is overwritten each time its key appears, so the last value read wins,
              // while a repeated field 1 merges into the same CommonReq.
              UserGroupId = input.ReadInt64();
              break;
            }
            case 26: {
              NewName = input.ReadString();
              break;
            }
          }
        }
      }

    /// <summary>
    /// Supplies the empty instance that Parser fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<UsermanagerRenameUserGroupReq> _parser = new pb::MessageParser<UsermanagerRenameUserGroupReq>(() => {
      return new UsermanagerRenameUserGroupReq();
    });
  }

#endregion Designer generated code
