/*
 * Holds one channel's settings as a protobuf message: a 64-bit id, three flags (ListenLeft,
 * ListenRight, TxInhibit) and two 32-bit volume levels. WriteTo and CalculateSize must agree byte
 * for byte, because the Protobuf library sizes its output with CalculateSize before calling
 * WriteTo. Both skip any field holding its default of 0 or false. MergeFrom(CodedInputStream)
 * reads back the tags WriteTo emits. Any tag it does not recognise is kept in _unknownFields, so
 * that data is written out again on the next serialisation.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class RdisChannel : pb::IMessage<RdisChannel> {
  /// <summary>
  /// The factory gives Parser a fresh, empty instance for each parse, which is then filled through
  /// MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<RdisChannel> _parser = new pb::MessageParser<RdisChannel>(() => new RdisChannel());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in; Equals, GetHashCode, WriteTo and
  /// CalculateSize all accept null here.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RdisChannel> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the type up by its position in the reflection descriptor's message list, so the index
    // must match where this message sits in that list.
    get { return global::RdisReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RdisChannel() {
  }

  /// <summary>
  /// Every field is a value type, so plain assignment copies it; only the unknown-field set is
  /// cloned, so the copy does not share it with the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RdisChannel(RdisChannel other) : this() {
    radiusChannelId_ = other.radiusChannelId_;
    listenLeft_ = other.listenLeft_;
    listenRight_ = other.listenRight_;
    txInhibit_ = other.txInhibit_;
    volumeLevelLeft_ = other.volumeLevelLeft_;
    volumeLevelRight_ = other.volumeLevelRight_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RdisChannel Clone() {
    return new RdisChannel(this);
  }

  /// <summary>Field number for the "radius_channel_id" field.</summary>
  public const int RadiusChannelIdFieldNumber = 1;
  private long radiusChannelId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RadiusChannelId {
    get { return radiusChannelId_; }
    set {
      radiusChannelId_ = value;
    }
  }

  /// <summary>Field number for the "listen_left" field.</summary>
  public const int ListenLeftFieldNumber = 3;
  /// <summary>
  /// Field numbers jump from 1 to 3, so a field-2 entry (tag 16) is not parsed into any property
  /// and ends up in _unknownFields.
  /// </summary>
  private bool listenLeft_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool ListenLeft {
    get { return listenLeft_; }
    set {
      listenLeft_ = value;
    }
  }

  /// <summary>Field number for the "listen_right" field.</summary>
  public const int ListenRightFieldNumber = 4;
  private bool listenRight_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool ListenRight {
    get { return listenRight_; }
    set {
      listenRight_ = value;
    }
  }

  /// <summary>Field number for the "tx_inhibit" field.</summary>
  public const int TxInhibitFieldNumber = 5;
  private bool txInhibit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool TxInhibit {
    get { return txInhibit_; }
    set {
      txInhibit_ = value;
    }
  }

  /// <summary>Field number for the "volume_level_left" field.</summary>
  public const int VolumeLevelLeftFieldNumber = 6;
  private int volumeLevelLeft_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int VolumeLevelLeft {
    get { return volumeLevelLeft_; }
    set {
      volumeLevelLeft_ = value;
    }
  }

  /// <summary>Field number for the "volume_level_right" field.</summary>
  public const int VolumeLevelRightFieldNumber = 7;
  private int volumeLevelRight_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int VolumeLevelRight {
    get { return volumeLevelRight_; }
    set {
      volumeLevelRight_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RdisChannel);
  }

  /// <summary>
  /// A null argument gives false and the same reference gives true; otherwise every field is
  /// compared in turn and the first difference returns false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RdisChannel other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RadiusChannelId != other.RadiusChannelId) return false;
    if (ListenLeft != other.ListenLeft) return false;
    if (ListenRight != other.ListenRight) return false;
    if (TxInhibit != other.TxInhibit) return false;
    if (VolumeLevelLeft != other.VolumeLevelLeft) return false;
    if (VolumeLevelRight != other.VolumeLevelRight) return false;
    // The static object.Equals treats two nulls as equal, so two messages that never saw unknown
    // fields still compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field. For example, with only
    // ListenLeft set to true, the hash is 1 ^ true.GetHashCode() = 1 ^ 1 = 0.
    int hash = 1;
    if (RadiusChannelId != 0L) hash ^= RadiusChannelId.GetHashCode();
    if (ListenLeft != false) hash ^= ListenLeft.GetHashCode();
    if (ListenRight != false) hash ^= ListenRight.GetHashCode();
    if (TxInhibit != false) hash ^= TxInhibit.GetHashCode();
    if (VolumeLevelLeft != 0) hash ^= VolumeLevelLeft.GetHashCode();
    if (VolumeLevelRight != 0) hash ^= VolumeLevelRight.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each tag is the field number shifted left three bits, OR the wire type. All fields here are
    // varints (type 0), so field 1 gives 8 and field 7 gives 56. A message with only default
    // values and no unknown fields writes zero bytes.
    if (RadiusChannelId != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RadiusChannelId);
    }
    if (ListenLeft != false) {
      output.WriteRawTag(24);
      output.WriteBool(ListenLeft);
    }
    if (ListenRight != false) {
      output.WriteRawTag(32);
      output.WriteBool(ListenRight);
    }
    if (TxInhibit != false) {
      output.WriteRawTag(40);
      output.WriteBool(TxInhibit);
    }
    if (VolumeLevelLeft != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(VolumeLevelLeft);
    }
    if (VolumeLevelRight != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(VolumeLevelRight);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Every field number here is below 16, so each tag takes one byte, which is the leading 1 in
    // each term.
    int size = 0;
    if (RadiusChannelId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RadiusChannelId);
    }
    if (ListenLeft != false) {
      // A bool always costs one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (ListenRight != false) {
      size += 1 + 1;
    }
    if (TxInhibit != false) {
      size += 1 + 1;
    }
    if (VolumeLevelLeft != 0) {
      // Varint length depends on the value: VolumeLevelLeft = 300 gives 1 + 2 = 3 bytes. A
      // negative int32 is encoded in ten bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VolumeLevelLeft);
    }
    if (VolumeLevelRight != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VolumeLevelRight);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RdisChannel other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values are copied, so a merge can never reset a field to 0 or false;
    // clearing a field needs a direct assignment.
    if (other.RadiusChannelId != 0L) {
      RadiusChannelId = other.RadiusChannelId;
    }
    if (other.ListenLeft != false) {
      ListenLeft = other.ListenLeft;
    }
    if (other.ListenRight != false) {
      ListenRight = other.ListenRight;
    }
    if (other.TxInhibit != false) {
      TxInhibit = other.TxInhibit;
    }
    if (other.VolumeLevelLeft != 0) {
      VolumeLevelLeft = other.VolumeLevelLeft;
    }
    if (other.VolumeLevelRight != 0) {
      VolumeLevelRight = other.VolumeLevelRight;
    }
    // Unknown fields from the source are added to this message's set rather than replacing it.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not listed below, including one carrying a field number this message does not
        // define, is stored so that it survives a later WriteTo.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // A repeated tag overwrites the earlier value, so the last occurrence in the input wins.
          RadiusChannelId = input.ReadInt64();
          break;
        }
        case 24: {
          ListenLeft = input.ReadBool();
          break;
        }
        case 32: {
          ListenRight = input.ReadBool();
          break;
        }
        case 40: {
          TxInhibit = input.ReadBool();
          break;
        }
        case 48: {
          VolumeLevelLeft = input.ReadInt32();
          break;
        }
        case 56: {
          VolumeLevelRight = input.ReadInt32();
          break;
        }
      }
    }
  }
}
#endregion
#endregion
