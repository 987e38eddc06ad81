/*
 * Holds an event carrying a nested CommonEvt in field 1 and the changed UserGroup in field 2, and
 * converts it to and from the Protocol Buffers wire format. Both fields are message references in
 * which null means absent, and absent fields are skipped when writing, sizing and hashing. WriteTo
 * and CalculateSize follow the same order and checks, and MergeFrom(CodedInputStream) reads the
 * result back for Parser. Unrecognized fields are carried in _unknownFields, so they are written
 * out again unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

  /// <summary>    修改用户组名称    evt    </summary>
       public sealed class UsermanagerUserGroupUpdatedEvt : pb::IMessage<UsermanagerUserGroupUpdatedEvt>, pb::IDeepCloneable<UsermanagerUserGroupUpdatedEvt> {
            private pb::UnknownFieldSet _unknownFields;
            public const int CommonFieldNumber = 1;
            private global::CommonEvt common_;

            public const int UpdatedUserGroupFieldNumber = 2;
            private global::UserGroup updatedUserGroup_;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<UsermanagerUserGroupUpdatedEvt> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Index 13 picks this type from the reflection descriptor's message list and must match
        // the message's position there.
        get { return global::UsermanagerReflection.Descriptor.MessageTypes[13]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerUserGroupUpdatedEvt() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerUserGroupUpdatedEvt(UsermanagerUserGroupUpdatedEvt other) : this() {
        // Both nested messages are copied through their own Clone methods and the unknown-field
        // set through UnknownFieldSet.Clone, rather than sharing references with the source.
        common_ = other.common_ != null ? other.common_.Clone() : null;
        updatedUserGroup_ = other.updatedUserGroup_ != null ? other.updatedUserGroup_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerUserGroupUpdatedEvt Clone() {
        return new UsermanagerUserGroupUpdatedEvt(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::CommonEvt Common {
        get { return common_; }
        set {
          common_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::UserGroup UpdatedUserGroup {
        get { return updatedUserGroup_; }
        set {
          updatedUserGroup_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as UsermanagerUserGroupUpdatedEvt);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(UsermanagerUserGroupUpdatedEvt other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // object.Equals treats two nulls as equal, so an event with no UpdatedUserGroup equals
        // another without one but not one holding an empty UserGroup.
        if (!object.Equals(Common, other.Common)) return false;
        if (!object.Equals(UpdatedUserGroup, other.UpdatedUserGroup)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        // XORs the present parts into a start value of 1, so with neither field nor any unknown
        // fields set the hash is just 1.
        int hash = 1;
        if (common_ != null) hash ^= Common.GetHashCode();
        if (updatedUserGroup_ != null) hash ^= UpdatedUserGroup.GetHashCode();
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
          // Key 10 is field 1 with wire type 2, and the 18 below is field 2 with the same wire
          // type. Each key is followed by a length prefix and the nested bytes.
          output.WriteRawTag(10);
          output.WriteMessage(Common);
        }
        if (updatedUserGroup_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(UpdatedUserGroup);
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
        if (updatedUserGroup_ != null) {
          // One byte for the key plus ComputeMessageSize, which includes the length prefix, so a
          // 20-byte UserGroup body adds 1 + 1 + 20 = 22.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdatedUserGroup);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(UsermanagerUserGroupUpdatedEvt other) {
        if (other == null) {
          return;
        }
        // An existing nested instance is kept and passed to its own MergeFrom instead of being
        // replaced by the other's reference, and an empty one is created first when this side has
        // none.
        if (other.common_ != null) {
          if (common_ == null) {
            Common = new global::CommonEvt();
          }
          Common.MergeFrom(other.Common);
        }
        if (other.updatedUserGroup_ != null) {
          if (updatedUserGroup_ == null) {
            UpdatedUserGroup = new global::UserGroup();
          }
          UpdatedUserGroup.MergeFrom(other.UpdatedUserGroup);
        }
        // The helper returns the merged set, which is stored back because _unknownFields may start
        // as null.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Loops until ReadTag returns 0 at the end of the input.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Keys other than 10 and 18 are kept with their values in _unknownFields.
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
              if (updatedUserGroup_ == null) {
                // If field 2 appears more than once in the input, each occurrence is read into the
                // same UserGroup instance.
                UpdatedUserGroup = new global::UserGroup();
              }
              input.ReadMessage(UpdatedUserGroup);
              break;
            }
          }
        }
      }

    /// <summary>
    /// Parser uses this factory for the empty instance it fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<UsermanagerUserGroupUpdatedEvt> _parser = new pb::MessageParser<UsermanagerUserGroupUpdatedEvt>(() => {
      return new UsermanagerUserGroupUpdatedEvt();
    });
  }

#endregion Designer generated code
