#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

/// <summary>Holder for reflection information generated from admin.proto</summary>
public static partial class AdminReflection
{

    #region Descriptor
    /// <summary>File descriptor for admin.proto</summary>
    public static pbr::FileDescriptor Descriptor
    {
        // Returns the field set by the static constructor. C# runs that constructor before the
        // first access to any static member, so callers never see the field unset. If the
        // constructor throws, every later access fails with TypeInitializationException instead.
        get { return descriptor; }
    }
    /// <summary>
    /// Written only once, by the static constructor, and never reassigned afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once and blocks other threads until it finishes, so concurrent first
    /// reads of Descriptor all get the same instance. Any exception thrown here, from the base64
    /// decoding or from descriptor building, leaves AdminReflection unusable for the rest of the
    /// process.
    /// </summary>
    static AdminReflection()
    {
        // The fragments are joined in order and decoded into the serialized descriptor bytes.
        // Convert.FromBase64String throws FormatException on malformed base64, such as a broken
        // fragment or wrong padding, and that makes type initialization fail. Any change to these
        // bytes must stay consistent with the type table passed below.
        byte[] descriptorData = global::System.Convert.FromBase64String(
            string.Concat(
              "CgthZG1pbi5wcm90bxoMY29tbW9uLnByb3RvIj8KDUFkbWluRXJyb3JFdnQS",
              "GgoGY29tbW9uGAEgASgLMgouQ29tbW9uRXZ0EhIKCmVycm9yX3RleHQYAiAB",
              "KAkicwoOQWRtaW5VcGxvYWRSZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9u",
              "UmVxEiQKB2NvbW1hbmQYAiABKA4yEy5BZG1pblVwbG9hZENvbW1hbmQSEQoJ",
              "ZmlsZV9uYW1lGAMgASgJEgwKBGRhdGEYBCABKAwiaQoQQWRtaW5Eb3dubG9h",
              "ZFJlcRIaCgZjb21tb24YASABKAsyCi5Db21tb25SZXESJgoHY29tbWFuZBgC",
              "IAEoDjIVLkFkbWluRG93bmxvYWRDb21tYW5kEhEKCWZpbGVfbmFtZRgDIAEo",
              "CSJyChZBZG1pblVwZGF0ZUZpcm13YXJlUmVxEhoKBmNvbW1vbhgBIAEoCzIK",
              "LkNvbW1vblJlcRITCgtuZXdfdmVyc2lvbhgCIAEoCRISCgphbGxfaGFzaGVz",
              "GAMgAygMEhMKC21hc3Rlcl9oYXNoGAQgASgMIk8KF0FkbWluVXBkYXRlRmly",
              "bXdhcmVSZXNwEhsKBmNvbW1vbhgBIAEoCzILLkNvbW1vblJlc3ASFwoPcmVx",
              "dWVzdGVkQmxvY2tzGAIgAygFIkMKDUZpcm13YXJlQmxvY2sSDQoFaW5kZXgY",
              "ASABKAMSDAoEZGF0YRgCIAEoDBIVCg1pc19jb21wcmVzc2VkGAMgASgIImkK",
              "FUFkbWluRmlybXdhcmVCbG9ja1JlcRIaCgZjb21tb24YASABKAsyCi5Db21t",
              "b25SZXESHgoGYmxvY2tzGAIgAygLMg4uRmlybXdhcmVCbG9jaxIUCgxsYXN0",
              "X21lc3NhZ2UYAyABKAgiNQoWQWRtaW5GaXJtd2FyZUJsb2NrUmVzcBIbCgZj",
              "b21tb24YASABKAsyCy5Db21tb25SZXNwIkwKEUFkbWluRG93bmxvYWRSZXNw",
              "EhsKBmNvbW1vbhgBIAEoCzILLkNvbW1vblJlc3ASDAoEZGF0YRgCIAEoDBIM",
              "CgRzaXplGAMgASgDIkQKGUFkbWluR2V0U2VydmVyU2V0dGluZ3NSZXESGgoG",
              "Y29tbW9uGAEgASgLMgouQ29tbW9uUmVxEgsKA2tleRgCIAMoCSJIChpBZG1p",
              "bkdldFNlcnZlclNldHRpbmdzUmVzcBIbCgZjb21tb24YASABKAsyCy5Db21t",
              "b25SZXNwEg0KBXZhbHVlGAIgAygJIlMKGUFkbWluU2V0U2VydmVyU2V0dGlu",
              "Z3NSZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9uUmVxEgsKA2tleRgCIAMo",
              "CRINCgV2YWx1ZRgDIAMoCSLVBQoLQWRtaW5BcGlQZHUSJQoKdXBsb2FkX3Jl",
              "cRgIIAEoCzIPLkFkbWluVXBsb2FkUmVxSAASIwoLdXBsb2FkX3Jlc3AYCSAB",
              "KAsyDC5HZW5lcmljUmVzcEgAEikKDGRvd25sb2FkX3JlcRgKIAEoCzIRLkFk",
              "bWluRG93bmxvYWRSZXFIABIrCg1kb3dubG9hZF9yZXNwGAsgASgLMhIuQWRt",
              "aW5Eb3dubG9hZFJlc3BIABI9ChdnZXRfc2VydmVyX3NldHRpbmdzX3JlcRgM",
              "IAEoCzIaLkFkbWluR2V0U2VydmVyU2V0dGluZ3NSZXFIABI/ChhnZXRfc2Vy",
              "dmVyX3NldHRpbmdzX3Jlc3AYDSABKAsyGy5BZG1pbkdldFNlcnZlclNldHRp",
              "bmdzUmVzcEgAEj0KF3NldF9zZXJ2ZXJfc2V0dGluZ3NfcmVxGA4gASgLMhou",
              "QWRtaW5TZXRTZXJ2ZXJTZXR0aW5nc1JlcUgAEjAKGHNldF9zZXJ2ZXJfc2V0",
              "dGluZ3NfcmVzcBgPIAEoCzIMLkdlbmVyaWNSZXNwSAASNgoTdXBkYXRlX2Zp",
              "cm13YXJlX3JlcRgQIAEoCzIXLkFkbWluVXBkYXRlRmlybXdhcmVSZXFIABI4",
              "ChR1cGRhdGVfZmlybXdhcmVfcmVzcBgRIAEoCzIYLkFkbWluVXBkYXRlRmly",
              "bXdhcmVSZXNwSAASNAoSZmlybXdhcmVfYmxvY2tfcmVxGBIgASgLMhYuQWRt",
              "aW5GaXJtd2FyZUJsb2NrUmVxSAASNgoTZmlybXdhcmVfYmxvY2tfcmVzcBgT",
              "IAEoCzIXLkFkbWluRmlybXdhcmVCbG9ja1Jlc3BIABIlCg5ub19zZXNzaW9u",
              "X2V2dBgUIAEoCzILLkdlbmVyaWNFdnRIABIeCgllcnJvcl9ldnQYFSABKAsy",
              "CS5FcnJvckV2dEgAQgoKCHBkdV9hcmdzKqMCChJBZG1pblVwbG9hZENvbW1h",
              "bmQSGAoUVVBMT0FEX0NPTU1BTkRfUkVTRVQQABIYChRVUExPQURfQ09NTUFO",
              "RF9TVEFSVBABEhcKE1VQTE9BRF9DT01NQU5EX0RBVEEQAhIWChJVUExPQURf",
              "Q09NTUFORF9FTkQQAxIaChZVUExPQURfQ09NTUFORF9FWEVDVVRFEAQSJgoi",
              "VVBMT0FEX0NPTU1BTkRfUlVOX1VQREFURV9PQlNPTEVURRAFEh8KG1VQTE9B",
              "RF9DT01NQU5EX0FQUExZX0NPTkZJRxAGEiAKHFVQTE9BRF9DT01NQU5EX1JV",
              "Tl9QUkVVUERBVEUQBxIhCh1VUExPQURfQ09NTUFORF9SVU5fUE9TVFVQREFU",
              "RRAIKpABChRBZG1pbkRvd25sb2FkQ29tbWFuZBIaChZET1dOTE9BRF9DT01N",
              "QU5EX1NUQVJUEAASGQoVRE9XTkxPQURfQ09NTUFORF9EQVRBEAESGAoURE9X",
              "TkxPQURfQ09NTUFORF9FTkQQAhInCiNET1dOTE9BRF9DT01NQU5EX1JVTl9D",
              "QVBUVVJFX0NPTkZJRxAUQjQKI3N5dGVjaC5yYWRpdXMuY29tbW9uLnByb3Rv",
              "YnVmLmFkbWluQg1BZG1pblByb3RvYnVmYgZwcm90bzM="));
        // The dependency array holds CommonReflection.Descriptor, so reading it here triggers
        // CommonReflection's own static initialization first. Messages in this schema embed common
        // types such as CommonReq and CommonResp, and those must already be described. The root
        // type info lists the two enums, AdminUploadCommand and AdminDownloadCommand, then
        // thirteen message entries. Each message entry gives its type, its static parser and the
        // property names for its fields. The library pairs these entries with the descriptor's
        // messages and fields by position, so reordering either side misbinds them. AdminApiPdu
        // also names its oneof "PduArgs", which groups its fourteen request, response and event
        // alternatives.
        descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
            new pbr::FileDescriptor[] { global::CommonReflection.Descriptor, },
            new pbr::GeneratedClrTypeInfo(new[] { typeof(global::AdminUploadCommand), typeof(global::AdminDownloadCommand), }, null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminErrorEvt), global::AdminErrorEvt.Parser, new[]{ "Common", "ErrorText" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminUploadReq), global::AdminUploadReq.Parser, new[]{ "Common", "Command", "FileName", "Data" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminDownloadReq), global::AdminDownloadReq.Parser, new[]{ "Common", "Command", "FileName" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminUpdateFirmwareReq), global::AdminUpdateFirmwareReq.Parser, new[]{ "Common", "NewVersion", "AllHashes", "MasterHash" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminUpdateFirmwareResp), global::AdminUpdateFirmwareResp.Parser, new[]{ "Common", "RequestedBlocks" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::FirmwareBlock), global::FirmwareBlock.Parser, new[]{ "Index", "Data", "IsCompressed" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminFirmwareBlockReq), global::AdminFirmwareBlockReq.Parser, new[]{ "Common", "Blocks", "LastMessage" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminFirmwareBlockResp), global::AdminFirmwareBlockResp.Parser, new[]{ "Common" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminDownloadResp), global::AdminDownloadResp.Parser, new[]{ "Common", "Data", "Size" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminGetServerSettingsReq), global::AdminGetServerSettingsReq.Parser, new[]{ "Common", "Key" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminGetServerSettingsResp), global::AdminGetServerSettingsResp.Parser, new[]{ "Common", "Value" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminSetServerSettingsReq), global::AdminSetServerSettingsReq.Parser, new[]{ "Common", "Key", "Value" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::AdminApiPdu), global::AdminApiPdu.Parser, new[]{ "UploadReq", "UploadResp", "DownloadReq", "DownloadResp", "GetServerSettingsReq", "GetServerSettingsResp", "SetServerSettingsReq", "SetServerSettingsResp", "UpdateFirmwareReq", "UpdateFirmwareResp", "FirmwareBlockReq", "FirmwareBlockResp", "NoSessionEvt", "ErrorEvt" }, new[]{ "PduArgs" }, null, null, null)
            }));
    }
    #endregion

}

#endregion Designer generated code
