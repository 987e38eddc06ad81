using System;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Collections;

/// <summary>
/// RDIS surrogate for the <see cref="ICockpitCrewInterfaceStation"/>
/// </summary>
public sealed class RdisCrewStation : IMessage<RdisCrewStation>
{
  /// <summary>
  /// One parser instance is shared across all reads. Its factory returns a new empty message each
  /// time, so nothing parsed is ever shared between results.
  /// </summary>
  private static readonly MessageParser<RdisCrewStation> _parser = new MessageParser<RdisCrewStation>(() => new RdisCrewStation());
  /// <summary>
  /// Holds fields read from the wire that this type does not recognise. They are kept so that
  /// WriteTo sends them back out and data written by a wider schema survives a parse and write
  /// cycle. The field stays null until such a field is read.
  /// </summary>
  private UnknownFieldSet _unknownFields;
  /// <summary>Field number for the "Id" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// Field numbers are part of the binary format and must not change, or data written earlier is
  /// misread. Every field starts at its wire default (0 or false). Defaults are never written, so
  /// after a round trip an unset field and a field set to 0 look the same.
  /// </summary>
  private int id_;
  /// <summary>Field number for the "IsActive" field.</summary>
  public const int IsActiveFieldNumber = 2;
  private bool isActive_;
  /// <summary>Field number for the "MainVolumeLevelLeft" field.</summary>
  public const int MainVolumeLevelLeftFieldNumber = 3;
  private int mainVolumeLevelLeft_;
  /// <summary>Field number for the "MainVolumeLevelRight" field.</summary>
  public const int MainVolumeLevelRightFieldNumber = 4;
  private int mainVolumeLevelRight_;
  /// <summary>Field number for the "BrightnessLevel" field.</summary>
  public const int BrightnessLevelFieldNumber = 5;
  private int brightnessLevel_;
  /// <summary>Field number for the "ContrastLevel" field.</summary>
  public const int ContrastLevelFieldNumber = 6;
  private int contrastLevel_;
  /// <summary>Field number for the "IntercomVolumeLevelLeft" field.</summary>
  public const int IntercomVolumeLevelLeftFieldNumber = 8;
  private int intercomVolumeLevelLeft_;
  /// <summary>Field number for the "IntercomVolumeLevelRight" field.</summary>
  public const int IntercomVolumeLevelRightFieldNumber = 9;
  private int intercomVolumeLevelRight_;
  /// <summary>Field number for the "UseChannelVolumeControl" field.</summary>
  public const int UseChannelVolumeControlFieldNumber = 10;
  private bool useChannelVolumeControl_;
  /// <summary>Field number for the "MicrophoneGainPercent" field.</summary>
  public const int MicrophoneGainPercentFieldNumber = 12;
  private int microphoneGainPercent_;
  /// <summary>Field number for the "SelectedTranmissionChannel" field.</summary>
  public const int SelectedTranmissionChannelFieldNumber = 21;
  private int selectedTranmissionChannel_;
  /// <summary>Field number for the "SelectedChannel" field.</summary>
  public const int SelectedChannelFieldNumber = 22;
  private int selectedChannel_;
  /// <summary>Field number for the "PttButtonMode" field.</summary>
  public const int PttButtonModeFieldNumber = 23;
  private int pttButtonMode_;
  /// <summary>Field number for the "RadioSelected" field.</summary>
  public const int RadioSelectedFieldNumber = 24;
  private bool radioSelected_;
  /// <summary>Field number for the "Name" field.</summary>
  public const int NameFieldNumber = 11;
  /// <summary>
  /// Starts as an empty string rather than null so that the Name.Length checks in WriteTo,
  /// CalculateSize, GetHashCode and MergeFrom never throw.
  /// </summary>
  private string name_ = "";
  /// <summary>Field number for the "Channels" field.</summary>
  public const int ChannelsFieldNumber = 20;
  /// <summary>
  /// The tag 162 is 20 * 8 + 2: field 20 with wire type 2, which is length-delimited.
  /// </summary>
  private static readonly FieldCodec<RdisChannel> _repeated_channels_codec
      = FieldCodec.ForMessage(162, RdisChannel.Parser);
  private readonly RepeatedField<RdisChannel> channels_ = new RepeatedField<RdisChannel>();

  /// <summary>
  /// Gets the parser.
  /// </summary>
  /// <value>
  /// The parser.
  /// </value>
  public static MessageParser<RdisCrewStation> Parser
  {
    get
    {
      return _parser;
    }
  }
  /// <summary>
  /// Gets the descriptor.
  /// </summary>
  /// <value>
  /// The descriptor.
  /// </value>
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
  {
    get
    {
      // Index 8 selects this type's entry in RdisReflection.Descriptor.MessageTypes. It has to
      // stay in step with the order of that list.
      return RdisReflection.Descriptor.MessageTypes[8];
    }
  }

  /// <summary>
  /// Gets the descriptor.
  /// </summary>
  /// <value>
  /// The descriptor.
  /// </value>
  Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor
  {
    get
    {
      return RdisCrewStation.Descriptor;
    }
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="RdisCrewStation"/> class.
  /// </summary>
  public RdisCrewStation()
  {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="RdisCrewStation"/> class.
  /// </summary>
  /// <param name="other">The other.</param>
  public RdisCrewStation(RdisCrewStation other)
      : this()
  {
    id_ = other.id_;
    isActive_ = other.isActive_;
    mainVolumeLevelLeft_ = other.mainVolumeLevelLeft_;
    mainVolumeLevelRight_ = other.mainVolumeLevelRight_;
    brightnessLevel_ = other.brightnessLevel_;
    contrastLevel_ = other.contrastLevel_;
    name_ = other.name_;
    intercomVolumeLevelLeft_ = other.intercomVolumeLevelLeft_;
    intercomVolumeLevelRight_ = other.intercomVolumeLevelRight_;
    useChannelVolumeControl_ = other.useChannelVolumeControl_;
    microphoneGainPercent_ = other.microphoneGainPercent_;
    // The list is cloned rather than shared, so adding or removing channels on the copy leaves the
    // source's list unchanged.
    channels_ = other.channels_.Clone();
    selectedTranmissionChannel_ = other.selectedTranmissionChannel_;
    selectedChannel_ = other.selectedChannel_;
    pttButtonMode_ = other.pttButtonMode_;
    radioSelected_ = other.radioSelected_;
    // Unknown fields are copied too, so the copy writes the same bytes as the source. A null
    // source set stays null.
    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Clones this instance.
  /// </summary>
  /// <returns>Clone</returns>
  public RdisCrewStation Clone()
  {
    return new RdisCrewStation(this);
  }

  /// <summary>Gets or sets the id.</summary>
  public int Id
  {
    get
    {
      return id_;
    }
    set
    {
      id_ = value;
    }
  }

  /// <summary>Gets or sets whether the station is active.</summary>
  public bool IsActive
  {
    get
    {
      return isActive_;
    }
    set
    {
      isActive_ = value;
    }
  }

  /// <summary>Gets or sets the left main volume level.</summary>
  public int MainVolumeLevelLeft
  {
    get
    {
      return mainVolumeLevelLeft_;
    }
    set
    {
      mainVolumeLevelLeft_ = value;
    }
  }

  /// <summary>Gets or sets the right main volume level.</summary>
  public int MainVolumeLevelRight
  {
    get
    {
      return mainVolumeLevelRight_;
    }
    set
    {
      mainVolumeLevelRight_ = value;
    }
  }

  /// <summary>Gets or sets the brightness level.</summary>
  public int BrightnessLevel
  {
    get
    {
      return brightnessLevel_;
    }
    set
    {
      brightnessLevel_ = value;
    }
  }

  /// <summary>Gets or sets the contrast level.</summary>
  public int ContrastLevel
  {
    get
    {
      return contrastLevel_;
    }
    set
    {
      contrastLevel_ = value;
    }
  }

  /// <summary>
  /// Gets or sets the name.
  /// </summary>
  /// <value>
  /// The name.
  /// </value>
  public string Name
  {
    get { return name_; }
    set
    {
      // Null is rejected with ArgumentNullException, which keeps the rule that Name is never null.
      name_ = ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Gets or sets the left intercom volume level.</summary>
  public int IntercomVolumeLevelLeft
  {
    get
    {
      return intercomVolumeLevelLeft_;
    }
    set
    {
      intercomVolumeLevelLeft_ = value;
    }
  }

  /// <summary>Gets or sets the right intercom volume level.</summary>
  public int IntercomVolumeLevelRight
  {
    get
    {
      return intercomVolumeLevelRight_;
    }
    set
    {
      intercomVolumeLevelRight_ = value;
    }
  }

  /// <summary>Gets or sets whether channel volume control is used.</summary>
  public bool UseChannelVolumeControl
  {
    get
    {
      return useChannelVolumeControl_;
    }
    set
    {
      useChannelVolumeControl_ = value;
    }
  }

  /// <summary>Gets or sets the microphone gain in percent.</summary>
  public int MicrophoneGainPercent
  {
    get
    {
      return microphoneGainPercent_;
    }
    set
    {
      microphoneGainPercent_ = value;
    }
  }

  /// <summary>
  /// Gets the channels.
  /// </summary>
  /// <value>
  /// The channels.
  /// </value>
  public RepeatedField<RdisChannel> Channels
  {
    // There is no setter. Callers edit the list in place, and both MergeFrom overloads append to
    // it rather than replace it.
    get { return channels_; }
  }

  /// <summary>Gets or sets the selected transmission channel.</summary>
  public int SelectedTranmissionChannel
  {
    get
    {
      return selectedTranmissionChannel_;
    }
    set
    {
      selectedTranmissionChannel_ = value;
    }
  }

  /// <summary>Gets or sets the selected channel.</summary>
  public int SelectedChannel
  {
    get
    {
      return selectedChannel_;
    }
    set
    {
      selectedChannel_ = value;
    }
  }

  /// <summary>Gets or sets the PTT button mode.</summary>
  public int PttButtonMode
  {
    get
    {
      return pttButtonMode_;
    }
    set
    {
      pttButtonMode_ = value;
    }
  }

  /// <summary>Gets or sets whether the radio is selected.</summary>
  public bool RadioSelected
  {
    get
    {
      return radioSelected_;
    }
    set
    {
      radioSelected_ = value;
    }
  }

  /// <summary>
  /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
  /// </summary>
  /// <param name="other">The <see cref="System.Object" /> to compare with this instance.</param>
  /// <returns>
  ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
  /// </returns>
  public override bool Equals(object other)
  {
    // "as" yields null for any other type, so a non-RdisCrewStation argument compares unequal.
    return Equals(other as RdisCrewStation);
  }

  /// <summary>
  /// Determines whether the specified <see cref="RdisCrewStation" />, is equal to this instance.
  /// </summary>
  /// <param name="other">The <see cref="RdisCrewStation" /> to compare with this instance.</param>
  /// <returns>
  ///   <c>true</c> if the specified <see cref="RdisCrewStation" /> is equal to this instance; otherwise, <c>false</c>.
  /// </returns>
  public bool Equals(RdisCrewStation other)
  {
    if (ReferenceEquals(other, null))
    {
      return false;
    }
    if (ReferenceEquals(other, this))
    {
      return true;
    }
    if (Id != other.Id)
    {
      return false;
    }
    if (IsActive != other.IsActive)
    {
      return false;
    }
    if (MainVolumeLevelLeft != other.MainVolumeLevelLeft)
    {
      return false;
    }
    if (MainVolumeLevelRight != other.MainVolumeLevelRight)
    {
      return false;
    }
    if (BrightnessLevel != other.BrightnessLevel)
    {
      return false;
    }
    if (ContrastLevel != other.ContrastLevel)
    {
      return false;
    }
    if (Name != other.Name)
    {
      return false;
    }
    if (IntercomVolumeLevelLeft != other.IntercomVolumeLevelLeft)
    {
      return false;
    }
    if (IntercomVolumeLevelRight != other.IntercomVolumeLevelRight)
    {
      return false;
    }
    if (UseChannelVolumeControl != other.UseChannelVolumeControl)
    {
      return false;
    }
    if (MicrophoneGainPercent != other.MicrophoneGainPercent)
    {
      return false;
    }
    // Compares the two lists element by element in order. The same channels in a different order
    // compare unequal.
    if (!channels_.Equals(other.channels_))
    {
      return false;
    }
    if (SelectedTranmissionChannel != other.SelectedTranmissionChannel)
    {
      return false;
    }
    if (SelectedChannel != other.SelectedChannel)
    {
      return false;
    }
    if (PttButtonMode != other.PttButtonMode)
    {
      return false;
    }
    if (RadioSelected != other.RadioSelected)
    {
      return false;
    }
    // Unknown fields also take part, so two stations with identical known fields but different
    // unrecognised data compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Returns a hash code for this instance.
  /// </summary>
  /// <returns>
  /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
  /// </returns>
  public override int GetHashCode()
  {
    // Each field is XORed in only when it is not its default. Equal messages therefore always
    // produce equal hashes, which keeps this consistent with Equals.
    int hash = 1;
    if (Id != 0)
    {
      hash ^= Id.GetHashCode();
    }
    if (IsActive != false)
    {
      hash ^= IsActive.GetHashCode();
    }
    if (MainVolumeLevelLeft != 0)
    {
      hash ^= MainVolumeLevelLeft.GetHashCode();
    }
    if (MainVolumeLevelRight != 0)
    {
      hash ^= MainVolumeLevelRight.GetHashCode();
    }
    if (BrightnessLevel != 0)
    {
      hash ^= BrightnessLevel.GetHashCode();
    }
    if (ContrastLevel != 0)
    {
      hash ^= ContrastLevel.GetHashCode();
    }
    if (Name.Length != 0)
    {
      hash ^= Name.GetHashCode();
    }
    if (IntercomVolumeLevelLeft != 0)
    {
      hash ^= IntercomVolumeLevelLeft.GetHashCode();
    }
    if (IntercomVolumeLevelRight != 0)
    {
      hash ^= IntercomVolumeLevelRight.GetHashCode();
    }
    if (UseChannelVolumeControl != false)
    {
      hash ^= UseChannelVolumeControl.GetHashCode();
    }
    if (MicrophoneGainPercent != 0)
    {
      hash ^= MicrophoneGainPercent.GetHashCode();
    }
    // The list is hashed unconditionally. An empty list contributes its own fixed hash.
    hash ^= channels_.GetHashCode();
    if (SelectedTranmissionChannel != 0)
    {
      hash ^= SelectedTranmissionChannel.GetHashCode();
    }
    if (SelectedChannel != 0)
    {
      hash ^= SelectedChannel.GetHashCode();
    }
    if (PttButtonMode != 0)
    {
      hash ^= PttButtonMode.GetHashCode();
    }
    if (RadioSelected != false)
    {
      hash ^= RadioSelected.GetHashCode();
    }
    if (_unknownFields != null)
    {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Returns a <see cref="System.String" /> that represents this instance.
  /// </summary>
  /// <returns>
  /// A <see cref="System.String" /> that represents this instance.
  /// </returns>
  public override string ToString()
  {
    return JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes to.
  /// </summary>
  /// <param name="output">The output.</param>
  public void WriteTo(CodedOutputStream output)
  {
    // Writes fields in ascending field-number order, and only those that are not default. Each raw
    // tag byte is field * 8 + wire type: Id is 1 * 8 + 0 = 8.
    if (Id != 0)
    {
      output.WriteRawTag(8);
      output.WriteInt32(Id);
    }
    if (IsActive != false)
    {
      output.WriteRawTag(16);
      output.WriteBool(IsActive);
    }
    if (MainVolumeLevelLeft != 0)
    {
      output.WriteRawTag(24);
      output.WriteInt32(MainVolumeLevelLeft);
    }
    if (MainVolumeLevelRight != 0)
    {
      output.WriteRawTag(32);
      output.WriteInt32(MainVolumeLevelRight);
    }
    if (BrightnessLevel != 0)
    {
      output.WriteRawTag(40);
      output.WriteInt32(BrightnessLevel);
    }
    if (ContrastLevel != 0)
    {
      output.WriteRawTag(48);
      output.WriteInt32(ContrastLevel);
    }
    if (IntercomVolumeLevelLeft != 0)
    {
      output.WriteRawTag(64);
      output.WriteInt32(IntercomVolumeLevelLeft);
    }
    if (IntercomVolumeLevelRight != 0)
    {
      output.WriteRawTag(72);
      output.WriteInt32(IntercomVolumeLevelRight);
    }
    if (UseChannelVolumeControl != false)
    {
      output.WriteRawTag(80);
      output.WriteBool(UseChannelVolumeControl);
    }
    // Name is field 11 and goes after field 10 to keep numeric order. Its tag 90 is 11 * 8 + 2
    // because strings are length-delimited.
    if (Name.Length != 0)
    {
      output.WriteRawTag(90);
      output.WriteString(Name);
    }
    if (MicrophoneGainPercent != 0)
    {
      output.WriteRawTag(96);
      output.WriteInt32(MicrophoneGainPercent);
    }
    // Each channel is written as its own tag-162 record. An empty list writes nothing.
    channels_.WriteTo(output, _repeated_channels_codec);
    if (SelectedTranmissionChannel != 0)
    {
      // Field 21 gives tag 168, which is above 127, so it takes two varint bytes: (168 & 127) |
      // 128 = 168, then 168 >> 7 = 1. Fields 22 and 24 follow the same pattern.
      output.WriteRawTag(168, 1);
      output.WriteInt32(SelectedTranmissionChannel);
    }
    if (SelectedChannel != 0)
    {
      output.WriteRawTag(176, 1);
      output.WriteInt32(SelectedChannel);
    }
    if (PttButtonMode != 0)
    {
      output.WriteRawTag(184, 1);
      output.WriteInt32(PttButtonMode);
    }
    if (RadioSelected != false)
    {
      output.WriteRawTag(192, 1);
      output.WriteBool(RadioSelected);
    }
    // Unrecognised fields go last, after every known field.
    if (_unknownFields != null)
    {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Calculates the size.
  /// </summary>
  /// <returns>Size</returns>
  public int CalculateSize()
  {
    // Must total exactly the bytes WriteTo emits. The library sizes buffers and length prefixes
    // from this value, so a mismatch corrupts the output.
    int size = 0;
    if (Id != 0)
    {
      // The result is one tag byte plus the varint. Id 300 gives 1 + 2 = 3, while any negative
      // value takes 10 bytes, giving 1 + 10 = 11.
      size += 1 + CodedOutputStream.ComputeInt32Size(Id);
    }
    if (IsActive != false)
    {
      // A bool is one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (MainVolumeLevelLeft != 0)
    {
      size += 1 + CodedOutputStream.ComputeInt32Size(MainVolumeLevelLeft);
    }
    if (MainVolumeLevelRight != 0)
    {
      size += 1 + CodedOutputStream.ComputeInt32Size(MainVolumeLevelRight);
    }
    if (BrightnessLevel != 0)
    {
      size += 1 + CodedOutputStream.ComputeInt32Size(BrightnessLevel);
    }
    if (ContrastLevel != 0)
    {
      size += 1 + CodedOutputStream.ComputeInt32Size(ContrastLevel);
    }
    if (Name.Length != 0)
    {
      size += 1 + CodedOutputStream.ComputeStringSize(Name);
    }
    if (IntercomVolumeLevelLeft != 0)
    {
      size += 1 + CodedOutputStream.ComputeInt32Size(IntercomVolumeLevelLeft);
    }
    if (IntercomVolumeLevelRight != 0)
    {
      size += 1 + CodedOutputStream.ComputeInt32Size(IntercomVolumeLevelRight);
    }
    if (UseChannelVolumeControl != false)
    {
      size += 1 + 1;
    }
    if (MicrophoneGainPercent != 0)
    {
      size += 1 + CodedOutputStream.ComputeInt32Size(MicrophoneGainPercent);
    }
    size += channels_.CalculateSize(_repeated_channels_codec);
    if (SelectedTranmissionChannel != 0)
    {
      // Fields 21 to 24 need two tag bytes, as shown in WriteTo.
      size += 2 + CodedOutputStream.ComputeInt32Size(SelectedTranmissionChannel);
    }
    if (SelectedChannel != 0)
    {
      size += 2 + CodedOutputStream.ComputeInt32Size(SelectedChannel);
    }
    if (PttButtonMode != 0)
    {
      size += 2 + CodedOutputStream.ComputeInt32Size(PttButtonMode);
    }
    if (RadioSelected != false)
    {
      size += 2 + 1;
    }
    if (_unknownFields != null)
    {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges from.
  /// </summary>
  /// <param name="other">The other.</param>
  public void MergeFrom(RdisCrewStation other)
  {
    // A null source leaves this instance unchanged.
    if (other == null)
    {
      return;
    }
    // Only non-default source values overwrite, so a merge can never reset a field to 0, false or
    // "". If this Id is 5 and other's is 0, Id stays 5.
    if (other.Id != 0)
    {
      Id = other.Id;
    }
    if (other.IsActive != false)
    {
      IsActive = other.IsActive;
    }
    if (other.MainVolumeLevelLeft != 0)
    {
      MainVolumeLevelLeft = other.MainVolumeLevelLeft;
    }
    if (other.MainVolumeLevelRight != 0)
    {
      MainVolumeLevelRight = other.MainVolumeLevelRight;
    }
    if (other.BrightnessLevel != 0)
    {
      BrightnessLevel = other.BrightnessLevel;
    }
    if (other.ContrastLevel != 0)
    {
      ContrastLevel = other.ContrastLevel;
    }
    if (other.Name.Length != 0)
    {
      Name = other.Name;
    }
    if (other.IntercomVolumeLevelLeft != 0)
    {
      IntercomVolumeLevelLeft = other.IntercomVolumeLevelLeft;
    }
    if (other.IntercomVolumeLevelRight != 0)
    {
      IntercomVolumeLevelRight = other.IntercomVolumeLevelRight;
    }
    if (other.UseChannelVolumeControl != false)
    {
      UseChannelVolumeControl = other.UseChannelVolumeControl;
    }
    if (other.MicrophoneGainPercent != 0)
    {
      MicrophoneGainPercent = other.MicrophoneGainPercent;
    }
    // Channels are appended, not replaced: merging 3 channels into 2 leaves 5.
    channels_.Add(other.channels_);
    if (other.SelectedTranmissionChannel != 0)
    {
      SelectedTranmissionChannel = other.SelectedTranmissionChannel;
    }
    if (other.SelectedChannel != 0)
    {
      SelectedChannel = other.SelectedChannel;
    }
    if (other.PttButtonMode != 0)
    {
      PttButtonMode = other.PttButtonMode;
    }
    if (other.RadioSelected != false)
    {
      RadioSelected = other.RadioSelected;
    }
    // Unknown fields from both sides are combined.
    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Merges from.
  /// </summary>
  /// <param name="input">The input.</param>
  public void MergeFrom(CodedInputStream input)
  {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0)
    {
      switch (tag)
      {
        // Unrecognised tags are stored rather than dropped, so WriteTo can emit them again.
        default:
          _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8:
          {
            // If a field appears more than once in the input, the last value read wins.
            Id = input.ReadInt32();
            break;
          }
        case 16:
          {
            IsActive = input.ReadBool();
            break;
          }
        case 24:
          {
            MainVolumeLevelLeft = input.ReadInt32();
            break;
          }
        case 32:
          {
            MainVolumeLevelRight = input.ReadInt32();
            break;
          }
        case 40:
          {
            BrightnessLevel = input.ReadInt32();
            break;
          }
        case 48:
          {
            ContrastLevel = input.ReadInt32();
            break;
          }
        case 64:
          {
            IntercomVolumeLevelLeft = input.ReadInt32();
            break;
          }
        case 72:
          {
            IntercomVolumeLevelRight = input.ReadInt32();
            break;
          }
        case 80:
          {
            UseChannelVolumeControl = input.ReadBool();
            break;
          }
        case 90:
          {
            Name = input.ReadString();
            break;
          }
        case 96:
          {
            MicrophoneGainPercent = input.ReadInt32();
            break;
          }
        case 162:
          {
            // Appends to the existing list, so parsing into a non-empty instance adds to its
            // channels.
            channels_.AddEntriesFrom(input, _repeated_channels_codec);
            break;
          }
        // ReadTag has already decoded the two raw bytes (168, 1) into the single value 168.
        case 168:
          {
            SelectedTranmissionChannel = input.ReadInt32();
            break;
          }
        case 176:
          {
            SelectedChannel = input.ReadInt32();
            break;
          }
        case 184:
          {
            PttButtonMode = input.ReadInt32();
            break;
          }
        case 192:
          {
            RadioSelected = input.ReadBool();
            break;
          }
      }
    }
  }
}
