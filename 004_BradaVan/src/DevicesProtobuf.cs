/*
 * Defines the wire messages and type metadata for a device-management API. DevicesReflection
 * builds one file descriptor, the first time it is used, from serialized descriptor bytes embedded
 * as base64. That descriptor depends on CommonReflection's descriptor, and it pairs each message
 * type with its parser and property names. CfgItem is one of those messages, holding an integer
 * Ciid and a string Value. It gets its own descriptor from entry 0 of the file's message types,
 * and it writes and reads itself in the protobuf binary format through WriteTo, CalculateSize and
 * the two MergeFrom overloads.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

/// <summary>Holder for reflection information generated from devices.proto</summary>
public static class DevicesReflection {

  #region Descriptor
  /// <summary>
  /// Set once by the static constructor, which the runtime runs before any static member is
  /// reached, so Descriptor never returns an unset value to callers.
  /// </summary>
  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get {
      return descriptor;
    }
  }
  #endregion


  #region Static constructor
  /// <summary>
  /// Decodes the embedded bytes and builds the descriptor once per application domain; if decoding
  /// or building throws, the type becomes unusable for the rest of the process.
  /// </summary>
  static DevicesReflection() {
    // The pieces are joined into a single base64 text before decoding, so editing or reordering
    // any piece corrupts the descriptor bytes or makes FromBase64String throw a FormatException.
    byte[] descriptorData = global::System.Convert.FromBase64String(
      string.Concat(
        "Cg1kZXZpY2VzLnByb3RvGgxjb21tb24ucHJvdG8iJgoHQ2ZnSXRlbRIMCgRj",
        "aWlkGAEgASgFEg0KBXZhbHVlGAIgASgJIjEKDURldmljZVByb2ZpbGUSCgoC",
        "aWQYASABKAUSFAoMZGlzcGxheV9uYW1lGAIgASgJItABCgZEZXZpY2USCgoC",
        "aWQYASABKAMSFAoMZGlzcGxheV9uYW1lGAIgASgJEhcKD2NyZWF0b3JfdXNl",
        "cl9pZBgDIAEoAxIQCghsb2dvbl9pZBgEIAEoCRIQCghwYXNzd29yZBgFIAEo",
        "CRITCgtkZXZpY2Vfa2luZBgGIAEoBRITCgtwaHlzaWNhbF9pZBgHIAEoCRIQ",
        "Cghwcmlvcml0eRgIIAEoBRIaCghjZmdfaXRlbRgPIAMoCzIILkNmZ0l0ZW0S",
        "DwoHZGVsZXRlZBgUIAEoCCI1ChdEZXZpY2VzR2V0QWxsRGV2aWNlc1JlcRIa",
        "CgZjb21tb24YASABKAsyCi5Db21tb25SZXEidwoYRGV2aWNlc0dldEFsbERl",
        "dmljZXNSZXNwEhsKBmNvbW1vbhgBIAEoCzILLkNvbW1vblJlc3ASFwoGZGV2",
        "aWNlGAIgAygLMgcuRGV2aWNlEiUKDWRldmljZVByb2ZpbGUYAyADKAsyDi5E",
        "ZXZpY2VQcm9maWxlIkQKEERldmljZXNDcmVhdGVSZXESGgoGY29tbW9uGAEg",
        "ASgLMgouQ29tbW9uUmVxEhQKDGRpc3BsYXlfbmFtZRgDIAEoCSJDChFEZXZp",
        "Y2VzQ3JlYXRlUmVzcBIbCgZjb21tb24YASABKAsyCy5Db21tb25SZXNwEhEK",
        "CWRldmljZV9pZBgCIAEoAyJBChBEZXZpY2VzRGVsZXRlUmVxEhoKBmNvbW1v",
        "bhgBIAEoCzIKLkNvbW1vblJlcRIRCglkZXZpY2VfaWQYAiABKAMiRwoQRGV2",
        "aWNlc1VwZGF0ZVJlcRIaCgZjb21tb24YASABKAsyCi5Db21tb25SZXESFwoG",
        "ZGV2aWNlGAIgASgLMgcuRGV2aWNlImEKFURldmljZXNVcGRhdGVDaUFjdGlv",
        "bhIaCgZjb21tb24YASABKAsyCi5Db21tb25SZXESGgoIY2ZnX2l0ZW0YAyAD",
        "KAsyCC5DZmdJdGVtEhAKCGRldmljZUlkGAQgASgDIlUKEkRldmljZXNSZWdp",
        "c3RlclJlcRIaCgZjb21tb24YASABKAsyCi5Db21tb25SZXESEQoJZGV2aWNl",
        "X2lkGAIgASgDEhAKCGdyb3VwX2lkGAMgASgFIk4KE0RldmljZXNSZWdpc3Rl",
        "clJlc3ASGwoGY29tbW9uGAEgASgLMgsuQ29tbW9uUmVzcBIaCghjZmdfaXRl",
        "bRgCIAMoCzIILkNmZ0l0ZW0iVwoURGV2aWNlc0RlcmVnaXN0ZXJSZXESGgoG",
        "Y29tbW9uGAEgASgLMgouQ29tbW9uUmVxEhEKCWRldmljZV9pZBgCIAEoAxIQ",
        "Cghncm91cF9pZBgDIAEoBSJWChdEZXZpY2VzRGV2aWNlVXBkYXRlZEV2dBIa",
        "CgZjb21tb24YASABKAsyCi5Db21tb25FdnQSHwoOdXBkYXRlZF9kZXZpY2UY",
        "AiABKAsyBy5EZXZpY2UiYAoTRGV2aWNlc0NpVXBkYXRlZEV2dBIaCgZjb21t",
        "b24YASABKAsyCi5Db21tb25FdnQSGgoIY2ZnX2l0ZW0YAiADKAsyCC5DZmdJ",
        "dGVtEhEKCWRldmljZV9pZBgDIAEoAyJZCiBEZXZpY2VzR2V0RGVmYXVsdFBy",
        "b2ZpbGVJdGVtc1JlcRIaCgZjb21tb24YASABKAsyCi5Db21tb25SZXESGQoR",
        "ZGV2aWNlX3Byb2ZpbGVfaWQYAiABKAUiXAohRGV2aWNlc0dldERlZmF1bHRQ",
        "cm9maWxlSXRlbXNSZXNwEhsKBmNvbW1vbhgBIAEoCzILLkNvbW1vblJlc3AS",
        "GgoIY2ZnX2l0ZW0YAiADKAsyCC5DZmdJdGVtIrIHCg1EZXZpY2VzQXBpUGR1",
        "EjcKE2dldF9hbGxfZGV2aWNlc19yZXEYAiABKAsyGC5EZXZpY2VzR2V0QWxs",
        "RGV2aWNlc1JlcUgAEjkKFGdldF9hbGxfZGV2aWNlc19yZXNwGAMgASgLMhku",
        "RGV2aWNlc0dldEFsbERldmljZXNSZXNwSAASKwoMcmVnaXN0ZXJfcmVxGAQg",
        "ASgLMhMuRGV2aWNlc1JlZ2lzdGVyUmVxSAASLQoNcmVnaXN0ZXJfcmVzcBgF",
        "IAEoCzIULkRldmljZXNSZWdpc3RlclJlc3BIABIvCg5kZXJlZ2lzdGVyX3Jl",
        "cRgPIAEoCzIVLkRldmljZXNEZXJlZ2lzdGVyUmVxSAASJwoPZGVyZWdpc3Rl",
        "cl9yZXNwGBAgASgLMgwuR2VuZXJpY1Jlc3BIABInCgpjcmVhdGVfcmVxGAYg",
        "ASgLMhEuRGV2aWNlc0NyZWF0ZVJlcUgAEikKC2NyZWF0ZV9yZXNwGAcgASgL",
        "MhIuRGV2aWNlc0NyZWF0ZVJlc3BIABInCgpkZWxldGVfcmVxGAggASgLMhEu",
        "RGV2aWNlc0RlbGV0ZVJlcUgAEiMKC2RlbGV0ZV9yZXNwGAkgASgLMgwuR2Vu",
        "ZXJpY1Jlc3BIABInCgp1cGRhdGVfcmVxGAogASgLMhEuRGV2aWNlc1VwZGF0",
        "ZVJlcUgAEiMKC3VwZGF0ZV9yZXNwGAsgASgLMgwuR2VuZXJpY1Jlc3BIABIy",
        "ChB1cGRhdGVfY2lfYWN0aW9uGAwgASgLMhYuRGV2aWNlc1VwZGF0ZUNpQWN0",
        "aW9uSAASSgodZ2V0X2RlZmF1bHRfcHJvZmlsZV9pdGVtc19yZXEYDSABKAsy",
        "IS5EZXZpY2VzR2V0RGVmYXVsdFByb2ZpbGVJdGVtc1JlcUgAEkwKHmdldF9k",
        "ZWZhdWx0X3Byb2ZpbGVfaXRlbXNfcmVzcBgOIAEoCzIiLkRldmljZXNHZXRE",
        "ZWZhdWx0UHJvZmlsZUl0ZW1zUmVzcEgAEjYKEmRldmljZV91cGRhdGVkX2V2",
        "dBgcIAEoCzIYLkRldmljZXNEZXZpY2VVcGRhdGVkRXZ0SAASLgoOY2lfdXBk",
        "YXRlZF9ldnQYHSABKAsyFC5EZXZpY2VzQ2lVcGRhdGVkRXZ0SAASJQoObm9f",
        "c2Vzc2lvbl9ldnQYHiABKAsyCy5HZW5lcmljRXZ0SAASHgoJZXJyb3JfZXZ0",
        "GB8gASgLMgkuRXJyb3JFdnRIAEIKCghwZHVfYXJnc0I4CiVzeXRlY2gucmFk",
        "aXVzLmNvbW1vbi5wcm90b2J1Zi5kZXZpY2VzQg9EZXZpY2VzUHJvdG9idWZi",
        "BnByb3RvMw=="));
    // Passing CommonReflection.Descriptor as a dependency runs that class's initialization first.
    // Each GeneratedClrTypeInfo binds a CLR type and parser to the descriptor's message at the
    // same position, and lists property names in field order. The DevicesApiPdu entry also names
    // its oneof, PduArgs.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::CommonReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::CfgItem), global::CfgItem.Parser, new[]{ "Ciid", "Value" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DeviceProfile), global::DeviceProfile.Parser, new[]{ "Id", "DisplayName" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Device), global::Device.Parser, new[]{ "Id", "DisplayName", "CreatorUserId", "LogonId", "Password", "DeviceKind", "PhysicalId", "Priority", "CfgItem", "Deleted" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesGetAllDevicesReq), global::DevicesGetAllDevicesReq.Parser, new[]{ "Common" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesGetAllDevicesResp), global::DevicesGetAllDevicesResp.Parser, new[]{ "Common", "Device", "DeviceProfile" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesCreateReq), global::DevicesCreateReq.Parser, new[]{ "Common", "DisplayName" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesCreateResp), global::DevicesCreateResp.Parser, new[]{ "Common", "DeviceId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesDeleteReq), global::DevicesDeleteReq.Parser, new[]{ "Common", "DeviceId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesUpdateReq), global::DevicesUpdateReq.Parser, new[]{ "Common", "Device" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesUpdateCiAction), global::DevicesUpdateCiAction.Parser, new[]{ "Common", "CfgItem", "DeviceId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesRegisterReq), global::DevicesRegisterReq.Parser, new[]{ "Common", "DeviceId", "GroupId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesRegisterResp), global::DevicesRegisterResp.Parser, new[]{ "Common", "CfgItem" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesDeregisterReq), global::DevicesDeregisterReq.Parser, new[]{ "Common", "DeviceId", "GroupId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesDeviceUpdatedEvt), global::DevicesDeviceUpdatedEvt.Parser, new[]{ "Common", "UpdatedDevice" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesCiUpdatedEvt), global::DevicesCiUpdatedEvt.Parser, new[]{ "Common", "CfgItem", "DeviceId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesGetDefaultProfileItemsReq), global::DevicesGetDefaultProfileItemsReq.Parser, new[]{ "Common", "DeviceProfileId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesGetDefaultProfileItemsResp), global::DevicesGetDefaultProfileItemsResp.Parser, new[]{ "Common", "CfgItem" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::DevicesApiPdu), global::DevicesApiPdu.Parser, new[]{ "GetAllDevicesReq", "GetAllDevicesResp", "RegisterReq", "RegisterResp", "DeregisterReq", "DeregisterResp", "CreateReq", "CreateResp", "DeleteReq", "DeleteResp", "UpdateReq", "UpdateResp", "UpdateCiAction", "GetDefaultProfileItemsReq", "GetDefaultProfileItemsResp", "DeviceUpdatedEvt", "CiUpdatedEvt", "NoSessionEvt", "ErrorEvt" }, new[]{ "PduArgs" }, null, null, null)
        }));
  }
  #endregion
}
#region Messages
/// <summary>
/// A message with two fields, where 0 and the empty string are the unset defaults: they are left
/// out of the encoding, hashing and merging.
/// </summary>
public sealed class CfgItem : pb::IMessage<CfgItem> {
  /// <summary>
  /// Shared parser whose factory makes an empty CfgItem; parsing then fills it through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<CfgItem> _parser = new pb::MessageParser<CfgItem>(() => new CfgItem());
  /// <summary>
  /// Holds any fields read from the wire whose tags this class does not handle, so they are written
  /// back out unchanged. It stays null until such a field appears.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CfgItem> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first message type in the descriptor, matching the first
    // entry registered in the static constructor.
    get { return global::DevicesReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CfgItem() {
  }

  /// <summary>
  /// Copies the int and the string reference, which is enough because strings are immutable. It
  /// clones the unknown fields, so changing the copy's unknown fields leaves the original
  /// untouched.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CfgItem(CfgItem other) : this() {
    ciid_ = other.ciid_;
    value_ = other.value_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CfgItem Clone() {
    return new CfgItem(this);
  }

  /// <summary>Field number for the "ciid" field.</summary>
  public const int CiidFieldNumber = 1;
  private int ciid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Ciid {
    get { return ciid_; }
    set {
      ciid_ = value;
    }
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 2;
  /// <summary>
  /// Starts as the empty string rather than null, so the Value.Length checks in the hashing,
  /// writing and merging methods never meet a null.
  /// </summary>
  private string value_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Value {
    get { return value_; }
    set {
      // Throws ArgumentNullException on null, which keeps the non-null invariant that the Length
      // checks rely on.
      value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CfgItem);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CfgItem other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares declared fields first, then the unknown fields; the static Equals treats two null
    // unknown-field sets as equal.
    if (Ciid != other.Ciid) return false;
    if (Value != other.Value) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so an item with Ciid 0 and Value "" hashes
    // to 1 unless unknown fields are present.
    int hash = 1;
    if (Ciid != 0) hash ^= Ciid.GetHashCode();
    if (Value.Length != 0) hash ^= Value.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a JSON-style diagnostic text, not a wire encoding.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with varint wire type, and tag 18 is field 2 with length-delimited wire
    // type. For example, Ciid 5 and Value "ab" produce the bytes 08 05 12 02 61 62.
    if (Ciid != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Ciid);
    }
    if (Value.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Value);
    }
    // Unknown fields are written after the known ones, so round-tripping preserves them.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must give exactly the byte count that WriteTo emits. For Ciid 5 and Value "ab" it is 1+1
    // plus 1+1+2, which is 6. A negative Ciid is sign-extended and counts as 10 varint bytes.
    int size = 0;
    if (Ciid != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ciid);
    }
    if (Value.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null argument is ignored. Only non-default fields overwrite, so merging can never reset Ciid
  /// to 0 or Value to "".
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CfgItem other) {
    if (other == null) {
      return;
    }
    if (other.Ciid != 0) {
      Ciid = other.Ciid;
    }
    if (other.Value.Length != 0) {
      Value = other.Value;
    }
    // Combines both unknown-field sets, keeping this instance's existing entries as well as the
    // other's.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Any tag not matched below,
    // including field 1 sent with another wire type, goes to the unknown fields.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // Reads a varint; a later occurrence of the same field overwrites the earlier one.
          Ciid = input.ReadInt32();
          break;
        }
        case 18: {
          // Reads a length-prefixed UTF-8 string and stores it through the setter, so its null
          // check applies.
          Value = input.ReadString();
          break;
        }
      }
    }
  }
}
#endregion

#endregion
