using System;
using System.Linq;
using Google.Protobuf;

/// <summary>
/// RDIS surrogate for <see cref="IChannelGeneralParameters"/>
/// </summary>
public sealed class RdisChannelGeneralParameters : IMessage<RdisChannelGeneralParameters>
{
  /// <summary>
  /// One parser instance is shared across all reads. Its factory returns a new empty message each
  /// time.
  /// </summary>
  private static readonly MessageParser<RdisChannelGeneralParameters> _parser = new MessageParser<RdisChannelGeneralParameters>(() => new RdisChannelGeneralParameters());
  /// <summary>
  /// Holds unrecognised wire fields so that WriteTo emits them again. It stays null until one is
  /// read.
  /// </summary>
  private UnknownFieldSet _unknownFields;
  /// <summary>Field number for the "GenerateSideTone" field.</summary>
  public const int GenerateSideToneFieldNumber = 1;
  /// <summary>
  /// Field numbers are part of the binary format and must not change. Defaults (false, 0) are never
  /// written, so unset and default look the same after a round trip.
  /// </summary>
  private bool generateSideTone_;
  /// <summary>Field number for the "PatchChannelId" field.</summary>
  public const int PatchChannelIdFieldNumber = 2;
  private int patchChannelId_;

  /// <summary>
  /// Gets the parser.
  /// </summary>
  /// <value>
  /// The parser.
  /// </value>
  public static MessageParser<RdisChannelGeneralParameters> Parser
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
      // Index 9 selects this type's entry in RdisReflection.Descriptor.MessageTypes and must match
      // that list's order.
      return RdisReflection.Descriptor.MessageTypes[9];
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
      return RdisChannelGeneralParameters.Descriptor;
    }
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="RdisChannelGeneralParameters"/> class.
  /// </summary>
  public RdisChannelGeneralParameters()
  {
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="RdisChannelGeneralParameters"/> class.
  /// </summary>
  /// <param name="other">The other.</param>
  public RdisChannelGeneralParameters(RdisChannelGeneralParameters other)
    : this()
  {
    generateSideTone_ = other.generateSideTone_;
    patchChannelId_ = other.patchChannelId_;
    // Unknown fields are copied so the copy writes the same bytes as the source.
    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Clones this instance.
  /// </summary>
  /// <returns>Clone</returns>
  public RdisChannelGeneralParameters Clone()
  {
    return new RdisChannelGeneralParameters(this);
  }

  /// <summary>Gets or sets whether a side tone is generated.</summary>
  public bool GenerateSideTone
  {
    get
    {
      return generateSideTone_;
    }
    set
    {
      generateSideTone_ = value;
    }
  }

  /// <summary>Gets or sets the patch channel id.</summary>
  public int PatchChannelId
  {
    get
    {
      return patchChannelId_;
    }
    set
    {
      patchChannelId_ = value;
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
    // "as" yields null for other types, so such arguments compare unequal.
    return Equals(other as RdisChannelGeneralParameters);
  }

  /// <summary>
  /// Determines whether the specified <see cref="RdisChannelGeneralParameters" />, is equal to this instance.
  /// </summary>
  /// <param name="other">The <see cref="RdisChannelGeneralParameters" /> to compare with this instance.</param>
  /// <returns>
  ///   <c>true</c> if the specified <see cref="RdisChannelGeneralParameters" /> is equal to this instance; otherwise, <c>false</c>.
  /// </returns>
  public bool Equals(RdisChannelGeneralParameters other)
  {
    if (ReferenceEquals(other, null))
    {
      return false;
    }
    if (ReferenceEquals(other, this))
    {
      return true;
    }
    if (GenerateSideTone != other.GenerateSideTone)
    {
      return false;
    }
    if (PatchChannelId != other.PatchChannelId)
    {
      return false;
    }
    // Unrecognised data takes part in equality as well.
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
    // Defaults are skipped, so equal messages hash equally.
    int hash = 1;
    if (GenerateSideTone != false)
    {
      hash ^= GenerateSideTone.GetHashCode();
    }
    if (PatchChannelId != 0)
    {
      hash ^= PatchChannelId.GetHashCode();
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
    // Fields are written in field-number order. The tags are 1 * 8 + 0 = 8 and 2 * 8 + 0 = 16,
    // both single varint bytes.
    if (GenerateSideTone != false)
    {
      output.WriteRawTag(8);
      output.WriteBool(GenerateSideTone);
    }
    if (PatchChannelId != 0)
    {
      output.WriteRawTag(16);
      output.WriteInt32(PatchChannelId);
    }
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
    int size = 0;
    if (GenerateSideTone != false)
    {
      // One tag byte plus one value byte.
      size += 1 + 1;
    }
    if (PatchChannelId != 0)
    {
      // A negative PatchChannelId takes a 10-byte varint, giving 1 + 10 = 11.
      size += 1 + CodedOutputStream.ComputeInt32Size(PatchChannelId);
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
  public void MergeFrom(RdisChannelGeneralParameters other)
  {
    if (other == null)
    {
      return;
    }
    // Only non-default values overwrite, so a merge cannot turn side tone off or set
    // PatchChannelId to 0.
    if (other.GenerateSideTone != false)
    {
      GenerateSideTone = other.GenerateSideTone;
    }
    if (other.PatchChannelId != 0)
    {
      PatchChannelId = other.PatchChannelId;
    }
    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Merges from.
  /// </summary>
  /// <param name="input">The input.</param>
  public void MergeFrom(CodedInputStream input)
  {
    uint tag;
    // ReadTag returns 0 at the end of the input.
    while ((tag = input.ReadTag()) != 0)
    {
      switch (tag)
      {
        // Unrecognised tags are kept, not dropped.
        default:
          _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8:
          {
            // If a field repeats in the input, the last value wins.
            GenerateSideTone = input.ReadBool();
            break;
          }
        case 16:
          {
            PatchChannelId = input.ReadInt32();
            break;
          }
      }
    }
  }
}
