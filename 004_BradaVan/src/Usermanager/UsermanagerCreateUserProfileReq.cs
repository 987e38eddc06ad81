/*
 * Holds a request with two optional nested messages, a CommonReq in field 1 and a UserProfile in
 * field 2, and converts it to and from the Protocol Buffers wire format. WriteTo and CalculateSize
 * check the same fields in the same order with the same null tests, so the reported size matches
 * the bytes written. MergeFrom(CodedInputStream) reverses WriteTo and is what Parser runs on each
 * new instance. Fields the reader does not recognize are kept in _unknownFields and written out
 * again, so they survive a pass through this type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

  /// <summary>    创建用户接入配置    req    </summary>
       public sealed class UsermanagerCreateUserProfileReq : pb::IMessage<UsermanagerCreateUserProfileReq>
      , pb::IDeepCloneable<UsermanagerCreateUserProfileReq>
      {
            /// <summary>
            /// Stays null until an unrecognized field is read or merged in, so every method that
            /// uses it tests for null first.
            /// </summary>
            private pb::UnknownFieldSet _unknownFields;
            public const int CommonFieldNumber = 1;
            /// <summary>
            /// Null means field 1 is absent, and WriteTo, CalculateSize and GetHashCode then skip
            /// it.
            /// </summary>
            private global::CommonReq common_;

            public const int UserProfileFieldNumber = 2;
            private global::UserProfile userProfile_;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<UsermanagerCreateUserProfileReq> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pbr::MessageDescriptor Descriptor {
        // Picks this message by its position in the reflection descriptor's message list, so the
        // index must stay in step with that list.
        get { return UsermanagerReflection.Descriptor.MessageTypes[14]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerCreateUserProfileReq() {
      }

      /// <summary>
      /// Nested messages and the unknown-field set are copied through their own Clone methods
      /// instead of sharing references with the source.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerCreateUserProfileReq(UsermanagerCreateUserProfileReq other) : this() {
        common_ = other.common_ != null ? other.common_.Clone() : null;
        userProfile_ = other.userProfile_ != null ? other.userProfile_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public UsermanagerCreateUserProfileReq Clone() {
        return new UsermanagerCreateUserProfileReq(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::CommonReq Common {
        get { return common_; }
        set {
          common_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::UserProfile UserProfile {
        get { return userProfile_; }
        set {
          userProfile_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override bool Equals(object other) {
        return Equals(other as UsermanagerCreateUserProfileReq);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Equals(UsermanagerCreateUserProfileReq other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // object.Equals handles a null on either side, so two unset fields compare equal while an
        // unset field never equals one holding an empty message.
        if (!object.Equals(Common, other.Common)) return false;
        if (!object.Equals(UserProfile, other.UserProfile)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int GetHashCode() {
        // Starts at 1 and XORs in each present part's hash, and absent fields add nothing, so an
        // empty message hashes to 1.
        int hash = 1;
        if (common_ != null) hash ^= Common.GetHashCode();
        if (userProfile_ != null) hash ^= UserProfile.GetHashCode();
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
          // 10 is the key for field 1 with wire type 2, length-delimited, computed as (1 << 3) |
          // 2, and WriteMessage follows it with a length prefix and the body. The 18 below is (2
          // << 3) | 2, the same kind of key for field 2.
          output.WriteRawTag(10);
          output.WriteMessage(Common);
        }
        if (userProfile_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(UserProfile);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int totalSize = 0;
        if (common_ != null) {
          // The 1 counts the single-byte key, and ComputeMessageSize adds the length prefix to the
          // body size, so a 5-byte nested body gives 1 + 1 + 5 = 7.
          totalSize += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
        }
        if (userProfile_ != null) {
          totalSize += 1 + pb::CodedOutputStream.ComputeMessageSize(UserProfile);
        }
        if (_unknownFields != null) {
          totalSize += _unknownFields.CalculateSize();
        }
        return totalSize;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(UsermanagerCreateUserProfileReq other) {
        if (other == null) {
          return;
        }
        if (other.common_ != null) {
          if (common_ == null) {
            Common = new global::CommonReq();
          }
          // A present nested message is merged field by field into the existing instance instead
          // of replacing it, and an empty instance is created first when this side has none.
          Common.MergeFrom(other.Common);
        }
        if (other.userProfile_ != null) {
          if (userProfile_ == null) {
            UserProfile = new global::UserProfile();
          }
          UserProfile.MergeFrom(other.UserProfile);
        }
        // The static helper returns the combined set, which is assigned back because this field
        // may be null beforehand.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Reads keys until ReadTag returns 0, which marks the end of the input.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Any key other than the two known ones is stored with its value in _unknownFields
              // so that WriteTo can emit it again.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 10: {
              if (common_ == null) {
                // If field 1 appears more than once in the input, each occurrence is read into the
                // same CommonReq rather than replacing it.
                Common = new global::CommonReq();
              }
              input.ReadMessage(Common);
              break;
            }
            case 18: {
              if (userProfile_ == null) {
                UserProfile = new global::UserProfile();
              }
              input.ReadMessage(UserProfile);
              break;
            }
          }
        }
      }

    private static readonly pb::MessageParser<UsermanagerCreateUserProfileReq> _parser = new pb::MessageParser<UsermanagerCreateUserProfileReq>(() => {
      return new UsermanagerCreateUserProfileReq();
    });
  }

#endregion Designer generated code
