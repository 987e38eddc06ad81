#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from usermanager.proto</summary>
public static class UsermanagerReflection {
  #region Descriptor
  /// <summary>File descriptor for usermanager.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Returns the field set by the static constructor; the runtime finishes that constructor
    // before this getter first runs, so a caller never sees null. If the constructor throws, every
    // later access to the class raises a TypeInitializationException instead of returning a value.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned exactly once, at the end of the static constructor, and never written again; all
  /// message types described here share this single instance.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this type initializer at most once, and other threads that touch the class in
  /// the meantime wait for it to finish. Reading the Descriptor properties of the two dependency
  /// classes inside it triggers their own initializers first, so the linked files are ready before
  /// this one is built.
  /// </summary>
  static UsermanagerReflection() {
    // The pieces are concatenated back into one Base64 string before decoding, so their split
    // points carry no meaning. Changing any character can make FromBase64String throw a
    // FormatException, or leave bytes that no longer parse as a descriptor. Either failure aborts
    // the type initializer.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChF1c2VybWFuYWdlci5wcm90bxoMY29tbW9uLnByb3RvGhB1c2VyQ29tbW9u",
          "LnByb3RvIsQBCgRVc2VyEg8KB3VzZXJfaWQYASABKAMSFQoNdXNlcl9ncm91",
          "cF9pZBgCIAEoAxIUCgxkaXNwbGF5X25hbWUYAyABKAkSEAoIbG9nb25faWQY",
          "BCABKAkSEAoIcGFzc3dvcmQYBSABKAkSFwoPc3RvY2tJbWFnZUluZGV4GAYg",
          "ASgFEhcKD2lzX2JhY2tlbmRfdXNlchgQIAEoCBIXCg91c2VyX3Byb2ZpbGVf",
          "aWQYFSADKAMSDwoHZGVsZXRlZBgeIAEoCCJnCglVc2VyR3JvdXASFQoNdXNl",
          "cl9ncm91cF9pZBgBIAEoAxIcChRwYXJlbnRfdXNlcl9ncm91cF9pZBgCIAEo",
          "AxIUCgxkaXNwbGF5X25hbWUYAyABKAkSDwoHZGVsZXRlZBgeIAEoCCI3ChlV",
          "c2VybWFuYWdlckdldEFsbFVzZXJzUmVxEhoKBmNvbW1vbhgBIAEoCzIKLkNv",
          "bW1vblJlcSKQAQoaVXNlcm1hbmFnZXJHZXRBbGxVc2Vyc1Jlc3ASGwoGY29t",
          "bW9uGAEgASgLMgsuQ29tbW9uUmVzcBITCgR1c2VyGAIgAygLMgUuVXNlchId",
          "Cgl1c2VyR3JvdXAYAyADKAsyCi5Vc2VyR3JvdXASIQoLdXNlclByb2ZpbGUY",
          "BCADKAsyDC5Vc2VyUHJvZmlsZSJLChhVc2VybWFuYWdlckNyZWF0ZVVzZXJS",
          "ZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9uUmVxEhMKBHVzZXIYAiABKAsy",
          "BS5Vc2VyIkcKGFVzZXJtYW5hZ2VyRGVsZXRlVXNlclJlcRIaCgZjb21tb24Y",
          "ASABKAsyCi5Db21tb25SZXESDwoHdXNlcl9pZBgCIAEoAyJLChhVc2VybWFu",
          "YWdlclVwZGF0ZVVzZXJSZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9uUmVx",
          "EhMKBHVzZXIYAiABKAsyBS5Vc2VyIlkKGFVzZXJtYW5hZ2VyUmVuYW1lVXNl",
          "clJlcRIaCgZjb21tb24YASABKAsyCi5Db21tb25SZXESDwoHdXNlcl9pZBgC",
          "IAEoAxIQCghuZXdfbmFtZRgDIAEoCSJUChlVc2VybWFuYWdlclVzZXJVcGRh",
          "dGVkRXZ0EhoKBmNvbW1vbhgBIAEoCzIKLkNvbW1vbkV2dBIbCgx1cGRhdGVk",
          "X3VzZXIYAiABKAsyBS5Vc2VyIloKHVVzZXJtYW5hZ2VyQ3JlYXRlVXNlckdy",
          "b3VwUmVxEhoKBmNvbW1vbhgBIAEoCzIKLkNvbW1vblJlcRIdCgl1c2VyR3Jv",
          "dXAYAiABKAsyCi5Vc2VyR3JvdXAiUgodVXNlcm1hbmFnZXJEZWxldGVVc2Vy",
          "R3JvdXBSZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9uUmVxEhUKDXVzZXJf",
          "Z3JvdXBfaWQYAiABKAMiWwodVXNlcm1hbmFnZXJVcGRhdGVVc2VyR3JvdXBS",
          "ZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9uUmVxEh4KCnVzZXJfZ3JvdXAY",
          "AiABKAsyCi5Vc2VyR3JvdXAiZAodVXNlcm1hbmFnZXJSZW5hbWVVc2VyR3Jv",
          "dXBSZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9uUmVxEhUKDXVzZXJfZ3Jv",
          "dXBfaWQYAiABKAMSEAoIbmV3X25hbWUYAyABKAkiZAoeVXNlcm1hbmFnZXJV",
          "c2VyR3JvdXBVcGRhdGVkRXZ0EhoKBmNvbW1vbhgBIAEoCzIKLkNvbW1vbkV2",
          "dBImChJ1cGRhdGVkX3VzZXJfZ3JvdXAYAiABKAsyCi5Vc2VyR3JvdXAiYAof",
          "VXNlcm1hbmFnZXJDcmVhdGVVc2VyUHJvZmlsZVJlcRIaCgZjb21tb24YASAB",
          "KAsyCi5Db21tb25SZXESIQoLdXNlclByb2ZpbGUYAiABKAsyDC5Vc2VyUHJv",
          "ZmlsZSJWCh9Vc2VybWFuYWdlckRlbGV0ZVVzZXJQcm9maWxlUmVxEhoKBmNv",
          "bW1vbhgBIAEoCzIKLkNvbW1vblJlcRIXCg91c2VyX3Byb2ZpbGVfaWQYAiAB",
          "KAMiYQofVXNlcm1hbmFnZXJVcGRhdGVVc2VyUHJvZmlsZVJlcRIaCgZjb21t",
          "b24YASABKAsyCi5Db21tb25SZXESIgoMdXNlcl9wcm9maWxlGAIgASgLMgwu",
          "VXNlclByb2ZpbGUiaAofVXNlcm1hbmFnZXJSZW5hbWVVc2VyUHJvZmlsZVJl",
          "cRIaCgZjb21tb24YASABKAsyCi5Db21tb25SZXESFwoPdXNlcl9wcm9maWxl",
          "X2lkGAIgASgDEhAKCG5ld19uYW1lGAMgASgJImoKIFVzZXJtYW5hZ2VyVXNl",
          "clByb2ZpbGVVcGRhdGVkRXZ0EhoKBmNvbW1vbhgBIAEoCzIKLkNvbW1vbkV2",
          "dBIqChR1cGRhdGVkX3VzZXJfcHJvZmlsZRgCIAEoCzIMLlVzZXJQcm9maWxl",
          "IrwNChFVc2VybWFuYWdlckFwaVBkdRI3ChFnZXRfYWxsX3VzZXJzX3JlcRgB",
          "IAEoCzIaLlVzZXJtYW5hZ2VyR2V0QWxsVXNlcnNSZXFIABI5ChJnZXRfYWxs",
          "X3VzZXJzX3Jlc3AYAiABKAsyGy5Vc2VybWFuYWdlckdldEFsbFVzZXJzUmVz",
          "cEgAEjQKD2NyZWF0ZV91c2VyX3JlcRgDIAEoCzIZLlVzZXJtYW5hZ2VyQ3Jl",
          "YXRlVXNlclJlcUgAEigKEGNyZWF0ZV91c2VyX3Jlc3AYBCABKAsyDC5HZW5l",
          "cmljUmVzcEgAEjQKD2RlbGV0ZV91c2VyX3JlcRgHIAEoCzIZLlVzZXJtYW5h",
          "Z2VyRGVsZXRlVXNlclJlcUgAEigKEGRlbGV0ZV91c2VyX3Jlc3AYCCABKAsy",
          "DC5HZW5lcmljUmVzcEgAEjQKD3VwZGF0ZV91c2VyX3JlcRgLIAEoCzIZLlVz",
          "ZXJtYW5hZ2VyVXBkYXRlVXNlclJlcUgAEigKEHVwZGF0ZV91c2VyX3Jlc3AY",
          "DCABKAsyDC5HZW5lcmljUmVzcEgAEjQKD3JlbmFtZV91c2VyX3JlcRgPIAEo",
          "CzIZLlVzZXJtYW5hZ2VyUmVuYW1lVXNlclJlcUgAEigKEHJlbmFtZV91c2Vy",
          "X3Jlc3AYECABKAsyDC5HZW5lcmljUmVzcEgAEj8KFWNyZWF0ZV91c2VyX2dy",
          "b3VwX3JlcRgFIAEoCzIeLlVzZXJtYW5hZ2VyQ3JlYXRlVXNlckdyb3VwUmVx",
          "SAASLgoWY3JlYXRlX3VzZXJfZ3JvdXBfcmVzcBgGIAEoCzIMLkdlbmVyaWNS",
          "ZXNwSAASPwoVZGVsZXRlX3VzZXJfZ3JvdXBfcmVxGAkgASgLMh4uVXNlcm1h",
          "bmFnZXJEZWxldGVVc2VyR3JvdXBSZXFIABIuChZkZWxldGVfdXNlcl9ncm91",
          "cF9yZXNwGAogASgLMgwuR2VuZXJpY1Jlc3BIABI/ChV1cGRhdGVfdXNlcl9n",
          "cm91cF9yZXEYDSABKAsyHi5Vc2VybWFuYWdlclVwZGF0ZVVzZXJHcm91cFJl",
          "cUgAEi4KFnVwZGF0ZV91c2VyX2dyb3VwX3Jlc3AYDiABKAsyDC5HZW5lcmlj",
          "UmVzcEgAEj8KFXJlbmFtZV91c2VyX2dyb3VwX3JlcRgRIAEoCzIeLlVzZXJt",
          "YW5hZ2VyUmVuYW1lVXNlckdyb3VwUmVxSAASLgoWcmVuYW1lX3VzZXJfZ3Jv",
          "dXBfcmVzcBgSIAEoCzIMLkdlbmVyaWNSZXNwSAASQwoXY3JlYXRlX3VzZXJf",
          "cHJvZmlsZV9yZXEYEyABKAsyIC5Vc2VybWFuYWdlckNyZWF0ZVVzZXJQcm9m",
          "aWxlUmVxSAASMAoYY3JlYXRlX3VzZXJfcHJvZmlsZV9yZXNwGBQgASgLMgwu",
          "R2VuZXJpY1Jlc3BIABJDChdkZWxldGVfdXNlcl9wcm9maWxlX3JlcRgVIAEo",
          "CzIgLlVzZXJtYW5hZ2VyRGVsZXRlVXNlclByb2ZpbGVSZXFIABIwChhkZWxl",
          "dGVfdXNlcl9wcm9maWxlX3Jlc3AYFiABKAsyDC5HZW5lcmljUmVzcEgAEkMK",
          "F3VwZGF0ZV91c2VyX3Byb2ZpbGVfcmVxGBcgASgLMiAuVXNlcm1hbmFnZXJV",
          "cGRhdGVVc2VyUHJvZmlsZVJlcUgAEjAKGHVwZGF0ZV91c2VyX3Byb2ZpbGVf",
          "cmVzcBgYIAEoCzIMLkdlbmVyaWNSZXNwSAASQwoXcmVuYW1lX3VzZXJfcHJv",
          "ZmlsZV9yZXEYGSABKAsyIC5Vc2VybWFuYWdlclJlbmFtZVVzZXJQcm9maWxl",
          "UmVxSAASMAoYcmVuYW1lX3VzZXJfcHJvZmlsZV9yZXNwGBogASgLMgwuR2Vu",
          "ZXJpY1Jlc3BIABI2ChB1c2VyX3VwZGF0ZWRfZXZ0GBwgASgLMhouVXNlcm1h",
          "bmFnZXJVc2VyVXBkYXRlZEV2dEgAEkEKFnVzZXJfZ3JvdXBfdXBkYXRlZF9l",
          "dnQYHSABKAsyHy5Vc2VybWFuYWdlclVzZXJHcm91cFVwZGF0ZWRFdnRIABJF",
          "Chh1c2VyX3Byb2ZpbGVfdXBkYXRlZF9ldnQYGyABKAsyIS5Vc2VybWFuYWdl",
          "clVzZXJQcm9maWxlVXBkYXRlZEV2dEgAEiUKDm5vX3Nlc3Npb25fZXZ0GB4g",
          "ASgLMgsuR2VuZXJpY0V2dEgAEh4KCWVycm9yX2V2dBgfIAEoCzIJLkVycm9y",
          "RXZ0SABCCgoIcGR1X2FyZ3NCQAopc3l0ZWNoLnJhZGl1cy5jb21tb24ucHJv",
          "dG9idWYudXNlcm1hbmFnZXJCE1VzZXJtYW5hZ2VyUHJvdG9idWZiBnByb3Rv",
          "Mw=="));
    // FromGeneratedCode parses the bytes and resolves referenced types through the dependency
    // array, which must correspond to the imports recorded in the bytes. The outer
    // GeneratedClrTypeInfo passes null for both top-level enums and extensions, so only message
    // types are bound. Its array is matched to the file's message types by position, so its 20
    // entries must keep the descriptor's declaration order. Within each entry, property names are
    // likewise matched to fields by index. For example, User lists nine names, so its first field
    // binds to UserId and its ninth to Deleted. UsermanagerApiPdu also names one oneof, PduArgs,
    // through which its 31 listed properties are reached by reflection.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::CommonReflection.Descriptor, global::UserCommonReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::User), global::User.Parser, new[]{ "UserId", "UserGroupId", "DisplayName", "LogonId", "Password", "StockImageIndex", "IsBackendUser", "UserProfileId", "Deleted" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UserGroup), global::UserGroup.Parser, new[]{ "UserGroupId", "ParentUserGroupId", "DisplayName", "Deleted" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerGetAllUsersReq), global::UsermanagerGetAllUsersReq.Parser, new[]{ "Common" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerGetAllUsersResp), global::UsermanagerGetAllUsersResp.Parser, new[]{ "Common", "User", "UserGroup", "UserProfile" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerCreateUserReq), global::UsermanagerCreateUserReq.Parser, new[]{ "Common", "User" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerDeleteUserReq), global::UsermanagerDeleteUserReq.Parser, new[]{ "Common", "UserId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerUpdateUserReq), global::UsermanagerUpdateUserReq.Parser, new[]{ "Common", "User" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerRenameUserReq), global::UsermanagerRenameUserReq.Parser, new[]{ "Common", "UserId", "NewName" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerUserUpdatedEvt), global::UsermanagerUserUpdatedEvt.Parser, new[]{ "Common", "UpdatedUser" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerCreateUserGroupReq), global::UsermanagerCreateUserGroupReq.Parser, new[]{ "Common", "UserGroup" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerDeleteUserGroupReq), global::UsermanagerDeleteUserGroupReq.Parser, new[]{ "Common", "UserGroupId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerUpdateUserGroupReq), global::UsermanagerUpdateUserGroupReq.Parser, new[]{ "Common", "UserGroup" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerRenameUserGroupReq), global::UsermanagerRenameUserGroupReq.Parser, new[]{ "Common", "UserGroupId", "NewName" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerUserGroupUpdatedEvt), global::UsermanagerUserGroupUpdatedEvt.Parser, new[]{ "Common", "UpdatedUserGroup" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerCreateUserProfileReq), global::UsermanagerCreateUserProfileReq.Parser, new[]{ "Common", "UserProfile" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerDeleteUserProfileReq), global::UsermanagerDeleteUserProfileReq.Parser, new[]{ "Common", "UserProfileId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerUpdateUserProfileReq), global::UsermanagerUpdateUserProfileReq.Parser, new[]{ "Common", "UserProfile" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerRenameUserProfileReq), global::UsermanagerRenameUserProfileReq.Parser, new[]{ "Common", "UserProfileId", "NewName" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerUserProfileUpdatedEvt), global::UsermanagerUserProfileUpdatedEvt.Parser, new[]{ "Common", "UpdatedUserProfile" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::UsermanagerApiPdu), global::UsermanagerApiPdu.Parser, new[]{ "GetAllUsersReq", "GetAllUsersResp", "CreateUserReq", "CreateUserResp", "DeleteUserReq", "DeleteUserResp", "UpdateUserReq", "UpdateUserResp", "RenameUserReq", "RenameUserResp", "CreateUserGroupReq", "CreateUserGroupResp", "DeleteUserGroupReq", "DeleteUserGroupResp", "UpdateUserGroupReq", "UpdateUserGroupResp", "RenameUserGroupReq", "RenameUserGroupResp", "CreateUserProfileReq", "CreateUserProfileResp", "DeleteUserProfileReq", "DeleteUserProfileResp", "UpdateUserProfileReq", "UpdateUserProfileResp", "RenameUserProfileReq", "RenameUserProfileResp", "UserUpdatedEvt", "UserGroupUpdatedEvt", "UserProfileUpdatedEvt", "NoSessionEvt", "ErrorEvt" }, new[]{ "PduArgs" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
