/*
 * Holds one message with nine numbered fields (longs, ints, byte strings and a string) and
 * converts it to and from the Protocol Buffers binary wire format. WriteTo and CalculateSize walk
 * the fields in the same ascending order, and each skips any field that is zero or empty, so a
 * default field costs no bytes. MergeFrom(CodedInputStream) reverses this: it reads tags until the
 * input ends and assigns each value through its property. Tags it does not recognise are kept in
 * _unknownFields, which WriteTo, Equals, GetHashCode and Clone all carry along.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Api pdu message
/// </summary>
public sealed class ApiPdu : pb::IMessage<ApiPdu> {
  /// <summary>
  /// Shared parser whose factory makes an empty ApiPdu for the library to merge input into.
  /// </summary>
  private static readonly pb::MessageParser<ApiPdu> _parser = new pb::MessageParser<ApiPdu>(() => new ApiPdu());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in; every member that touches it treats
  /// null as "no unknown fields".
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>Field number for the "seqNumber" field.</summary>
  public const int SeqNumberFieldNumber = 1;
  private long seqNumber_;

  /// <summary>Field number for the "apiIdDontuse" field.</summary>
  public const int ApiIdDontuseFieldNumber = 2;
  private int apiIdDontuse_;

  /// <summary>Field number for the "requestId" field.</summary>
  public const int RequestIdFieldNumber = 3;
  /// <summary>
  /// Byte and string fields start empty rather than null, and the setters reject null, so the other
  /// members can test Length without a null check.
  /// </summary>
  private pb::ByteString requestId_ = pb::ByteString.Empty;

  /// <summary>Field number for the "senderId" field.</summary>
  public const int SenderIdFieldNumber = 4;
  private pb::ByteString senderId_ = pb::ByteString.Empty;

  /// <summary>Field number for the "recipientId" field.</summary>
  public const int RecipientIdFieldNumber = 5;
  private pb::ByteString recipientId_ = pb::ByteString.Empty;

  /// <summary>Field number for the "timestamp" field.</summary>
  public const int TimestampFieldNumber = 6;
  private long timestamp_;

  /// <summary>Field number for the "debugInfo" field.</summary>
  public const int DebugInfoFieldNumber = 7;
  private string debugInfo_ = "";

  /// <summary>Field number for the "timeout" field.</summary>
  public const int TimeoutFieldNumber = 8;
  private int timeout_;

  /// <summary>Field number for the "innerPdu" field.</summary>
  public const int InnerPduFieldNumber = 9;
  private pb::ByteString innerPdu_ = pb::ByteString.Empty;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ApiPdu> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the first message type registered in ApipduReflection's file descriptor.
    get { return global::ApipduReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ApiPdu() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ApiPdu(ApiPdu other) : this() {
    seqNumber_ = other.seqNumber_;
    apiIdDontuse_ = other.apiIdDontuse_;
    // ByteString and string values are immutable, so the copy shares them without letting either
    // message change the other's contents.
    requestId_ = other.requestId_;
    senderId_ = other.senderId_;
    recipientId_ = other.recipientId_;
    timestamp_ = other.timestamp_;
    debugInfo_ = other.debugInfo_;
    timeout_ = other.timeout_;
    innerPdu_ = other.innerPdu_;
    // Unknown fields are cloned, not shared, because merging into one copy's set must not change
    // the other's.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ApiPdu Clone() {
    return new ApiPdu(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long SeqNumber {
    get { return seqNumber_; }
    set {
      seqNumber_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ApiIdDontuse {
    get { return apiIdDontuse_; }
    set {
      apiIdDontuse_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString RequestId {
    get { return requestId_; }
    set {
      // CheckNotNull throws on null, which keeps the rule that byte fields are never null.
      requestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString SenderId {
    get { return senderId_; }
    set {
      senderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString RecipientId {
    get { return recipientId_; }
    set {
      recipientId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Timestamp {
    get { return timestamp_; }
    set {
      timestamp_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string DebugInfo {
    get { return debugInfo_; }
    set {
      debugInfo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Timeout {
    get { return timeout_; }
    set {
      timeout_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString InnerPdu {
    get { return innerPdu_; }
    set {
      innerPdu_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A non-ApiPdu argument becomes null here, so the typed overload returns false.
    return Equals(other as ApiPdu);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ApiPdu other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SeqNumber != other.SeqNumber) return false;
    if (ApiIdDontuse != other.ApiIdDontuse) return false;
    if (RequestId != other.RequestId) return false;
    if (SenderId != other.SenderId) return false;
    if (RecipientId != other.RecipientId) return false;
    if (Timestamp != other.Timestamp) return false;
    if (DebugInfo != other.DebugInfo) return false;
    if (Timeout != other.Timeout) return false;
    if (InnerPdu != other.InnerPdu) return false;
    // The unknown fields take part in equality, so two messages with the same known fields but
    // different unrecognised data are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Folds in only fields that differ from their defaults, matching how WriteTo skips them; equal
    // messages therefore give equal hashes.
    int hash = 1;
    if (SeqNumber != 0L) hash ^= SeqNumber.GetHashCode();
    if (ApiIdDontuse != 0) hash ^= ApiIdDontuse.GetHashCode();
    if (RequestId.Length != 0) hash ^= RequestId.GetHashCode();
    if (SenderId.Length != 0) hash ^= SenderId.GetHashCode();
    if (RecipientId.Length != 0) hash ^= RecipientId.GetHashCode();
    if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
    if (DebugInfo.Length != 0) hash ^= DebugInfo.GetHashCode();
    if (Timeout != 0) hash ^= Timeout.GetHashCode();
    if (InnerPdu.Length != 0) hash ^= InnerPdu.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON for logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each raw tag is (field number << 3) | wire type; for example, field 1 as a varint gives 8,
    // and field 3 as length-delimited bytes gives 3 << 3 | 2 = 26.
    if (SeqNumber != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(SeqNumber);
    }
    if (ApiIdDontuse != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(ApiIdDontuse);
    }
    if (RequestId.Length != 0) {
      // WriteBytes writes a length prefix before the bytes, so a reader can tell where the field
      // ends.
      output.WriteRawTag(26);
      output.WriteBytes(RequestId);
    }
    if (SenderId.Length != 0) {
      output.WriteRawTag(34);
      output.WriteBytes(SenderId);
    }
    if (RecipientId.Length != 0) {
      output.WriteRawTag(42);
      output.WriteBytes(RecipientId);
    }
    if (Timestamp != 0L) {
      output.WriteRawTag(48);
      output.WriteInt64(Timestamp);
    }
    if (DebugInfo.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(DebugInfo);
    }
    if (Timeout != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(Timeout);
    }
    if (InnerPdu.Length != 0) {
      output.WriteRawTag(74);
      output.WriteBytes(InnerPdu);
    }
    // Unknown fields are written last, after all known fields, so data this class cannot read
    // still survives a read-then-write round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (SeqNumber != 0L) {
      // Every tag here takes one byte, because field numbers 1 to 9 give tags below 128; that is
      // why each line adds 1. This method must count exactly what WriteTo writes, or the computed
      // message length will be wrong.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SeqNumber);
    }
    if (ApiIdDontuse != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ApiIdDontuse);
    }
    if (RequestId.Length != 0) {
      // ComputeBytesSize includes the length prefix; a 16-byte RequestId costs 1 tag byte + 1
      // length byte + 16 = 18.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(RequestId);
    }
    if (SenderId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(SenderId);
    }
    if (RecipientId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(RecipientId);
    }
    if (Timestamp != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
    }
    if (DebugInfo.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DebugInfo);
    }
    if (Timeout != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Timeout);
    }
    if (InnerPdu.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(InnerPdu);
    }
    if (_unknownFields != null) {
      // Counts the unknown fields that WriteTo will write.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ApiPdu other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can never reset a field to zero or empty. If
    // this message has Timeout 30 and other has Timeout 0, the result keeps 30.
    if (other.SeqNumber != 0L) {
      SeqNumber = other.SeqNumber;
    }
    if (other.ApiIdDontuse != 0) {
      ApiIdDontuse = other.ApiIdDontuse;
    }
    if (other.RequestId.Length != 0) {
      RequestId = other.RequestId;
    }
    if (other.SenderId.Length != 0) {
      SenderId = other.SenderId;
    }
    if (other.RecipientId.Length != 0) {
      RecipientId = other.RecipientId;
    }
    if (other.Timestamp != 0L) {
      Timestamp = other.Timestamp;
    }
    if (other.DebugInfo.Length != 0) {
      DebugInfo = other.DebugInfo;
    }
    if (other.Timeout != 0) {
      Timeout = other.Timeout;
    }
    if (other.InnerPdu.Length != 0) {
      InnerPdu = other.InnerPdu;
    }
    // Combines both unknown-field sets instead of replacing this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 when the input is exhausted, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any unmatched tag lands here, including a known field number sent with another wire
          // type. For example, field 1 as length-delimited data has tag 10, not 8, so it goes into
          // the unknown fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          SeqNumber = input.ReadInt64();
          break;
        }
        case 16: {
          ApiIdDontuse = input.ReadInt32();
          break;
        }
        case 26: {
          // If a field appears more than once in the input, each later value overwrites the
          // earlier one, so the last occurrence wins.
          RequestId = input.ReadBytes();
          break;
        }
        case 34: {
          SenderId = input.ReadBytes();
          break;
        }
        case 42: {
          RecipientId = input.ReadBytes();
          break;
        }
        case 48: {
          Timestamp = input.ReadInt64();
          break;
        }
        case 58: {
          DebugInfo = input.ReadString();
          break;
        }
        case 64: {
          Timeout = input.ReadInt32();
          break;
        }
        case 74: {
          // Stored as raw bytes; this class never parses their contents.
          InnerPdu = input.ReadBytes();
          break;
        }
      }
    }
  }
}

#endregion

#endregion Designer generated code
