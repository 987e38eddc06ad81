/*
 * Holds at most one of eight payload messages in a single protobuf oneof slot, tracked by a case
 * enum, and converts it to and from the protobuf wire format. Each property setter writes the
 * shared object field and the case together, so setting one payload drops whichever one was held
 * before. Each getter returns null unless the case matches. Equality, hashing, size calculation
 * and writing all branch on the case, so they only touch the live payload plus any preserved
 * unknown fields. Parsing reads tags until the input ends, merges a repeated occurrence of the
 * same field into the payload already held, and keeps unrecognised fields so they are written back
 * out unchanged.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

public sealed class RdisApiPdu : pb::IMessage<RdisApiPdu>
{
    /// <summary>
    /// Shared parser whose factory builds an empty instance; parsing then fills that instance
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<RdisApiPdu> _parser = new pb::MessageParser<RdisApiPdu>(() => new RdisApiPdu());
    /// <summary>
    /// Collects fields whose tags this class does not recognise. It stays null until one arrives,
    /// which is why hashing, sizing and writing all test it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<RdisApiPdu> Parser { get { return _parser; } }

    [System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 selects this message's entry from the RdisReflection descriptor's list of message
      // types, so it must match that list's order.
      get { return global::RdisReflection.Descriptor.MessageTypes[5]; }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public RdisApiPdu() {
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public RdisApiPdu(RdisApiPdu other) : this() {
      switch (other.PduArgsCase) {
        case PduArgsOneofCase.CsDataReq:
          CsDataReq = other.CsDataReq.Clone();
          break;
        case PduArgsOneofCase.CsDataResp:
          CsDataResp = other.CsDataResp.Clone();
          break;
        case PduArgsOneofCase.ConfigReq:
          ConfigReq = other.ConfigReq.Clone();
          break;
        case PduArgsOneofCase.ConfigResp:
          ConfigResp = other.ConfigResp.Clone();
          break;
        case PduArgsOneofCase.UpdateCsDataAction:
          UpdateCsDataAction = other.UpdateCsDataAction.Clone();
          break;
        case PduArgsOneofCase.RuntimeChannelUpdateEvt:
          RuntimeChannelUpdateEvt = other.RuntimeChannelUpdateEvt.Clone();
          break;
        case PduArgsOneofCase.NoSessionEvt:
          NoSessionEvt = other.NoSessionEvt.Clone();
          break;
        case PduArgsOneofCase.ErrorEvt:
          ErrorEvt = other.ErrorEvt.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public RdisApiPdu Clone() {
      // Delegates to the copy constructor, so Clone is a deep copy, not a shared reference.
      return new RdisApiPdu(this);
    }

    /// <summary>Field number for the "cs_data_req" field.</summary>
    public const int CsDataReqFieldNumber = 1;
    [System.Diagnostics.DebuggerNonUserCode]
    public global::RdisCsDataReq CsDataReq {
      // Every getter follows this pattern: it returns null whenever another case is active, so a
      // caller can null-test any single property without reading PduArgsCase.
      get { return pduArgsCase_ == PduArgsOneofCase.CsDataReq ? (global::RdisCsDataReq) pduArgs_ : null; }
      set {
        // Every setter writes the shared slot, so assigning null to any payload property clears
        // the whole oneof. For example, with CsDataReq active, setting CsDataResp = null leaves
        // case None and CsDataReq null.
        pduArgs_ = value;
        pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CsDataReq;
      }
    }

    /// <summary>Field number for the "cs_data_resp" field.</summary>
    public const int CsDataRespFieldNumber = 2;
    [System.Diagnostics.DebuggerNonUserCode]
    public global::RdisCsDataResp CsDataResp {
      get { return pduArgsCase_ == PduArgsOneofCase.CsDataResp ? (global::RdisCsDataResp) pduArgs_ : null; }
      set {
        pduArgs_ = value;
        pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.CsDataResp;
      }
    }

    /// <summary>Field number for the "config_req" field.</summary>
    public const int ConfigReqFieldNumber = 3;
    [System.Diagnostics.DebuggerNonUserCode]
    public global::GenericReq ConfigReq {
      get { return pduArgsCase_ == PduArgsOneofCase.ConfigReq ? (global::GenericReq) pduArgs_ : null; }
      set {
        pduArgs_ = value;
        pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ConfigReq;
      }
    }

    /// <summary>Field number for the "config_resp" field.</summary>
    public const int ConfigRespFieldNumber = 4;
    [System.Diagnostics.DebuggerNonUserCode]
    public global::RdisConfigResp ConfigResp {
      get { return pduArgsCase_ == PduArgsOneofCase.ConfigResp ? (global::RdisConfigResp) pduArgs_ : null; }
      set {
        pduArgs_ = value;
        pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ConfigResp;
      }
    }

    /// <summary>Field number for the "update_cs_data_action" field.</summary>
    public const int UpdateCsDataActionFieldNumber = 5;
    [System.Diagnostics.DebuggerNonUserCode]
    public global::RdisUpdateDsDataAction UpdateCsDataAction {
      get { return pduArgsCase_ == PduArgsOneofCase.UpdateCsDataAction ? (global::RdisUpdateDsDataAction) pduArgs_ : null; }
      set {
        pduArgs_ = value;
        pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.UpdateCsDataAction;
      }
    }

    /// <summary>Field number for the "runtime_channel_update_evt" field.</summary>
    public const int RuntimeChannelUpdateEvtFieldNumber = 10;
    [System.Diagnostics.DebuggerNonUserCode]
    public global::RdisRuntimeChannelUpdateEvt RuntimeChannelUpdateEvt {
      get { return pduArgsCase_ == PduArgsOneofCase.RuntimeChannelUpdateEvt ? (global::RdisRuntimeChannelUpdateEvt) pduArgs_ : null; }
      set {
        pduArgs_ = value;
        pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.RuntimeChannelUpdateEvt;
      }
    }

    /// <summary>Field number for the "no_session_evt" field.</summary>
    public const int NoSessionEvtFieldNumber = 20;
    [System.Diagnostics.DebuggerNonUserCode]
    public global::GenericEvt NoSessionEvt {
      get { return pduArgsCase_ == PduArgsOneofCase.NoSessionEvt ? (global::GenericEvt) pduArgs_ : null; }
      set {
        pduArgs_ = value;
        pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.NoSessionEvt;
      }
    }

    /// <summary>Field number for the "error_evt" field.</summary>
    public const int ErrorEvtFieldNumber = 21;
    [System.Diagnostics.DebuggerNonUserCode]
    public global::ErrorEvt ErrorEvt {
      get { return pduArgsCase_ == PduArgsOneofCase.ErrorEvt ? (global::ErrorEvt) pduArgs_ : null; }
      set {
        pduArgs_ = value;
        pduArgsCase_ = value == null ? PduArgsOneofCase.None : PduArgsOneofCase.ErrorEvt;
      }
    }

    /// <summary>
    /// Single storage slot shared by all eight payloads. As long as it is written only through the
    /// properties or ClearPduArgs, its runtime type matches pduArgsCase_, which is what makes the
    /// casts in the getters succeed.
    /// </summary>
    private object pduArgs_;
    /// <summary>Enum of possible cases for the "pdu_args" oneof.</summary>
    public enum PduArgsOneofCase {
      None = 0,
      CsDataReq = 1,
      CsDataResp = 2,
      ConfigReq = 3,
      ConfigResp = 4,
      UpdateCsDataAction = 5,
      RuntimeChannelUpdateEvt = 10,
      NoSessionEvt = 20,
      ErrorEvt = 21,
    }
    private PduArgsOneofCase pduArgsCase_ = PduArgsOneofCase.None;
    [System.Diagnostics.DebuggerNonUserCode]
    public PduArgsOneofCase PduArgsCase {
      get { return pduArgsCase_; }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void ClearPduArgs() {
      pduArgsCase_ = PduArgsOneofCase.None;
      pduArgs_ = null;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as RdisApiPdu);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(RdisApiPdu other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(CsDataReq, other.CsDataReq)) return false;
      if (!object.Equals(CsDataResp, other.CsDataResp)) return false;
      if (!object.Equals(ConfigReq, other.ConfigReq)) return false;
      if (!object.Equals(ConfigResp, other.ConfigResp)) return false;
      if (!object.Equals(UpdateCsDataAction, other.UpdateCsDataAction)) return false;
      if (!object.Equals(RuntimeChannelUpdateEvt, other.RuntimeChannelUpdateEvt)) return false;
      if (!object.Equals(NoSessionEvt, other.NoSessionEvt)) return false;
      if (!object.Equals(ErrorEvt, other.ErrorEvt)) return false;
      if (PduArgsCase != other.PduArgsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1, XORs in the hash of the active payload, then the case number. For example,
      // with ErrorEvt active and a payload hash h, the result is 1 ^ h ^ 21; an empty message with
      // no unknown fields hashes to 1.
      int hash = 1;
      if (pduArgsCase_ == PduArgsOneofCase.CsDataReq) hash ^= CsDataReq.GetHashCode();
      if (pduArgsCase_ == PduArgsOneofCase.CsDataResp) hash ^= CsDataResp.GetHashCode();
      if (pduArgsCase_ == PduArgsOneofCase.ConfigReq) hash ^= ConfigReq.GetHashCode();
      if (pduArgsCase_ == PduArgsOneofCase.ConfigResp) hash ^= ConfigResp.GetHashCode();
      if (pduArgsCase_ == PduArgsOneofCase.UpdateCsDataAction) hash ^= UpdateCsDataAction.GetHashCode();
      if (pduArgsCase_ == PduArgsOneofCase.RuntimeChannelUpdateEvt) hash ^= RuntimeChannelUpdateEvt.GetHashCode();
      if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) hash ^= NoSessionEvt.GetHashCode();
      if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) hash ^= ErrorEvt.GetHashCode();
      hash ^= (int) pduArgsCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      // Renders the message as diagnostic JSON text via the protobuf library; it is not used for
      // serialisation.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (pduArgsCase_ == PduArgsOneofCase.CsDataReq) {
        output.WriteRawTag(10);
        output.WriteMessage(CsDataReq);
      }
      if (pduArgsCase_ == PduArgsOneofCase.CsDataResp) {
        output.WriteRawTag(18);
        output.WriteMessage(CsDataResp);
      }
      if (pduArgsCase_ == PduArgsOneofCase.ConfigReq) {
        output.WriteRawTag(26);
        output.WriteMessage(ConfigReq);
      }
      if (pduArgsCase_ == PduArgsOneofCase.ConfigResp) {
        output.WriteRawTag(34);
        output.WriteMessage(ConfigResp);
      }
      if (pduArgsCase_ == PduArgsOneofCase.UpdateCsDataAction) {
        output.WriteRawTag(42);
        output.WriteMessage(UpdateCsDataAction);
      }
      if (pduArgsCase_ == PduArgsOneofCase.RuntimeChannelUpdateEvt) {
        output.WriteRawTag(82);
        output.WriteMessage(RuntimeChannelUpdateEvt);
      }
      if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
        // Field 20 gives tag (20 << 3) | 2 = 162, which needs two varint bytes: 162 & 0x7F = 34
        // with the continuation bit set gives 162, then 162 >> 7 = 1. Field 21 likewise becomes
        // 170, 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(NoSessionEvt);
      }
      if (pduArgsCase_ == PduArgsOneofCase.ErrorEvt) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(ErrorEvt);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (pduArgsCase_ == PduArgsOneofCase.CsDataReq) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CsDataReq);
      }
      if (pduArgsCase_ == PduArgsOneofCase.CsDataResp) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CsDataResp);
      }
      if (pduArgsCase_ == PduArgsOneofCase.ConfigReq) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConfigReq);
      }
      if (pduArgsCase_ == PduArgsOneofCase.ConfigResp) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConfigResp);
      }
      if (pduArgsCase_ == PduArgsOneofCase.UpdateCsDataAction) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateCsDataAction);
      }
      if (pduArgsCase_ == PduArgsOneofCase.RuntimeChannelUpdateEvt) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RuntimeChannelUpdateEvt);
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

    [System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(RdisApiPdu other) {
      if (other == null) {
        return;
      }
      // Nothing is merged when the source's case is None, so the current payload survives.
      switch (other.PduArgsCase) {
        case PduArgsOneofCase.CsDataReq:
          // If this instance holds a different case, the getter returns null and a fresh payload
          // replaces the existing one, discarding it. If it holds the same case, the source's
          // fields are merged into the existing payload.
          if (CsDataReq == null) {
            CsDataReq = new global::RdisCsDataReq();
          }
          CsDataReq.MergeFrom(other.CsDataReq);
          break;
        case PduArgsOneofCase.CsDataResp:
          if (CsDataResp == null) {
            CsDataResp = new global::RdisCsDataResp();
          }
          CsDataResp.MergeFrom(other.CsDataResp);
          break;
        case PduArgsOneofCase.ConfigReq:
          if (ConfigReq == null) {
            ConfigReq = new global::GenericReq();
          }
          ConfigReq.MergeFrom(other.ConfigReq);
          break;
        case PduArgsOneofCase.ConfigResp:
          if (ConfigResp == null) {
            ConfigResp = new global::RdisConfigResp();
          }
          ConfigResp.MergeFrom(other.ConfigResp);
          break;
        case PduArgsOneofCase.UpdateCsDataAction:
          if (UpdateCsDataAction == null) {
            UpdateCsDataAction = new global::RdisUpdateDsDataAction();
          }
          UpdateCsDataAction.MergeFrom(other.UpdateCsDataAction);
          break;
        case PduArgsOneofCase.RuntimeChannelUpdateEvt:
          if (RuntimeChannelUpdateEvt == null) {
            RuntimeChannelUpdateEvt = new global::RdisRuntimeChannelUpdateEvt();
          }
          RuntimeChannelUpdateEvt.MergeFrom(other.RuntimeChannelUpdateEvt);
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

      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognised tag, including unknown wire types of known field numbers, is kept
            // verbatim in _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 10 is field 1, length-delimited. Each case here builds a new payload and, if the
          // same case is already active, first copies the current payload into it. The wire data
          // then merges on top, so a field that appears twice combines, while a different oneof
          // field replaces the previous one through the setter.
          case 10: {
            global::RdisCsDataReq subBuilder = new global::RdisCsDataReq();
            if (pduArgsCase_ == PduArgsOneofCase.CsDataReq) {
              subBuilder.MergeFrom(CsDataReq);
            }
            input.ReadMessage(subBuilder);
            CsDataReq = subBuilder;
            break;
          }
          case 18: {
            global::RdisCsDataResp subBuilder = new global::RdisCsDataResp();
            if (pduArgsCase_ == PduArgsOneofCase.CsDataResp) {
              subBuilder.MergeFrom(CsDataResp);
            }
            input.ReadMessage(subBuilder);
            CsDataResp = subBuilder;
            break;
          }
          case 26: {
            global::GenericReq subBuilder = new global::GenericReq();
            if (pduArgsCase_ == PduArgsOneofCase.ConfigReq) {
              subBuilder.MergeFrom(ConfigReq);
            }
            input.ReadMessage(subBuilder);
            ConfigReq = subBuilder;
            break;
          }
          case 34: {
            global::RdisConfigResp subBuilder = new global::RdisConfigResp();
            if (pduArgsCase_ == PduArgsOneofCase.ConfigResp) {
              subBuilder.MergeFrom(ConfigResp);
            }
            input.ReadMessage(subBuilder);
            ConfigResp = subBuilder;
            break;
          }
          case 42: {
            global::RdisUpdateDsDataAction subBuilder = new global::RdisUpdateDsDataAction();
            if (pduArgsCase_ == PduArgsOneofCase.UpdateCsDataAction) {
              subBuilder.MergeFrom(UpdateCsDataAction);
            }
            input.ReadMessage(subBuilder);
            UpdateCsDataAction = subBuilder;
            break;
          }
          case 82: {
            global::RdisRuntimeChannelUpdateEvt subBuilder = new global::RdisRuntimeChannelUpdateEvt();
            if (pduArgsCase_ == PduArgsOneofCase.RuntimeChannelUpdateEvt) {
              subBuilder.MergeFrom(RuntimeChannelUpdateEvt);
            }
            input.ReadMessage(subBuilder);
            RuntimeChannelUpdateEvt = subBuilder;
            break;
          }
          // ReadTag returns the decoded varint, so the two bytes 162, 1 arrive as 162, which is
          // field 20. Likewise 170 is field 21.
          case 162: {
            global::GenericEvt subBuilder = new global::GenericEvt();
            if (pduArgsCase_ == PduArgsOneofCase.NoSessionEvt) {
              subBuilder.MergeFrom(NoSessionEvt);
            }
            input.ReadMessage(subBuilder);
            NoSessionEvt = subBuilder;
            break;
          }
          case 170: {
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
