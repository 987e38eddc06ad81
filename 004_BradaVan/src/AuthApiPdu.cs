/*
 * Holds one authentication API message that carries at most one payload, such as a logon, logoff,
 * keep-alive, upload or profile-switch request or response, or a session, error or logoff event,
 * and converts it to and from the Protocol Buffers wire format. Every payload shares the single
 * slot pduArgs_, and pduArgsCase_ records which payload is in it. Each typed property reads and
 * writes that slot through the case. Copying, merging, equality, hashing, sizing and writing all
 * branch on the case, so only the active payload takes part. Fields with tags the reader does not
 * recognise are kept in _unknownFields and written back out, so they survive a read-then-write
 * round trip.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

    /// <summary>
    ///  Holder for all API PDUs
    /// </summary>
    public sealed class AuthApiPdu : pb::IMessage<AuthApiPdu>
    {
        /// <summary>
        /// Shared parser whose factory builds an empty AuthApiPdu, with case None and no unknown
        /// fields, for the library to fill when parsing.
        /// </summary>
        private static readonly pb::MessageParser<AuthApiPdu> _parser = new pb::MessageParser<AuthApiPdu>(() => new AuthApiPdu());
        /// <summary>
        /// Stays null until MergeFrom(CodedInputStream) meets a tag it has no case for. It is then
        /// cloned, merged, compared, hashed, sized and written with the rest of the message, so
        /// unrecognised data is not lost.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// DebuggerNonUserCode makes the debugger treat this member as non-user code, so stepping
        /// skips it. The same attribute is on every member below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<AuthApiPdu> Parser { get { return _parser; } }

        /// <summary>Gets the descriptor for this message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          // Uses the descriptor at position 10 of the AuthReflection message types. The index has
          // to match where this message sits in that descriptor, or reflection-based code such as
          // the JSON formatter in ToString would describe the wrong type.
          get { return global::AuthReflection.Descriptor.MessageTypes[10]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          // The explicit IMessage implementation returns the same static descriptor, so reflection
          // gets identical metadata through an instance or through the type.
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AuthApiPdu() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AuthApiPdu(AuthApiPdu other) : this() {
          // Copies only the active payload, using its Clone. Assigning through the typed property
          // also sets pduArgsCase_ to match. If other has case None, no branch runs and the copy
          // keeps its empty slot.
          switch (other.PduArgsCase) {
            case PduArgsOneofCase.LogonReq:
              LogonReq = other.LogonReq.Clone();
              break;
            case PduArgsOneofCase.LogonResp:
              LogonResp = other.LogonResp.Clone();
              break;
            case PduArgsOneofCase.LogoffReq:
              LogoffReq = other.LogoffReq.Clone();
              break;
            case PduArgsOneofCase.LogoffResp:
              LogoffResp = other.LogoffResp.Clone();
              break;
            case PduArgsOneofCase.KeepAliveReq:
              KeepAliveReq = other.KeepAliveReq.Clone();
              break;
            case PduArgsOneofCase.KeepAliveResp:
              KeepAliveResp = other.KeepAliveResp.Clone();
              break;
            case PduArgsOneofCase.UploadReq:
              UploadReq = other.UploadReq.Clone();
              break;
            case PduArgsOneofCase.UploadResp:
              UploadResp = other.UploadResp.Clone();
              break;
            case PduArgsOneofCase.SwitchUserProfileReq:
              SwitchUserProfileReq = other.SwitchUserProfileReq.Clone();
              break;
            case PduArgsOneofCase.SwitchUserProfileResp:
              SwitchUserProfileResp = other.SwitchUserProfileResp.Clone();
              break;
            case PduArgsOneofCase.NoSessionEvt:
              NoSessionEvt = other.NoSessionEvt.Clone();
              break;
            case PduArgsOneofCase.ErrorEvt:
              ErrorEvt = other.ErrorEvt.Clone();
              break;
            case PduArgsOneofCase.LogoffEvt:
              LogoffEvt = other.LogoffEvt.Clone();
              break;
          }

          // Copies the unknown fields separately, because they are not part of the oneof. Without
          // this line, a cloned message would lose unrecognised data when written.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AuthApiPdu Clone() {
          // Goes through the copy constructor, so the clone has the same case, a Clone of the
          // active payload and its own copy of the unknown fields.
          return new AuthApiPdu(this);
        }

        /// <summary>Field number for the "logonReq" field.</summary>
        public const int LogonReqFieldNumber = 2;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AuthLogonReq LogonReq {
          // Returns the slot only when the case is LogonReq, and null otherwise. For example,
          // after LogonResp is set, LogonReq reads null even though pduArgs_ holds an object. The
          // case check also guarantees the cast always succeeds.
          get { return pduArgsCase_ == PduArgsOneofCase.LogonReq ? (AuthLogonReq) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            // Any non-null value replaces whatever payload was stored before and makes LogonReq
            // the active case. Assigning null clears the slot and sets the case to None, even if
            // another payload was active. Every other payload property follows this same rule.
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.LogonReq;
          }
        }

        /// <summary>Field number for the "logonResp" field.</summary>
        public const int LogonRespFieldNumber = 3;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AuthLogonResp LogonResp {
          get { return pduArgsCase_ == PduArgsOneofCase.LogonResp ? (AuthLogonResp) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.LogonResp;
          }
        }

        /// <summary>Field number for the "logoffReq" field.</summary>
        public const int LogoffReqFieldNumber = 4;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AuthLogoffReq LogoffReq {
          get { return pduArgsCase_ == PduArgsOneofCase.LogoffReq ? (AuthLogoffReq) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.LogoffReq;
          }
        }

        /// <summary>Field number for the "logoffResp" field.</summary>
        public const int LogoffRespFieldNumber = 5;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GenericResp LogoffResp {
          // LogoffResp, KeepAliveResp and UploadResp all hold GenericResp, so the payload type
          // alone cannot tell them apart. Only pduArgsCase_ records which one the object was
          // stored as.
          get { return pduArgsCase_ == PduArgsOneofCase.LogoffResp ? (GenericResp) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.LogoffResp;
          }
        }

        /// <summary>Field number for the "keepAliveReq" field.</summary>
        public const int KeepAliveReqFieldNumber = 6;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GenericReq KeepAliveReq {
          // KeepAliveReq uses GenericReq and is the only payload of that type here, so its case is
          // the only thing the setter has to record.
          get { return pduArgsCase_ == PduArgsOneofCase.KeepAliveReq ? (GenericReq) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.KeepAliveReq;
          }
        }

        /// <summary>Field number for the "keepAliveResp" field.</summary>
        public const int KeepAliveRespFieldNumber = 7;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GenericResp KeepAliveResp {
          get { return pduArgsCase_ == PduArgsOneofCase.KeepAliveResp ? (GenericResp) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.KeepAliveResp;
          }
        }

        /// <summary>Field number for the "uploadReq" field.</summary>
        public const int UploadReqFieldNumber = 8;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AuthUploadReq UploadReq {
          get { return pduArgsCase_ == PduArgsOneofCase.UploadReq ? (AuthUploadReq) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UploadReq;
          }
        }

        /// <summary>Field number for the "uploadResp" field.</summary>
        public const int UploadRespFieldNumber = 9;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GenericResp UploadResp {
          get { return pduArgsCase_ == PduArgsOneofCase.UploadResp ? (GenericResp) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UploadResp;
          }
        }

        /// <summary>Field number for the "switchUserProfileReq" field.</summary>
        public const int SwitchUserProfileReqFieldNumber = 12;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SwitchUserProfileReq SwitchUserProfileReq {
          // The property has the same name as its type, SwitchUserProfileReq. Inside this class,
          // that name can mean either one, and C# decides from context, for example in the cast
          // here and the constructor call in MergeFrom.
          get { return pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileReq ? (SwitchUserProfileReq) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.SwitchUserProfileReq;
          }
        }

        /// <summary>Field number for the "switchUserProfileResp" field.</summary>
        public const int SwitchUserProfileRespFieldNumber = 13;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SwitchUserProfileResp SwitchUserProfileResp {
          get { return pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileResp ? (SwitchUserProfileResp) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.SwitchUserProfileResp;
          }
        }

        /// <summary>Field number for the "noSessionEvt" field.</summary>
        public const int NoSessionEvtFieldNumber = 20;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GenericEvt NoSessionEvt {
          // NoSessionEvt is the first of three event payloads with field numbers 20 to 22. Those
          // numbers need a two-byte tag on the wire, which WriteTo and CalculateSize take into
          // account.
          get { return pduArgsCase_ == PduArgsOneofCase.NoSessionEvt ? (GenericEvt) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.NoSessionEvt;
          }
        }

        /// <summary>Field number for the "errorEvt" field.</summary>
        public const int ErrorEvtFieldNumber = 21;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ErrorEvt ErrorEvt {
          // ErrorEvt has the same name as its property too. The getter returns null unless the
          // case is ErrorEvt.
          get { return pduArgsCase_ == PduArgsOneofCase.ErrorEvt ? (ErrorEvt) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ErrorEvt;
          }
        }

        /// <summary>Field number for the "logoffEvt" field.</summary>
        public const int LogoffEvtFieldNumber = 22;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AuthLogoffEvt LogoffEvt {
          get { return pduArgsCase_ == PduArgsOneofCase.LogoffEvt ? (AuthLogoffEvt) pduArgs_ : null; }
          set {
            pduArgs_ = value;
            pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.LogoffEvt;
          }
        }

        /// <summary>
        /// One object field stores whichever payload is active, so setting any payload property
        /// replaces the previous one. The stored type is only known through pduArgsCase_.
        /// </summary>
        private object pduArgs_;
        /// <summary>Enum of possible cases for the "pduArgs" oneof.</summary>
        public enum PduArgsOneofCase {
          /// <summary>
          /// Every value other than None equals the field number of its property, as the
          /// FieldNumber constants show. A cast such as (int) pduArgsCase_ therefore gives the
          /// field number, and GetHashCode relies on this.
          /// </summary>
          None = 0,
          LogonReq = 2,
          LogonResp = 3,
          LogoffReq = 4,
          LogoffResp = 5,
          KeepAliveReq = 6,
          KeepAliveResp = 7,
          UploadReq = 8,
          UploadResp = 9,
          SwitchUserProfileReq = 12,
          SwitchUserProfileResp = 13,
          NoSessionEvt = 20,
          ErrorEvt = 21,
          LogoffEvt = 22,
        }
        /// <summary>
        /// Starts at None, so a new or cleared message has no payload and every payload getter
        /// returns null.
        /// </summary>
        private PduArgsOneofCase pduArgsCase_ = PduArgsOneofCase.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public PduArgsOneofCase PduArgsCase {
          // This is read-only. The case changes only through a payload setter, ClearPduArgs or
          // merging, which keeps it consistent with pduArgs_.
          get { return pduArgsCase_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void ClearPduArgs() {
          // Resets both the case and the slot. Afterward every payload getter returns null, and
          // WriteTo and CalculateSize skip the oneof. Unknown fields are left as they are.
          pduArgsCase_ = PduArgsOneofCase.None;
          pduArgs_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          // The as-cast gives null for any other type, so the typed Equals returns false for it.
          return Equals(other as AuthApiPdu);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(AuthApiPdu other) {
          // A null argument is never equal. The same-reference check skips the field comparison.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compares through the getters, so every inactive property reads null on both sides and
          // matches. Only the active payload is compared with object.Equals, which uses the
          // payload type's own equality.
          if (!object.Equals(LogonReq, other.LogonReq)) return false;
          if (!object.Equals(LogonResp, other.LogonResp)) return false;
          if (!object.Equals(LogoffReq, other.LogoffReq)) return false;
          if (!object.Equals(LogoffResp, other.LogoffResp)) return false;
          if (!object.Equals(KeepAliveReq, other.KeepAliveReq)) return false;
          if (!object.Equals(KeepAliveResp, other.KeepAliveResp)) return false;
          if (!object.Equals(UploadReq, other.UploadReq)) return false;
          if (!object.Equals(UploadResp, other.UploadResp)) return false;
          if (!object.Equals(SwitchUserProfileReq, other.SwitchUserProfileReq)) return false;
          if (!object.Equals(SwitchUserProfileResp, other.SwitchUserProfileResp)) return false;
          if (!object.Equals(NoSessionEvt, other.NoSessionEvt)) return false;
          if (!object.Equals(ErrorEvt, other.ErrorEvt)) return false;
          if (!object.Equals(LogoffEvt, other.LogoffEvt)) return false;
          // Two messages whose payloads matched must also agree on which case is active.
          if (PduArgsCase != other.PduArgsCase) return false;
          // Unknown fields count toward equality too, so two messages that differ only in
          // unrecognised data are not equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starts at 1 and XORs in the active payload's hash, then the case number. Example: with
          // LogonReq active, the result is 1 ^ LogonReq.GetHashCode() ^ 2. The guards make sure
          // GetHashCode is never called on a null inactive payload.
          int hash = 1;
          if (pduArgsCase_ == PduArgsOneofCase.LogonReq) hash ^= LogonReq.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.LogonResp) hash ^= LogonResp.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.LogoffReq) hash ^= LogoffReq.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.LogoffResp) hash ^= LogoffResp.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.KeepAliveReq) hash ^= KeepAliveReq.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.KeepAliveResp) hash ^= KeepAliveResp.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.UploadReq) hash ^= UploadReq.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.UploadResp) hash ^= UploadResp.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileReq) hash ^= SwitchUserProfileReq.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileResp) hash ^= SwitchUserProfileResp.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) hash ^= NoSessionEvt.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) hash ^= ErrorEvt.GetHashCode();
          if (pduArgsCase_ == PduArgsOneofCase.LogoffEvt) hash ^= LogoffEvt.GetHashCode();
          // The case number is mixed in so that payloads that hash alike under different cases,
          // for example the same GenericResp as LogoffResp or as UploadResp, usually give
          // different hashes.
          hash ^= (int) pduArgsCase_;
          if (_unknownFields != null) {
            // Unknown fields are hashed only when present, which matches Equals treating them as
            // part of the value.
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Produces the library's diagnostic JSON text for the message, for logging and
          // debugging.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Writes at most one payload, because only one case can match. Tag 18 is field 2 with
          // wire type 2 (length-delimited): 2 << 3 | 2 = 18. WriteMessage then writes the length
          // followed by the payload's bytes.
          if (pduArgsCase_ == PduArgsOneofCase.LogonReq) {
            output.WriteRawTag(18);
            output.WriteMessage(LogonReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.LogonResp) {
            output.WriteRawTag(26);
            output.WriteMessage(LogonResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.LogoffReq) {
            output.WriteRawTag(34);
            output.WriteMessage(LogoffReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.LogoffResp) {
            output.WriteRawTag(42);
            output.WriteMessage(LogoffResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.KeepAliveReq) {
            output.WriteRawTag(50);
            output.WriteMessage(KeepAliveReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.KeepAliveResp) {
            output.WriteRawTag(58);
            output.WriteMessage(KeepAliveResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.UploadReq) {
            output.WriteRawTag(66);
            output.WriteMessage(UploadReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.UploadResp) {
            output.WriteRawTag(74);
            output.WriteMessage(UploadResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileReq) {
            // Field 12 gives 12 << 3 | 2 = 98, and field 13 gives 106. Both still fit in one tag
            // byte.
            output.WriteRawTag(98);
            output.WriteMessage(SwitchUserProfileReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileResp) {
            output.WriteRawTag(106);
            output.WriteMessage(SwitchUserProfileResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            // Field 20 gives 20 << 3 | 2 = 162, which is above 127, so as a varint it takes two
            // bytes: 162 and 1. Fields 21 and 22 are encoded the same way, as 170, 1 and 178, 1.
            output.WriteRawTag(162, 1);
            output.WriteMessage(NoSessionEvt);
          }
          if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
            output.WriteRawTag(170, 1);
            output.WriteMessage(ErrorEvt);
          }
          if (pduArgsCase_ == PduArgsOneofCase.LogoffEvt) {
            output.WriteRawTag(178, 1);
            output.WriteMessage(LogoffEvt);
          }
          // Unknown fields are written after the known payload, which gives them back in the
          // output.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          // Has to add up exactly the bytes WriteTo produces. It counts 1 tag byte for fields 2 to
          // 13, 2 tag bytes for fields 20 to 22, and ComputeMessageSize, which includes the
          // payload's length prefix.
          int size = 0;
          if (pduArgsCase_ == PduArgsOneofCase.LogonReq) {
            // Example: with an empty LogonReq, ComputeMessageSize gives 1 for the zero-length
            // prefix, so the size is 1 + 1 = 2.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(LogonReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.LogonResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(LogonResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.LogoffReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(LogoffReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.LogoffResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(LogoffResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.KeepAliveReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(KeepAliveReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.KeepAliveResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(KeepAliveResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.UploadReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(UploadReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.UploadResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(UploadResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileReq) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(SwitchUserProfileReq);
          }
          if (pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileResp) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(SwitchUserProfileResp);
          }
          if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
            // This is 2 rather than 1 because the tag for field 20 is the two-byte varint 162, 1
            // that WriteTo emits.
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(NoSessionEvt);
          }
          if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ErrorEvt);
          }
          if (pduArgsCase_ == PduArgsOneofCase.LogoffEvt) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(LogoffEvt);
          }
          if (_unknownFields != null) {
            // Unknown fields report their own encoded size, which matches what
            // _unknownFields.WriteTo adds.
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(AuthApiPdu other) {
          // Merging a null message changes nothing, not even the unknown fields.
          if (other == null) {
            return;
          }
          // Only the other message's active payload is merged. If other has case None, the oneof
          // stays as it is and only unknown fields are merged.
          switch (other.PduArgsCase) {
            case PduArgsOneofCase.LogonReq:
              // The getter returns null both when no payload is set and when a different case is
              // active. In either case a new empty payload is assigned first, which switches the
              // case and drops the old payload. If the same case was already active, the existing
              // payload is merged into and keeps its current values.
              if (LogonReq == null) {
                LogonReq = new AuthLogonReq();
              }
              LogonReq.MergeFrom(other.LogonReq);
              break;
            case PduArgsOneofCase.LogonResp:
              if (LogonResp == null) {
                LogonResp = new AuthLogonResp();
              }
              LogonResp.MergeFrom(other.LogonResp);
              break;
            case PduArgsOneofCase.LogoffReq:
              if (LogoffReq == null) {
                LogoffReq = new AuthLogoffReq();
              }
              LogoffReq.MergeFrom(other.LogoffReq);
              break;
            case PduArgsOneofCase.LogoffResp:
              if (LogoffResp == null) {
                LogoffResp = new GenericResp();
              }
              LogoffResp.MergeFrom(other.LogoffResp);
              break;
            case PduArgsOneofCase.KeepAliveReq:
              if (KeepAliveReq == null) {
                KeepAliveReq = new GenericReq();
              }
              KeepAliveReq.MergeFrom(other.KeepAliveReq);
              break;
            case PduArgsOneofCase.KeepAliveResp:
              if (KeepAliveResp == null) {
                KeepAliveResp = new GenericResp();
              }
              KeepAliveResp.MergeFrom(other.KeepAliveResp);
              break;
            case PduArgsOneofCase.UploadReq:
              if (UploadReq == null) {
                UploadReq = new AuthUploadReq();
              }
              UploadReq.MergeFrom(other.UploadReq);
              break;
            case PduArgsOneofCase.UploadResp:
              if (UploadResp == null) {
                UploadResp = new GenericResp();
              }
              UploadResp.MergeFrom(other.UploadResp);
              break;
            case PduArgsOneofCase.SwitchUserProfileReq:
              if (SwitchUserProfileReq == null) {
                SwitchUserProfileReq = new SwitchUserProfileReq();
              }
              SwitchUserProfileReq.MergeFrom(other.SwitchUserProfileReq);
              break;
            case PduArgsOneofCase.SwitchUserProfileResp:
              if (SwitchUserProfileResp == null) {
                SwitchUserProfileResp = new SwitchUserProfileResp();
              }
              SwitchUserProfileResp.MergeFrom(other.SwitchUserProfileResp);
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
            case PduArgsOneofCase.LogoffEvt:
              if (LogoffEvt == null) {
                LogoffEvt = new AuthLogoffEvt();
              }
              LogoffEvt.MergeFrom(other.LogoffEvt);
              break;
          }

          // Unknown fields from both messages are combined. This runs even when other carries no
          // payload.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Reads tags until ReadTag returns 0, which means the input is used up. Each tag is the
          // already-decoded varint, so a two-byte tag such as 162, 1 arrives here as 162.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Any tag without a case here, including a known field number sent with another
                // wire type, is kept in _unknownFields so it is written out again.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              // Each case builds a new payload instead of reading into the existing one. This lets
              // the read finish before the slot is replaced.
              case 18: {
                AuthLogonReq subBuilder = new AuthLogonReq();
                // If the same field appears more than once, the earlier value is folded in first,
                // so later occurrences merge over it. If a different case was active, its payload
                // is discarded instead. Example: tag 18 followed by tag 26 leaves only LogonResp.
                if (pduArgsCase_ == PduArgsOneofCase.LogonReq) {
                  subBuilder.MergeFrom(LogonReq);
                }
                // ReadMessage reads the length prefix and then fills subBuilder from exactly that
                // many bytes.
                input.ReadMessage(subBuilder);
                // Assigning through the setter makes LogonReq the active case and replaces any
                // other payload. In the stream, the last payload field seen decides the final
                // case.
                LogonReq = subBuilder;
                break;
              }
              case 26: {
                AuthLogonResp subBuilder = new AuthLogonResp();
                if (pduArgsCase_ == PduArgsOneofCase.LogonResp) {
                  subBuilder.MergeFrom(LogonResp);
                }
                input.ReadMessage(subBuilder);
                LogonResp = subBuilder;
                break;
              }
              case 34: {
                AuthLogoffReq subBuilder = new AuthLogoffReq();
                if (pduArgsCase_ == PduArgsOneofCase.LogoffReq) {
                  subBuilder.MergeFrom(LogoffReq);
                }
                input.ReadMessage(subBuilder);
                LogoffReq = subBuilder;
                break;
              }
              case 42: {
                // Tags 42, 58 and 74 all read a GenericResp. Which property the result goes into,
                // and so which case becomes active, depends only on the tag.
                GenericResp subBuilder = new GenericResp();
                if (pduArgsCase_ == PduArgsOneofCase.LogoffResp) {
                  subBuilder.MergeFrom(LogoffResp);
                }
                input.ReadMessage(subBuilder);
                LogoffResp = subBuilder;
                break;
              }
              case 50: {
                GenericReq subBuilder = new GenericReq();
                if (pduArgsCase_ == PduArgsOneofCase.KeepAliveReq) {
                  subBuilder.MergeFrom(KeepAliveReq);
                }
                input.ReadMessage(subBuilder);
                KeepAliveReq = subBuilder;
                break;
              }
              case 58: {
                GenericResp subBuilder = new GenericResp();
                if (pduArgsCase_ == PduArgsOneofCase.KeepAliveResp) {
                  subBuilder.MergeFrom(KeepAliveResp);
                }
                input.ReadMessage(subBuilder);
                KeepAliveResp = subBuilder;
                break;
              }
              case 66: {
                AuthUploadReq subBuilder = new AuthUploadReq();
                if (pduArgsCase_ == PduArgsOneofCase.UploadReq) {
                  subBuilder.MergeFrom(UploadReq);
                }
                input.ReadMessage(subBuilder);
                UploadReq = subBuilder;
                break;
              }
              case 74: {
                GenericResp subBuilder = new GenericResp();
                if (pduArgsCase_ == PduArgsOneofCase.UploadResp) {
                  subBuilder.MergeFrom(UploadResp);
                }
                input.ReadMessage(subBuilder);
                UploadResp = subBuilder;
                break;
              }
              case 98: {
                SwitchUserProfileReq subBuilder = new SwitchUserProfileReq();
                if (pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileReq) {
                  subBuilder.MergeFrom(SwitchUserProfileReq);
                }
                input.ReadMessage(subBuilder);
                SwitchUserProfileReq = subBuilder;
                break;
              }
              case 106: {
                SwitchUserProfileResp subBuilder = new SwitchUserProfileResp();
                if (pduArgsCase_ == PduArgsOneofCase.SwitchUserProfileResp) {
                  subBuilder.MergeFrom(SwitchUserProfileResp);
                }
                input.ReadMessage(subBuilder);
                SwitchUserProfileResp = subBuilder;
                break;
              }
              // Case 162 matches the decoded tag for field 20, even though WriteTo writes it as
              // the two bytes 162, 1.
              case 162: {
                GenericEvt subBuilder = new GenericEvt();
                if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
                  subBuilder.MergeFrom(NoSessionEvt);
                }
                input.ReadMessage(subBuilder);
                NoSessionEvt = subBuilder;
                break;
              }
              case 170: {
                ErrorEvt subBuilder = new ErrorEvt();
                if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
                  subBuilder.MergeFrom(ErrorEvt);
                }
                input.ReadMessage(subBuilder);
                ErrorEvt = subBuilder;
                break;
              }
              // Tag 178 is field 22 (LogoffEvt) and is the last payload the reader recognises. Any
              // higher field number falls to the default branch.
              case 178: {
                AuthLogoffEvt subBuilder = new AuthLogoffEvt();
                if (pduArgsCase_ == PduArgsOneofCase.LogoffEvt) {
                  subBuilder.MergeFrom(LogoffEvt);
                }
                input.ReadMessage(subBuilder);
                LogoffEvt = subBuilder;
                break;
              }
            }
          }
        }
    }

