#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

#region Messages
/// <summary>
/// Channel radio parameters message
/// </summary>
public sealed class RdisChannelRadioParameters : pb::IMessage<RdisChannelRadioParameters>
{
  /// <summary>
  /// Shared parser whose factory makes a fresh empty instance for each parse; parsing bytes or a
  /// stream through it ends in MergeFrom(CodedInputStream) on that new instance.
  /// </summary>
  private static readonly pb::MessageParser<RdisChannelRadioParameters> _parser = new pb::MessageParser<RdisChannelRadioParameters>(() => new RdisChannelRadioParameters());
  /// <summary>
  /// Holds wire fields whose tags no case in MergeFrom recognises; it stays null until one arrives,
  /// which is why each use either checks for null or goes through UnknownFieldSet helpers that take
  /// a null set.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RdisChannelRadioParameters> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position, 10, in the RdisReflection file
    // descriptor; the index must match the message order there, or reflection and JSON output
    // would describe the wrong type.
    get { return global::RdisReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// A new instance has every field at zero, which is also the state that WriteTo encodes as zero
  /// bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisChannelRadioParameters() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisChannelRadioParameters(RdisChannelRadioParameters other) : this() {
    // Copy constructor behind Clone: the four ints are copied by value and the unknown-field set
    // is cloned, so later changes to the copy never reach the source.
    digitalInputGain_ = other.digitalInputGain_;
    digitalOutputGain_ = other.digitalOutputGain_;
    voxOnThreshold_ = other.voxOnThreshold_;
    voxOffThreshold_ = other.voxOffThreshold_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisChannelRadioParameters Clone() {
    return new RdisChannelRadioParameters(this);
  }

  /// <summary>Field number for the "DigitalInputGain" field.</summary>
  public const int DigitalInputGainFieldNumber = 1;
  /// <summary>
  /// Zero is the proto3 default: it is never written, never overwrites in MergeFrom and is left out
  /// of the hash, so a gain of 0 cannot be told apart from an unset gain.
  /// </summary>
  private int digitalInputGain_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int DigitalInputGain {
    get { return digitalInputGain_; }
    set {
      digitalInputGain_ = value;
    }
  }

  /// <summary>Field number for the "DigitalOutputGain" field.</summary>
  public const int DigitalOutputGainFieldNumber = 2;
  private int digitalOutputGain_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int DigitalOutputGain {
    get { return digitalOutputGain_; }
    set {
      digitalOutputGain_ = value;
    }
  }

  /// <summary>Field number for the "VoxOnThreshold" field.</summary>
  public const int VoxOnThresholdFieldNumber = 3;
  /// <summary>
  /// VoxOnThreshold and VoxOffThreshold are independent plain ints; nothing in this class checks
  /// that the on level is above the off level or that either lies in any range.
  /// </summary>
  private int voxOnThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int VoxOnThreshold {
    get { return voxOnThreshold_; }
    set {
      voxOnThreshold_ = value;
    }
  }

  /// <summary>Field number for the "VoxOffThreshold" field.</summary>
  public const int VoxOffThresholdFieldNumber = 4;
  private int voxOffThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int VoxOffThreshold {
    get { return voxOffThreshold_; }
    set {
      voxOffThreshold_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // An argument of any other type becomes null through the as cast and so compares unequal.
    return Equals(other as RdisChannelRadioParameters);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RdisChannelRadioParameters other) {
    // Null gives false and the same reference gives true before any field is compared.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (DigitalInputGain != other.DigitalInputGain) return false;
    if (DigitalOutputGain != other.DigitalOutputGain) return false;
    if (VoxOnThreshold != other.VoxOnThreshold) return false;
    if (VoxOffThreshold != other.VoxOffThreshold) return false;
    // Unknown fields take part in equality, so two messages with equal known fields but different
    // unrecognised wire data compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each non-default field, matching Equals, because equal messages have
    // the same non-default values. XOR lets equal values cancel: input and output gains of 5 and 5
    // leave the hash at 1 ^ 5 ^ 5 = 1.
    int hash = 1;
    if (DigitalInputGain != 0) hash ^= DigitalInputGain.GetHashCode();
    if (DigitalOutputGain != 0) hash ^= DigitalOutputGain.GetHashCode();
    if (VoxOnThreshold != 0) hash ^= VoxOnThreshold.GetHashCode();
    if (VoxOffThreshold != 0) hash ^= VoxOffThreshold.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Renders the message as JSON text for logging and debugging; fields at their default values
    // are left out of that text.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each tag is the field number shifted left three bits plus the wire type, 0 for varint: field
    // 1 gives (1<<3)|0 = 8, and fields 2, 3 and 4 give 16, 24 and 32. Fields go out in number
    // order and only when nonzero.
    if (DigitalInputGain != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(DigitalInputGain);
    }
    if (DigitalOutputGain != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(DigitalOutputGain);
    }
    if (VoxOnThreshold != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(VoxOnThreshold);
    }
    if (VoxOffThreshold != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(VoxOffThreshold);
    }
    // Unknown fields are written last, after the known ones, so data this class cannot interpret
    // passes through unchanged.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must add up exactly what WriteTo emits, because a parent uses this number as the length
    // prefix when the message is nested. Each field costs one tag byte plus its varint: a gain of
    // 300 takes 1 + 2 = 3 bytes, while any negative value takes 1 + 10 = 11 because int32 is
    // sign-extended to 64 bits.
    int size = 0;
    if (DigitalInputGain != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DigitalInputGain);
    }
    if (DigitalOutputGain != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DigitalOutputGain);
    }
    if (VoxOnThreshold != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoxOnThreshold);
    }
    if (VoxOffThreshold != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoxOffThreshold);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RdisChannelRadioParameters other) {
    // A null source changes nothing. Only nonzero values overwrite, so a merge can never reset a
    // field to 0; assign the property directly for that.
    if (other == null) {
      return;
    }
    if (other.DigitalInputGain != 0) {
      DigitalInputGain = other.DigitalInputGain;
    }
    if (other.DigitalOutputGain != 0) {
      DigitalOutputGain = other.DigitalOutputGain;
    }
    if (other.VoxOnThreshold != 0) {
      VoxOnThreshold = other.VoxOnThreshold;
    }
    if (other.VoxOffThreshold != 0) {
      VoxOffThreshold = other.VoxOffThreshold;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of the input or of the current length-limited
    // nested message. A field that appears twice simply overwrites, so the last value wins, and
    // zeros read from the wire are stored too, unlike in MergeFrom(other).
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any other tag, including a known field number arriving with an unexpected wire type,
          // is stored among the unknown fields instead of failing the parse.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          DigitalInputGain = input.ReadInt32();
          break;
        }
        case 16: {
          DigitalOutputGain = input.ReadInt32();
          break;
        }
        case 24: {
          VoxOnThreshold = input.ReadInt32();
          break;
        }
        case 32: {
          VoxOffThreshold = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Channel remote parameters message
/// </summary>
public sealed class RdisChannelRemoteParameters : pb::IMessage<RdisChannelRemoteParameters>
{
  private static readonly pb::MessageParser<RdisChannelRemoteParameters> _parser = new pb::MessageParser<RdisChannelRemoteParameters>(() => new RdisChannelRemoteParameters());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RdisChannelRemoteParameters> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Position 11 in the same RdisReflection message list.
    get { return global::RdisReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisChannelRemoteParameters() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisChannelRemoteParameters(RdisChannelRemoteParameters other) : this() {
    // Strings are immutable, so copying the reference already gives an independent copy.
    remoteIp_ = other.remoteIp_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisChannelRemoteParameters Clone() {
    return new RdisChannelRemoteParameters(this);
  }

  /// <summary>Field number for the "RemoteIp" field.</summary>
  public const int RemoteIpFieldNumber = 1;
  /// <summary>
  /// The empty string is the default and means unset: it is not written and does not overwrite in
  /// MergeFrom. The text is stored as given, and nothing checks that it is a valid IP address.
  /// </summary>
  private string remoteIp_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string RemoteIp {
    get { return remoteIp_; }
    set {
      // Null throws ArgumentNullException; assign an empty string to clear the value instead.
      remoteIp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RdisChannelRemoteParameters);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RdisChannelRemoteParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Uses ordinal, case-sensitive string comparison.
    if (RemoteIp != other.RemoteIp) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // An empty address adds nothing, matching how WriteTo and Equals treat it as the default.
    if (RemoteIp.Length != 0) hash ^= RemoteIp.GetHashCode();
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
    if (RemoteIp.Length != 0) {
      // Tag 10 is field 1 with wire type 2, length-delimited: (1<<3)|2 = 10. The string follows as
      // a varint byte count and its UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(RemoteIp);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (RemoteIp.Length != 0) {
      // One tag byte, the length varint and the UTF-8 bytes: an 8-character ASCII value costs 1 +
      // 1 + 8 = 10 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RemoteIp);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RdisChannelRemoteParameters other) {
    if (other == null) {
      return;
    }
    // An empty source address leaves the current one in place.
    if (other.RemoteIp.Length != 0) {
      RemoteIp = other.RemoteIp;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // If the field appears more than once, the last string read is kept.
        case 10: {
          RemoteIp = input.ReadString();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Radio port message
/// </summary>
public sealed class RdisRadioPort : pb::IMessage<RdisRadioPort>
{
  private static readonly pb::MessageParser<RdisRadioPort> _parser = new pb::MessageParser<RdisRadioPort>(() => new RdisRadioPort());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RdisRadioPort> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Position 12 in the RdisReflection message list.
    get { return global::RdisReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRadioPort() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRadioPort(RdisRadioPort other) : this() {
    id_ = other.id_;
    name_ = other.name_;
    radioPortMode_ = other.radioPortMode_;
    oldRemoteIp_ = other.oldRemoteIp_;
    // Nested parameter messages are deep-cloned when present and stay null when absent, so the
    // copy shares no mutable sub-object with the source.
    generalParameters_ = other.generalParameters_ != null ? other.generalParameters_.Clone() : null;
    radioParameters_ = other.radioParameters_ != null ? other.radioParameters_.Clone() : null;
    remoteParameters_ = other.remoteParameters_ != null ? other.remoteParameters_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRadioPort Clone() {
    return new RdisRadioPort(this);
  }

  /// <summary>Field number for the "Id" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// Id 0 is the default and cannot be told apart from an unset id.
  /// </summary>
  private int id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "Name" field.</summary>
  public const int NameFieldNumber = 2;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "RadioPortMode" field.</summary>
  public const int RadioPortModeFieldNumber = 3;
  /// <summary>
  /// Invalid (0) is the default. A port in this mode sends no mode bytes and reads
  /// back as this mode.
  /// </summary>
  private global::RdisRadioPortMode radioPortMode_ = global::RdisRadioPortMode.Invalid;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RdisRadioPortMode RadioPortMode {
    get { return radioPortMode_; }
    set {
      radioPortMode_ = value;
    }
  }

  /// <summary>Field number for the "OldRemoteIp" field.</summary>
  public const int OldRemoteIpFieldNumber = 4;
  /// <summary>
  /// A top-level address string separate from RemoteParameters.RemoteIp; the two are independent
  /// fields and nothing in this class keeps them in step.
  /// </summary>
  private string oldRemoteIp_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string OldRemoteIp {
    get { return oldRemoteIp_; }
    set {
      oldRemoteIp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "GeneralParameters" field.</summary>
  public const int GeneralParametersFieldNumber = 10;
  /// <summary>
  /// Null means the sub-message is absent and nothing is written for it; an empty instance still
  /// counts as present and goes out as a tag with length 0.
  /// </summary>
  private global::RdisChannelGeneralParameters generalParameters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RdisChannelGeneralParameters GeneralParameters {
    get { return generalParameters_; }
    set {
      generalParameters_ = value;
    }
  }

  /// <summary>Field number for the "RadioParameters" field.</summary>
  public const int RadioParametersFieldNumber = 11;
  /// <summary>
  /// Same presence rule as GeneralParameters: null is absent, while any instance, even an all-zero
  /// one, is present.
  /// </summary>
  private global::RdisChannelRadioParameters radioParameters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RdisChannelRadioParameters RadioParameters {
    get { return radioParameters_; }
    set {
      radioParameters_ = value;
    }
  }

  /// <summary>Field number for the "RemoteParameters" field.</summary>
  public const int RemoteParametersFieldNumber = 12;
  private global::RdisChannelRemoteParameters remoteParameters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::RdisChannelRemoteParameters RemoteParameters {
    get { return remoteParameters_; }
    set {
      remoteParameters_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RdisRadioPort);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RdisRadioPort other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (Name != other.Name) return false;
    if (RadioPortMode != other.RadioPortMode) return false;
    if (OldRemoteIp != other.OldRemoteIp) return false;
    // object.Equals handles null on either side: two absent sub-messages are equal, while absent
    // against present is unequal even when the present one holds only defaults.
    if (!object.Equals(GeneralParameters, other.GeneralParameters)) return false;
    if (!object.Equals(RadioParameters, other.RadioParameters)) return false;
    if (!object.Equals(RemoteParameters, other.RemoteParameters)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Id != 0) hash ^= Id.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    // The mode is hashed only when it is not Invalid, following the same default-skipping rule as
    // the other fields.
    if (RadioPortMode != global::RdisRadioPortMode.Invalid) hash ^= RadioPortMode.GetHashCode();
    if (OldRemoteIp.Length != 0) hash ^= OldRemoteIp.GetHashCode();
    if (generalParameters_ != null) hash ^= GeneralParameters.GetHashCode();
    if (radioParameters_ != null) hash ^= RadioParameters.GetHashCode();
    if (remoteParameters_ != null) hash ^= RemoteParameters.GetHashCode();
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
    if (Id != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Id);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    // The mode goes out as an enum varint under tag 24, which is (3<<3)|0.
    if (RadioPortMode != global::RdisRadioPortMode.Invalid) {
      output.WriteRawTag(24);
      output.WriteEnum((int) RadioPortMode);
    }
    if (OldRemoteIp.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(OldRemoteIp);
    }
    if (generalParameters_ != null) {
      // Field numbers 10, 11 and 12 with wire type 2 give tags (10<<3)|2 = 82, 90 and 98; each
      // nested message follows as a varint length and then its own bytes.
      output.WriteRawTag(82);
      output.WriteMessage(GeneralParameters);
    }
    if (radioParameters_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(RadioParameters);
    }
    if (remoteParameters_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(RemoteParameters);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Id != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (RadioPortMode != global::RdisRadioPortMode.Invalid) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RadioPortMode);
    }
    if (OldRemoteIp.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OldRemoteIp);
    }
    if (generalParameters_ != null) {
      // Nested sizes include the length prefix: a RadioParameters holding only DigitalInputGain
      // 300 is 3 bytes long, so it adds 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GeneralParameters);
    }
    if (radioParameters_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RadioParameters);
    }
    if (remoteParameters_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RemoteParameters);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars follow the same rule as in the nested messages. Nonzero numbers, nonempty strings and
  /// a mode other than Invalid overwrite, while defaults are ignored. Nested
  /// parameters are merged field by field into the existing objects rather than replaced.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RdisRadioPort other) {
    if (other == null) {
      return;
    }
    // Scalars merge here one by one, so a source with only a Name set changes nothing but Name.
    if (other.Id != 0) {
      Id = other.Id;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.RadioPortMode != global::RdisRadioPortMode.Invalid) {
      RadioPortMode = other.RadioPortMode;
    }
    if (other.OldRemoteIp.Length != 0) {
      OldRemoteIp = other.OldRemoteIp;
    }
    if (other.generalParameters_ != null) {
      // An empty target is created first, so the merge fills a separate object and this port never
      // shares other's sub-message instance.
      if (generalParameters_ == null) {
        GeneralParameters = new global::RdisChannelGeneralParameters();
      }
      GeneralParameters.MergeFrom(other.GeneralParameters);
    }
    if (other.radioParameters_ != null) {
      if (radioParameters_ == null) {
        RadioParameters = new global::RdisChannelRadioParameters();
      }
      RadioParameters.MergeFrom(other.RadioParameters);
    }
    if (other.remoteParameters_ != null) {
      if (remoteParameters_ == null) {
        RemoteParameters = new global::RdisChannelRemoteParameters();
      }
      RemoteParameters.MergeFrom(other.RemoteParameters);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until the end of this port's bytes, so when the port is nested in a configuration, the
    // loop stops at the port's length prefix.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Id = input.ReadInt32();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 24: {
          // The cast accepts any number, so a mode value not defined in RdisRadioPortMode is
          // stored as it is and written back unchanged.
          RadioPortMode = (global::RdisRadioPortMode) input.ReadEnum();
          break;
        }
        case 34: {
          OldRemoteIp = input.ReadString();
          break;
        }
        case 82: {
          // When tag 82 occurs more than once, the later occurrence merges into the object made
          // for the first instead of replacing it, which is how protobuf treats a repeated
          // singular message field.
          if (generalParameters_ == null) {
            GeneralParameters = new global::RdisChannelGeneralParameters();
          }
          input.ReadMessage(GeneralParameters);
          break;
        }
        case 90: {
          // Same rule for tag 90: an existing RadioParameters is merged into, and a new one is
          // created only when it is absent.
          if (radioParameters_ == null) {
            RadioParameters = new global::RdisChannelRadioParameters();
          }
          input.ReadMessage(RadioParameters);
          break;
        }
        case 98: {
          if (remoteParameters_ == null) {
            RemoteParameters = new global::RdisChannelRemoteParameters();
          }
          input.ReadMessage(RemoteParameters);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Radio port configuration message
/// </summary>
public sealed class RdisRadioPortConfiguration : pb::IMessage<RdisRadioPortConfiguration>
{
  private static readonly pb::MessageParser<RdisRadioPortConfiguration> _parser = new pb::MessageParser<RdisRadioPortConfiguration>(() => new RdisRadioPortConfiguration());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RdisRadioPortConfiguration> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Position 13 in the RdisReflection message list.
    get { return global::RdisReflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRadioPortConfiguration() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRadioPortConfiguration(RdisRadioPortConfiguration other) : this() {
    // RepeatedField.Clone also clones each RdisRadioPort element, so the copy's ports are
    // independent objects.
    radioPorts_ = other.radioPorts_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RdisRadioPortConfiguration Clone() {
    return new RdisRadioPortConfiguration(this);
  }

  /// <summary>Field number for the "RadioPorts" field.</summary>
  public const int RadioPortsFieldNumber = 1;
  /// <summary>
  /// Codec for field 1 as length-delimited messages with tag 10; WriteTo, CalculateSize and
  /// AddEntriesFrom all use it, so each port is framed as its own tag, length and body.
  /// </summary>
  private static readonly pb::FieldCodec<global::RdisRadioPort> _repeated_radioPorts_codec
      = pb::FieldCodec.ForMessage(10, global::RdisRadioPort.Parser);
  /// <summary>
  /// Readonly and exposed only through a getter: callers add, remove and edit ports through the
  /// returned list, and the list itself is never replaced, not even by MergeFrom.
  /// </summary>
  private readonly pbc::RepeatedField<global::RdisRadioPort> radioPorts_ = new pbc::RepeatedField<global::RdisRadioPort>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::RdisRadioPort> RadioPorts {
    get { return radioPorts_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RdisRadioPortConfiguration);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RdisRadioPortConfiguration other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares ports element by element in order, so the same ports in a different order are
    // unequal.
    if(!radioPorts_.Equals(other.radioPorts_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The list's hash is always mixed in; an empty list still contributes its own hash value.
    hash ^= radioPorts_.GetHashCode();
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
    // An empty list writes nothing. Two ports go out as tag 10, length, first port, then tag 10,
    // length, second port.
    radioPorts_.WriteTo(output, _repeated_radioPorts_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    // Counts one tag byte, the length varint and the body for each port, matching what WriteTo
    // emits.
    size += radioPorts_.CalculateSize(_repeated_radioPorts_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RdisRadioPortConfiguration other) {
    if (other == null) {
      return;
    }
    // Appends other's ports after the existing ones without matching by Id, so merging the same
    // configuration twice lists every port twice. The appended items are the same objects held by
    // other, not clones.
    radioPorts_.Add(other.radioPorts_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Each tag-10 entry is parsed into a new RdisRadioPort and appended, so ports read from
          // the stream follow any already in the list.
          radioPorts_.AddEntriesFrom(input, _repeated_radioPorts_codec);
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
