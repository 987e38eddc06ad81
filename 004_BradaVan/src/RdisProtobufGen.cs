#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from rdis.proto</summary>
public static class RdisReflection {
    #region Descriptor
    /// <summary>File descriptor for rdis.proto</summary>
    public static pbr::FileDescriptor Descriptor {
        // The static constructor runs before this getter is first used, so callers always get the
        // finished descriptor. If building it throws, the error surfaces as a
        // TypeInitializationException on every later access to the class.
        get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor, and only read after that.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Runs once per application domain, on first use of RdisReflection. Message classes reach it
    /// through their Descriptor properties, so it runs before any of them needs schema data.
    /// </summary>
    static RdisReflection() {
        // The string pieces are joined and Base64-decoded into the serialized descriptor bytes,
        // which FromGeneratedCode parses below.
        byte[] descriptorData = global::System.Convert.FromBase64String(
            string.Concat(
                "CgpyZGlzLnByb3RvGgxjb21tb24ucHJvdG8iKwoNUmRpc0NzRGF0YVJlcRIa",
                "CgZjb21tb24YASABKAsyCi5Db21tb25SZXEifwoOUmRpc0NzRGF0YVJlc3AS",
                "GwoGY29tbW9uGAEgASgLMgsuQ29tbW9uUmVzcBIjCgljc19jb25maWcYAiAB",
                "KAsyEC5SZGlzQ3Jld1N0YXRpb24SKwoOcnVudGltZUNoYW5uZWwYAyADKAsy",
                "Ey5SdW50aW1lUmRpc0NoYW5uZWwiLQoOUmRpc0NvbmZpZ1Jlc3ASGwoGY29t",
                "bW9uGAEgASgLMgsuQ29tbW9uUmVzcCJZChZSZGlzVXBkYXRlRHNEYXRhQWN0",
                "aW9uEhoKBmNvbW1vbhgBIAEoCzIKLkNvbW1vblJlcRIjCgljc19jb25maWcY",
                "AiABKAsyEC5SZGlzQ3Jld1N0YXRpb24iZgobUmRpc1J1bnRpbWVDaGFubmVs",
                "VXBkYXRlRXZ0EhoKBmNvbW1vbhgBIAEoCzIKLkNvbW1vbkV2dBIrCg5ydW50",
                "aW1lQ2hhbm5lbBgDIAMoCzITLlJ1bnRpbWVSZGlzQ2hhbm5lbCL4AgoKUmRp",
                "c0FwaVBkdRIlCgtjc19kYXRhX3JlcRgBIAEoCzIOLlJkaXNDc0RhdGFSZXFI",
                "ABInCgxjc19kYXRhX3Jlc3AYAiABKAsyDy5SZGlzQ3NEYXRhUmVzcEgAEiEK",
                "CmNvbmZpZ19yZXEYAyABKAsyCy5HZW5lcmljUmVxSAASJgoLY29uZmlnX3Jl",
                "c3AYBCABKAsyDy5SZGlzQ29uZmlnUmVzcEgAEjgKFXVwZGF0ZV9jc19kYXRh",
                "X2FjdGlvbhgFIAEoCzIXLlJkaXNVcGRhdGVEc0RhdGFBY3Rpb25IABJCChpy",
                "dW50aW1lX2NoYW5uZWxfdXBkYXRlX2V2dBgKIAEoCzIcLlJkaXNSdW50aW1l",
                "Q2hhbm5lbFVwZGF0ZUV2dEgAEiUKDm5vX3Nlc3Npb25fZXZ0GBQgASgLMgsu",
                "R2VuZXJpY0V2dEgAEh4KCWVycm9yX2V2dBgVIAEoCzIJLkVycm9yRXZ0SABC",
                "CgoIcGR1X2FyZ3MirQEKElJ1bnRpbWVSZGlzQ2hhbm5lbBIXCg9yYWRpdXND",
                "aGFubmVsSWQYASABKAMSEwoLY2hhbm5lbE5hbWUYAiABKAkSGAoQZGVzdE1l",
                "ZGlhQWRkcmVzcxgDIAEoCRIWCg5teU1lZGlhQWRkcmVzcxgEIAEoCRIOCgZt",
                "eVNzcmMYBSABKA0SEgoKb3RoZXJTc3JjcxgGIAMoDRITCgt1c2VTaWRlVG9u",
                "ZRgHIAEoCCKVAQoLUmRpc0NoYW5uZWwSFwoPcmFkaXVzQ2hhbm5lbElkGAEg",
                "ASgDEhIKCmxpc3RlbkxlZnQYAyABKAgSEwoLbGlzdGVuUmlnaHQYBCABKAgS",
                "EQoJdHhJbmhpYml0GAUgASgIEhcKD3ZvbHVtZUxldmVsTGVmdBgGIAEoBRIY",
                "ChB2b2x1bWVMZXZlbFJpZ2h0GAcgASgFIrYDCg9SZGlzQ3Jld1N0YXRpb24S",
                "CgoCaWQYASABKAUSEAoIaXNBY3RpdmUYAiABKAgSGwoTbWFpblZvbHVtZUxl",
                "dmVsTGVmdBgDIAEoBRIcChRtYWluVm9sdW1lTGV2ZWxSaWdodBgEIAEoBRIX",
                "Cg9icmlnaHRuZXNzTGV2ZWwYBSABKAUSFQoNY29udHJhc3RMZXZlbBgGIAEo",
                "BRIMCgRuYW1lGAsgASgJEh8KF2ludGVyY29tVm9sdW1lTGV2ZWxMZWZ0GAgg",
                "ASgFEiAKGGludGVyY29tVm9sdW1lTGV2ZWxSaWdodBgJIAEoBRIfChd1c2VD",
                "aGFubmVsVm9sdW1lQ29udHJvbBgKIAEoCBIdChVtaWNyb3Bob25lR2FpblBl",
                "cmNlbnQYDCABKAUSHgoIY2hhbm5lbHMYFCADKAsyDC5SZGlzQ2hhbm5lbBIi",
                "ChpzZWxlY3RlZFRyYW5taXNzaW9uQ2hhbm5lbBgVIAEoBRIXCg9zZWxlY3Rl",
                "ZENoYW5uZWwYFiABKAUSFQoNcHR0QnV0dG9uTW9kZRgXIAEoBRIVCg1yYWRp",
                "b1NlbGVjdGVkGBggASgIIlAKHFJkaXNDaGFubmVsR2VuZXJhbFBhcmFtZXRl",
                "cnMSGAoQZ2VuZXJhdGVTaWRlVG9uZRgBIAEoCBIWCg5wYXRjaENoYW5uZWxJ",
                "ZBgCIAEoBSKCAQoaUmRpc0NoYW5uZWxSYWRpb1BhcmFtZXRlcnMSGAoQZGln",
                "aXRhbElucHV0R2FpbhgBIAEoBRIZChFkaWdpdGFsT3V0cHV0R2FpbhgCIAEo",
                "BRIWCg52b3hPblRocmVzaG9sZBgDIAEoBRIXCg92b3hPZmZUaHJlc2hvbGQY",
                "BCABKAUiLwobUmRpc0NoYW5uZWxSZW1vdGVQYXJhbWV0ZXJzEhAKCHJlbW90",
                "ZUlwGAEgASgJIpECCg1SZGlzUmFkaW9Qb3J0EgoKAmlkGAEgASgFEgwKBG5h",
                "bWUYAiABKAkSKQoNcmFkaW9Qb3J0TW9kZRgDIAEoDjISLlJkaXNSYWRpb1Bv",
                "cnRNb2RlEhMKC29sZFJlbW90ZUlwGAQgASgJEjgKEWdlbmVyYWxQYXJhbWV0",
                "ZXJzGAogASgLMh0uUmRpc0NoYW5uZWxHZW5lcmFsUGFyYW1ldGVycxI0Cg9y",
                "YWRpb1BhcmFtZXRlcnMYCyABKAsyGy5SZGlzQ2hhbm5lbFJhZGlvUGFyYW1l",
                "dGVycxI2ChByZW1vdGVQYXJhbWV0ZXJzGAwgASgLMhwuUmRpc0NoYW5uZWxS",
                "ZW1vdGVQYXJhbWV0ZXJzIkAKGlJkaXNSYWRpb1BvcnRDb25maWd1cmF0aW9u",
                "EiIKCnJhZGlvUG9ydHMYASADKAsyDi5SZGlzUmFkaW9Qb3J0InQKF1JkaXNT",
                "eXN0ZW1Db25maWd1cmF0aW9uEhIKCnN5c3RlbU5hbWUYAiABKAkSGQoRc3lz",
                "dGVtRGVzY3JpcHRpb24YAyABKAkSDQoFbm90ZXMYBCABKAkSGwoTZ2VuZXJh",
                "dGVJY3NTaWRlVG9uZRgKIAEoCCKgAQoVUmRpc0NvbmZpZ19EZXByZWNhdGVk",
                "Ei8KCnJhZGlvUG9ydHMYASABKAsyGy5SZGlzUmFkaW9Qb3J0Q29uZmlndXJh",
                "dGlvbhImCgxjcmV3U3RhdGlvbnMYAiADKAsyEC5SZGlzQ3Jld1N0YXRpb24S",
                "LgoMc3lzdGVtQ29uZmlnGAMgASgLMhguUmRpc1N5c3RlbUNvbmZpZ3VyYXRp",
                "b24iNAoKUmRpc0NvbmZpZxImCgxjcmV3U3RhdGlvbnMYAiADKAsyEC5SZGlz",
                "Q3Jld1N0YXRpb24iRgoIUmRpc1Jlc3ASIwoKcmVzdWx0Q29kZRgBIAEoDjIP",
                "LlJkaXNSZXN1bHRDb2RlEhUKDXJlc3VsdE1lc3NhZ2UYAiABKAkiNgoMUmRp",
                "c0xvZ29uUmVxEg8KB2xvZ29uSWQYASABKAkSFQoNdmVyc2lvblN0cmluZxgC",
                "IAEoCSIOCgxHZXRDb25maWdSZXEiJQoOUmRpc1N5c3RlbUluZm8SEwoLYWxs",
                "VmVyc2lvbnMYASADKAkijQEKDUdldENvbmZpZ1Jlc3ASIwoKcmVzdWx0Q29k",
                "ZRgBIAEoDjIPLlJkaXNSZXN1bHRDb2RlEhUKDXJlc3VsdE1lc3NhZ2UYAiAB",
                "KAkSGwoGY29uZmlnGAMgASgLMgsuUmRpc0NvbmZpZxIjCgpzeXN0ZW1JbmZv",
                "GAQgASgLMg8uUmRpc1N5c3RlbUluZm8ieAoNUmRpc0xvZ29uUmVzcBIjCgpy",
                "ZXN1bHRDb2RlGAEgASgOMg8uUmRpc1Jlc3VsdENvZGUSFQoNcmVzdWx0TWVz",
                "c2FnZRgCIAEoCRIOCgZ1c2VySWQYAyABKAMSGwoGY29uZmlnGAogASgLMgsu",
                "UmRpc0NvbmZpZyI8ChFDaGFuZ2VDc0NvbmZpZ1JlcRInCg1jaGFuZ2VkQ29u",
                "ZmlnGAEgASgLMhAuUmRpc0NyZXdTdGF0aW9uIigKFVJkaXNTeXN0ZW1TaHV0",
                "ZG93blJlcRIPCgdtZXNzYWdlGAEgASgJIi4KD1VwZGF0ZUNvbmZpZ1JlcRIb",
                "CgZjb25maWcYASABKAsyCy5SZGlzQ29uZmlnIpoBCgdSZGlzUGR1Eh4KC2dl",
                "bmVyaWNSZXNwGAEgASgLMgkuUmRpc1Jlc3ASIAoJY29uZmlnUmVxGAIgASgL",
                "Mg0uR2V0Q29uZmlnUmVxEiIKCmNvbmZpZ1Jlc3AYAyABKAsyDi5HZXRDb25m",
                "aWdSZXNwEikKD3VwZGF0ZUNvbmZpZ1JlcRgEIAEoCzIQLlVwZGF0ZUNvbmZp",
                "Z1JlcSo3ChFSZGlzUmFkaW9Qb3J0TW9kZRILCgdJTlZBTElEEAASCQoFUkFE",
                "SU8QARIKCgZSRU1PVEUQAiotCg5SZGlzUmVzdWx0Q29kZRIGCgJPSxAAEgkK",
                "BUVSUk9SEAESCAoEV0FJVBADQjIKInN5dGVjaC5yYWRpdXMuY29tbW9uLnBy",
                "b3RvYnVmLnJkaXNCDFJkaXNQcm90b2J1ZmIGcHJvdG8z"));
        // The dependency array must contain CommonReflection.Descriptor, because messages here
        // refer to CommonReq and similar types defined there. The message entries follow the
        // descriptor's own message order, since each class looks up its descriptor by index in
        // MessageTypes. Each name array follows field declaration order and must match the CLR
        // properties. RdisApiPdu also names its oneof, PduArgs, which groups its eight
        // alternatives.
        descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
            new pbr::FileDescriptor[] { global::CommonReflection.Descriptor, },
            new pbr::GeneratedClrTypeInfo(new[] {typeof(global::RdisRadioPortMode), typeof(global::RdisResultCode), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisCsDataReq), global::RdisCsDataReq.Parser, new[]{ "Common" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisCsDataResp), global::RdisCsDataResp.Parser, new[]{ "Common", "CsConfig", "RuntimeChannel" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisConfigResp), global::RdisConfigResp.Parser, new[]{ "Common" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisUpdateDsDataAction), global::RdisUpdateDsDataAction.Parser, new[]{ "Common", "CsConfig" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisRuntimeChannelUpdateEvt), global::RdisRuntimeChannelUpdateEvt.Parser, new[]{ "Common", "RuntimeChannel" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisApiPdu), global::RdisApiPdu.Parser, new[]{ "CsDataReq", "CsDataResp", "ConfigReq", "ConfigResp", "UpdateCsDataAction", "RuntimeChannelUpdateEvt", "NoSessionEvt", "ErrorEvt" }, new[]{ "PduArgs" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RuntimeRdisChannel), global::RuntimeRdisChannel.Parser, new[]{ "RadiusChannelId", "ChannelName", "DestMediaAddress", "MyMediaAddress", "MySsrc", "OtherSsrcs", "UseSideTone" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisChannel), global::RdisChannel.Parser, new[]{ "RadiusChannelId", "ListenLeft", "ListenRight", "TxInhibit", "VolumeLevelLeft", "VolumeLevelRight" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisCrewStation), global::RdisCrewStation.Parser, new[]{ "Id", "IsActive", "MainVolumeLevelLeft", "MainVolumeLevelRight", "BrightnessLevel", "ContrastLevel", "Name", "IntercomVolumeLevelLeft", "IntercomVolumeLevelRight", "UseChannelVolumeControl", "MicrophoneGainPercent", "Channels", "SelectedTranmissionChannel", "SelectedChannel", "PttButtonMode", "RadioSelected" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisChannelGeneralParameters), global::RdisChannelGeneralParameters.Parser, new[]{ "GenerateSideTone", "PatchChannelId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisChannelRadioParameters), global::RdisChannelRadioParameters.Parser, new[]{ "DigitalInputGain", "DigitalOutputGain", "VoxOnThreshold", "VoxOffThreshold" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisChannelRemoteParameters), global::RdisChannelRemoteParameters.Parser, new[]{ "RemoteIp" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisRadioPort), global::RdisRadioPort.Parser, new[]{ "Id", "Name", "RadioPortMode", "OldRemoteIp", "GeneralParameters", "RadioParameters", "RemoteParameters" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisRadioPortConfiguration), global::RdisRadioPortConfiguration.Parser, new[]{ "RadioPorts" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisSystemConfiguration), global::RdisSystemConfiguration.Parser, new[]{ "SystemName", "SystemDescription", "Notes", "GenerateIcsSideTone" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisConfig_Deprecated), global::RdisConfig_Deprecated.Parser, new[]{ "RadioPorts", "CrewStations", "SystemConfig" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisConfig), global::RdisConfig.Parser, new[]{ "CrewStations" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisResp), global::RdisResp.Parser, new[]{ "ResultCode", "ResultMessage" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisLogonReq), global::RdisLogonReq.Parser, new[]{ "LogonId", "VersionString" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GetConfigReq), global::GetConfigReq.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisSystemInfo), global::RdisSystemInfo.Parser, new[]{ "AllVersions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::GetConfigResp), global::GetConfigResp.Parser, new[]{ "ResultCode", "ResultMessage", "Config", "SystemInfo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisLogonResp), global::RdisLogonResp.Parser, new[]{ "ResultCode", "ResultMessage", "UserId", "Config" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChangeCsConfigReq), global::ChangeCsConfigReq.Parser, new[]{ "ChangedConfig" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisSystemShutdownReq), global::RdisSystemShutdownReq.Parser, new[]{ "Message" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::UpdateConfigReq), global::UpdateConfigReq.Parser, new[]{ "Config" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::RdisPdu), global::RdisPdu.Parser, new[]{ "GenericResp", "ConfigReq", "ConfigResp", "UpdateConfigReq" }, null, null, null, null)
            }));
    }
    #endregion

}
#region Messages
/// <summary>
/// Wire message holding one optional CommonReq in field 1. It is mutable, compares by value, and
/// can be deep-cloned.
/// </summary>
public sealed class RdisCsDataReq : pb::IMessage<RdisCsDataReq>, pb::IDeepCloneable<RdisCsDataReq> {
  /// <summary>
  /// The factory makes a new empty instance for each parse, and the parser then fills it through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<RdisCsDataReq> _parser = new pb::MessageParser<RdisCsDataReq>(() => new RdisCsDataReq());
  /// <summary>
  /// Stays null until an unrecognized tag is read or merged in. WriteTo, CalculateSize, Equals and
  /// GetHashCode all treat null as "no unknown fields".
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RdisCsDataReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 matches RdisCsDataReq's position as the first message in the descriptor list built
    // by RdisReflection.
    get { return global::RdisReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit interface implementation, so code that holds only an IMessage still gets the same
    // static descriptor.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RdisCsDataReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RdisCsDataReq(RdisCsDataReq other) : this() {
    // Deep-copies the sub-message, so changes to the clone's Common don't affect the source. A
    // null stays null.
    common_ = other.common_ != null ? other.common_.Clone() : null;
    // The unknown-field set is cloned too, so the copy doesn't share it with the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RdisCsDataReq Clone() {
    return new RdisCsDataReq(this);
  }

  /// <summary>Field number for the "common" field.</summary>
  public const int CommonFieldNumber = 1;
  /// <summary>
  /// A null value means field 1 is absent. It is then skipped when writing, sizing and hashing.
  /// </summary>
  private global::CommonReq common_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::CommonReq Common {
    get { return common_; }
    // There is no null check, so assigning null clears the field. Any other value is stored by
    // reference, not copied.
    set {
      common_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as-cast turns any other type into null, and the typed overload then returns false.
    return Equals(other as RdisCsDataReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RdisCsDataReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise calls CommonReq.Equals, so the
    // sub-messages are compared by value.
    if (!object.Equals(Common, other.Common)) return false;
    // Unknown fields count toward equality. Two messages with equal Common but different
    // unrecognized data compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each present part, so a message with no fields and no unknown data
    // hashes to 1.
    int hash = 1;
    if (common_ != null) hash ^= Common.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Gives the JSON form for logging and debugging. It isn't meant to be parsed back.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (common_ != null) {
      // Tag 10 is (field 1 << 3) | wire type 2 (length-delimited). WriteMessage then writes the
      // sub-message's length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Common);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after the known field, so data this class couldn't interpret is
      // passed on unchanged.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (common_ != null) {
      // The 1 is the single byte that tag 10 takes as a varint, since 10 < 128. ComputeMessageSize
      // includes the length prefix, so a 5-byte CommonReq adds 1 + 1 + 5 = 7.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Common);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RdisCsDataReq other) {
    // Merging from null does nothing and doesn't throw.
    if (other == null) {
      return;
    }
    if (other.common_ != null) {
      // A missing local Common is created first, so that other's fields are merged into it rather
      // than the reference being shared. Fields set in other overwrite local ones, and fields
      // unset in other keep their local values.
      if (common_ == null) {
        Common = new global::CommonReq();
      }
      Common.MergeFrom(other.Common);
    }
    // Combines both unknown-field sets, keeping entries from both messages.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input (or the current length-limited segment), which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag other than 10, including field 1 sent with the wrong wire type, is stored in
          // _unknownFields instead of being rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Reading into the existing Common merges rather than replaces it. If field 1 appears
          // twice, the second record's set fields overwrite the first's, which follows protobuf's
          // rule for embedded messages.
          if (common_ == null) {
            Common = new global::CommonReq();
          }
          input.ReadMessage(Common);
          break;
        }
      }
    }
  }

}
#endregion

#endregion
