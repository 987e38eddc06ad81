/*
 * Describes a channel as it is used at run time: an id, a name, two media address strings, MySsrc,
 * a list of OtherSsrcs and a side-tone flag. The string properties are never null, because they
 * start empty and their setters reject null. OtherSsrcs is written in packed form under tag 50,
 * but parsing accepts both packed (50) and one-value-per-tag (48) entries. Merging appends to that
 * list instead of replacing it. As in the other message, WriteTo and CalculateSize must stay in
 * step, and tags the parser does not recognise are kept in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class RuntimeRdisChannel : pb::IMessage<RuntimeRdisChannel> {
  /// <summary>
  /// Creates the empty instance that each parse fills through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<RuntimeRdisChannel> _parser = new pb::MessageParser<RuntimeRdisChannel>(() => new RuntimeRdisChannel());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RuntimeRdisChannel> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Selects this type by its position in the reflection descriptor's message list, so the index
    // must match that order.
    get { return global::RdisReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RuntimeRdisChannel() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RuntimeRdisChannel(RuntimeRdisChannel other) : this() {
    // The strings are immutable, so sharing their references is enough.
    radiusChannelId_ = other.radiusChannelId_;
    channelName_ = other.channelName_;
    destMediaAddress_ = other.destMediaAddress_;
    myMediaAddress_ = other.myMediaAddress_;
    mySsrc_ = other.mySsrc_;
    // The list is cloned, so later edits to either message's list do not reach the other.
    otherSsrcs_ = other.otherSsrcs_.Clone();
    useSideTone_ = other.useSideTone_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RuntimeRdisChannel Clone() {
    return new RuntimeRdisChannel(this);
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

  /// <summary>Field number for the "channel_name" field.</summary>
  public const int ChannelNameFieldNumber = 2;
  /// <summary>
  /// Starts empty instead of null. The setter throws ArgumentNullException on null, so code reading
  /// ChannelName can rely on .Length.
  /// </summary>
  private string channelName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ChannelName {
    get { return channelName_; }
    set {
      channelName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "dest_media_address" field.</summary>
  public const int DestMediaAddressFieldNumber = 3;
  private string destMediaAddress_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string DestMediaAddress {
    get { return destMediaAddress_; }
    set {
      destMediaAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "my_media_address" field.</summary>
  public const int MyMediaAddressFieldNumber = 4;
  private string myMediaAddress_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string MyMediaAddress {
    get { return myMediaAddress_; }
    set {
      myMediaAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "my_ssrc" field.</summary>
  public const int MySsrcFieldNumber = 5;
  private uint mySsrc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MySsrc {
    get { return mySsrc_; }
    set {
      mySsrc_ = value;
    }
  }

  /// <summary>Field number for the "other_ssrcs" field.</summary>
  public const int OtherSsrcsFieldNumber = 6;
  /// <summary>
  /// The codec is built with tag 50 (field 6, wire type 2), so the whole list is written as one
  /// length-prefixed packed block.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_otherSsrcs_codec
      = pb::FieldCodec.ForUInt32(50);
  /// <summary>
  /// Readonly and exposed without a setter: callers change the contents through OtherSsrcs, and the
  /// list object itself is never swapped.
  /// </summary>
  private readonly pbc::RepeatedField<uint> otherSsrcs_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> OtherSsrcs {
    get { return otherSsrcs_; }
  }

  /// <summary>Field number for the "use_side_tone" field.</summary>
  public const int UseSideToneFieldNumber = 7;
  private bool useSideTone_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool UseSideTone {
    get { return useSideTone_; }
    set {
      useSideTone_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RuntimeRdisChannel);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RuntimeRdisChannel other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RadiusChannelId != other.RadiusChannelId) return false;
    if (ChannelName != other.ChannelName) return false;
    if (DestMediaAddress != other.DestMediaAddress) return false;
    if (MyMediaAddress != other.MyMediaAddress) return false;
    if (MySsrc != other.MySsrc) return false;
    // RepeatedField.Equals compares the lists element by element in order, so [1, 2] and [2, 1]
    // differ.
    if(!otherSsrcs_.Equals(other.otherSsrcs_)) return false;
    if (UseSideTone != other.UseSideTone) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (RadiusChannelId != 0L) hash ^= RadiusChannelId.GetHashCode();
    // Empty strings are skipped, just like the zero and false defaults.
    if (ChannelName.Length != 0) hash ^= ChannelName.GetHashCode();
    if (DestMediaAddress.Length != 0) hash ^= DestMediaAddress.GetHashCode();
    if (MyMediaAddress.Length != 0) hash ^= MyMediaAddress.GetHashCode();
    if (MySsrc != 0) hash ^= MySsrc.GetHashCode();
    // The list's hash is always XORed in, even when the list is empty.
    hash ^= otherSsrcs_.GetHashCode();
    if (UseSideTone != false) hash ^= UseSideTone.GetHashCode();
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
    if (RadiusChannelId != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RadiusChannelId);
    }
    if (ChannelName.Length != 0) {
      // Strings use wire type 2 (length-delimited), so field 2 gives tag 18, field 3 gives 26 and
      // field 4 gives 34.
      output.WriteRawTag(18);
      output.WriteString(ChannelName);
    }
    if (DestMediaAddress.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(DestMediaAddress);
    }
    if (MyMediaAddress.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(MyMediaAddress);
    }
    if (MySsrc != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(MySsrc);
    }
    // An empty list writes nothing. For [5, 300], it writes tag 50, a length of 3, then one byte
    // for 5 and two bytes for 300.
    otherSsrcs_.WriteTo(output, _repeated_otherSsrcs_codec);
    if (UseSideTone != false) {
      output.WriteRawTag(56);
      output.WriteBool(UseSideTone);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RadiusChannelId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RadiusChannelId);
    }
    if (ChannelName.Length != 0) {
      // The string size includes the length prefix and the UTF-8 bytes, so "ch1" gives 1 + (1 + 3)
      // = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ChannelName);
    }
    if (DestMediaAddress.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DestMediaAddress);
    }
    if (MyMediaAddress.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MyMediaAddress);
    }
    if (MySsrc != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MySsrc);
    }
    // The list's size already includes its tag and length prefix: [5, 300] gives 1 + 1 + 3 = 5
    // bytes.
    size += otherSsrcs_.CalculateSize(_repeated_otherSsrcs_codec);
    if (UseSideTone != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RuntimeRdisChannel other) {
    if (other == null) {
      return;
    }
    if (other.RadiusChannelId != 0L) {
      RadiusChannelId = other.RadiusChannelId;
    }
    if (other.ChannelName.Length != 0) {
      ChannelName = other.ChannelName;
    }
    if (other.DestMediaAddress.Length != 0) {
      DestMediaAddress = other.DestMediaAddress;
    }
    if (other.MyMediaAddress.Length != 0) {
      MyMediaAddress = other.MyMediaAddress;
    }
    if (other.MySsrc != 0) {
      MySsrc = other.MySsrc;
    }
    // Appends rather than replaces, so merging a source holding [5] into a message holding [5]
    // gives [5, 5].
    otherSsrcs_.Add(other.otherSsrcs_);
    if (other.UseSideTone != false) {
      UseSideTone = other.UseSideTone;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below is stored here and written back out by WriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          RadiusChannelId = input.ReadInt64();
          break;
        }
        case 18: {
          // A repeated tag overwrites the earlier string, so the last occurrence wins.
          ChannelName = input.ReadString();
          break;
        }
        case 26: {
          DestMediaAddress = input.ReadString();
          break;
        }
        case 34: {
          MyMediaAddress = input.ReadString();
          break;
        }
        case 40: {
          MySsrc = input.ReadUInt32();
          break;
        }
        // Both the packed encoding (tag 50) and separate varint entries (tag 48) of field 6 are
        // read here, and each appends its values to the existing list.
        case 50:
        case 48: {
          otherSsrcs_.AddEntriesFrom(input, _repeated_otherSsrcs_codec);
          break;
        }
        case 56: {
          // This is the final field; reading continues until ReadTag returns 0 at the end of the
          // input.
          UseSideTone = input.ReadBool();
          break;
        }
      }
    }
  }
}
#endregion
#endregion
