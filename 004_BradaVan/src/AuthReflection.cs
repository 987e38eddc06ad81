/*
 * Builds the protobuf file descriptor for the authentication messages and the AuthUploadCommand
 * enum, and exposes it read-only. The static constructor decodes the embedded descriptor bytes and
 * resolves them against the Common and UserCommon descriptors. It then ties each generated CLR
 * type to its parser and property names, so protobuf reflection can reach these messages. Nothing
 * runs until Descriptor or another static member is first touched. A failure during construction
 * surfaces as a TypeInitializationException on that access.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from auth.proto</summary>
public static class AuthReflection {

  #region Descriptor
  /// <summary>
  /// Written once by the static constructor, so every later read sees the same instance.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The first read of this property triggers construction, so it never hands an unbuilt descriptor
  /// to outside callers.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  #endregion

  #region Static constructor
  /// <summary>
  /// The runtime runs this at most once and guards it against concurrent first access, so the
  /// descriptor is never built twice.
  /// </summary>
  static AuthReflection() {
    // The encoded pieces are joined and decoded into the serialized descriptor before any type
    // info is attached. A malformed string would throw FormatException here and fail type
    // initialization.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CgphdXRoLnByb3RvGgxjb21tb24ucHJvdG8aEHVzZXJDb21tb24ucHJvdG8i",
          "7AEKDEF1dGhMb2dvblJlcRIaCgZjb21tb24YASABKAsyCi5Db21tb25SZXES",
          "EAoIbG9nb25faWQYAiABKAkSEAoIcGFzc3dvcmQYAyABKAkSEQoJY2xpZW50",
          "X2lkGAQgASgJEhcKD3VzZXJfYWdlbnRfbmFtZRgFIAEoCRIaChJ1c2VyX2Fn",
          "ZW50X3ZlcnNpb24YBiABKAkSKgoidXNlcl9hZ2VudF9wcmVmZXJyZWRfbWVk",
          "aWFfYWRkcmVzcxgHIAEoCRIVCg11c2VfbXVsdGljYXN0GAggASgIEhEKCXNl",
          "cnZlcl9pcBgJIAEoCSI6ChFVc2VyUHJvZmlsZUNob2ljZRIXCg91c2VyX3By",
          "b2ZpbGVfaWQYASABKAMSDAoEbmFtZRgCIAEoCSLIAQoPQXV0aFNlc3Npb25J",
          "bmZvEgsKA3NpZBgBIAEoCRIOCgZ1c2VySWQYAiABKAMSFwoPdXNlckRpc3Bs",
          "YXlOYW1lGAMgASgJEikKE2FjdGl2ZV91c2VyX3Byb2ZpbGUYFSABKAsyDC5V",
          "c2VyUHJvZmlsZRIvChN1c2VyX3Byb2ZpbGVfY2hvaWNlGBYgAygLMhIuVXNl",
          "clByb2ZpbGVDaG9pY2USEwoLbGljZW5zZUluZm8YFyABKAkSDgoGbXlVc2lk",
          "GBggASgFIlQKDUF1dGhMb2dvblJlc3ASGwoGY29tbW9uGAEgASgLMgsuQ29t",
          "bW9uUmVzcBImCgxzZXNzaW9uX2luZm8YAiABKAsyEC5BdXRoU2Vzc2lvbklu",
          "Zm8iOwoNQXV0aExvZ29mZlJlcRIaCgZjb21tb24YASABKAsyCi5Db21tb25S",
          "ZXESDgoGcmVhc29uGAIgASgJIksKFFN3aXRjaFVzZXJQcm9maWxlUmVxEhoK",
          "BmNvbW1vbhgBIAEoCzIKLkNvbW1vblJlcRIXCg91c2VyX3Byb2ZpbGVfaWQY",
          "AiABKAMiXwoVU3dpdGNoVXNlclByb2ZpbGVSZXNwEhsKBmNvbW1vbhgBIAEo",
          "CzILLkNvbW1vblJlc3ASKQoTYWN0aXZlX3VzZXJfcHJvZmlsZRgCIAEoCzIM",
          "LlVzZXJQcm9maWxlIjsKDUF1dGhMb2dvZmZFdnQSGgoGY29tbW9uGAEgASgL",
          "MgouQ29tbW9uRXZ0Eg4KBnJlYXNvbhgCIAEoCSI+CgxBdXRoRXJyb3JFdnQS",
          "GgoGY29tbW9uGAEgASgLMgouQ29tbW9uRXZ0EhIKCmVycm9yX3RleHQYAiAB",
          "KAkicQoNQXV0aFVwbG9hZFJlcRIaCgZjb21tb24YASABKAsyCi5Db21tb25S",
          "ZXESIwoHY29tbWFuZBgCIAEoDjISLkF1dGhVcGxvYWRDb21tYW5kEhEKCWZp",
          "bGVfbmFtZRgDIAEoCRIMCgRkYXRhGAQgASgMIqsECgpBdXRoQXBpUGR1EiIK",
          "CWxvZ29uX3JlcRgCIAEoCzINLkF1dGhMb2dvblJlcUgAEiQKCmxvZ29uX3Jl",
          "c3AYAyABKAsyDi5BdXRoTG9nb25SZXNwSAASJAoKbG9nb2ZmX3JlcRgEIAEo",
          "CzIOLkF1dGhMb2dvZmZSZXFIABIjCgtsb2dvZmZfcmVzcBgFIAEoCzIMLkdl",
          "bmVyaWNSZXNwSAASJQoOa2VlcF9hbGl2ZV9yZXEYBiABKAsyCy5HZW5lcmlj",
          "UmVxSAASJwoPa2VlcF9hbGl2ZV9yZXNwGAcgASgLMgwuR2VuZXJpY1Jlc3BI",
          "ABIkCgp1cGxvYWRfcmVxGAggASgLMg4uQXV0aFVwbG9hZFJlcUgAEiMKC3Vw",
          "bG9hZF9yZXNwGAkgASgLMgwuR2VuZXJpY1Jlc3BIABI4Chdzd2l0Y2hfdXNl",
          "cl9wcm9maWxlX3JlcRgMIAEoCzIVLlN3aXRjaFVzZXJQcm9maWxlUmVxSAAS",
          "OgoYc3dpdGNoX3VzZXJfcHJvZmlsZV9yZXNwGA0gASgLMhYuU3dpdGNoVXNl",
          "clByb2ZpbGVSZXNwSAASJQoObm9fc2Vzc2lvbl9ldnQYFCABKAsyCy5HZW5l",
          "cmljRXZ0SAASHgoJZXJyb3JfZXZ0GBUgASgLMgkuRXJyb3JFdnRIABIkCgps",
          "b2dvZmZfZXZ0GBYgASgLMg4uQXV0aExvZ29mZkV2dEgAQgoKCHBkdV9hcmdz",
          "KtQBChFBdXRoVXBsb2FkQ29tbWFuZBIYChRVUExPQURfQ09NTUFORF9SRVNF",
          "VBAAEhgKFFVQTE9BRF9DT01NQU5EX1NUQVJUEAESFwoTVVBMT0FEX0NPTU1B",
          "TkRfREFUQRACEhYKElVQTE9BRF9DT01NQU5EX0VORBADEhoKFlVQTE9BRF9D",
          "T01NQU5EX0VYRUNVVEUQBBIdChlVUExPQURfQ09NTUFORF9SVU5fVVBEQVRF",
          "EAUSHwobVVBMT0FEX0NPTU1BTkRfQVBQTFlfQ09ORklHEAZCMgoic3l0ZWNo",
          "LnJhZGl1cy5jb21tb24ucHJvdG9idWYuYXV0aEIMQXV0aFByb3RvYnVmYgZw",
          "cm90bzM="));
    // Reading CommonReflection.Descriptor and UserCommonReflection.Descriptor runs those classes'
    // static constructors first. Both dependency descriptors therefore exist when this one is
    // built, and message types from those files can be resolved. AuthUploadCommand is registered
    // as the file's only top-level enum, and no extensions are given. Eleven message entries
    // follow, each listing its property names in field order. AuthApiPdu alone declares a oneof,
    // named PduArgs. Changing an entry's order or names without matching changes to the descriptor
    // bytes would bind properties to the wrong fields.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::CommonReflection.Descriptor, global::UserCommonReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::AuthUploadCommand), }, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::AuthLogonReq), global::AuthLogonReq.Parser, new[]{ "Common", "LogonId", "Password", "ClientId", "UserAgentName", "UserAgentVersion", "UserAgentPreferredMediaAddress", "UseMulticast", "ServerIp" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UserProfileChoice), global::UserProfileChoice.Parser, new[]{ "UserProfileId", "Name" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AuthSessionInfo), global::AuthSessionInfo.Parser, new[]{ "Sid", "UserId", "UserDisplayName", "ActiveUserProfile", "UserProfileChoice", "LicenseInfo", "MyUsid" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AuthLogonResp), global::AuthLogonResp.Parser, new[]{ "Common", "SessionInfo" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AuthLogoffReq), global::AuthLogoffReq.Parser, new[]{ "Common", "Reason" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SwitchUserProfileReq), global::SwitchUserProfileReq.Parser, new[]{ "Common", "UserProfileId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SwitchUserProfileResp), global::SwitchUserProfileResp.Parser, new[]{ "Common", "ActiveUserProfile" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AuthLogoffEvt), global::AuthLogoffEvt.Parser, new[]{ "Common", "Reason" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AuthErrorEvt), global::AuthErrorEvt.Parser, new[]{ "Common", "ErrorText" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AuthUploadReq), global::AuthUploadReq.Parser, new[]{ "Common", "Command", "FileName", "Data" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::AuthApiPdu), global::AuthApiPdu.Parser, new[]{ "LogonReq", "LogonResp", "LogoffReq", "LogoffResp", "KeepAliveReq", "KeepAliveResp", "UploadReq", "UploadResp", "SwitchUserProfileReq", "SwitchUserProfileResp", "NoSessionEvt", "ErrorEvt", "LogoffEvt" }, new[]{ "PduArgs" }, null, null, null)
        }));
  }
  #endregion
}
#endregion Designer generated code
