/*
 * Builds, once per process, the Protocol Buffers file descriptor that describes the channel,
 * channel-member, asset and asset-state messages, their request, response and event messages, and
 * the ChannelsApiPdu envelope that carries one of them. The static constructor decodes a base64
 * string into serialized descriptor bytes. It then passes those bytes, the descriptor of the
 * Common messages it depends on, and a table of CLR types, parsers and property names to the
 * library, which links each message description to its C# class. Callers only read Descriptor. The
 * runtime runs the static constructor before that first read, so no explicit initialization call
 * is needed.
 */
using pbr = global::Google.Protobuf.Reflection;

/// <summary>
/// Static holder with no instances; its single descriptor is shared by every reader in the process
/// and by the message classes listed in the type table below.
/// </summary>
public static class ChannelsReflection {

  #region Descriptor
  /// <summary>
  /// Entry point for reflection over these messages, for example to walk the fields of Channel or
  /// to look up the PduArgs oneof of ChannelsApiPdu by name.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    // Returns the field set by the static constructor. It cannot observe null, because the runtime
    // finishes the static constructor before any static member is read. If that constructor threw,
    // each access raises TypeInitializationException instead.
    get { return descriptor; }
  }
  /// <summary>
  /// Written only in the static constructor and never reassigned afterwards, so every caller sees
  /// the same descriptor instance.
  /// </summary>
  private static pbr::FileDescriptor descriptor;
  
  /// <summary>
  /// The runtime executes this exactly once, even when several threads touch the class at the same
  /// moment. Reading CommonReflection.Descriptor inside it in turn triggers that class's own
  /// one-time initialization, so the dependency is fully built before it is used here.
  /// </summary>
  static ChannelsReflection() {
    // The pieces are joined in order and then base64-decoded into the serialized descriptor.
    // Convert.FromBase64String throws FormatException if the joined text is not valid base64, and
    // that exception surfaces as a TypeInitializationException for this class. The text must be
    // treated as one unit: dropping, reordering or editing a piece changes the bytes. The messages
    // and fields those bytes declare must keep agreeing with the CLR type table passed below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "Cg5jaGFubmVscy5wcm90bxoMY29tbW9uLnByb3RvIjUKCkFzc2V0U3RhdGUS",
            "EQoJcmVjZWl2aW5nGAEgASgIEhQKDHRyYW5zbWl0dGluZxgCIAEoCCL8AQoF",
            "QXNzZXQSEAoIYXNzZXRfaWQYASABKAMSFAoMZGlzcGxheV9uYW1lGAIgASgJ",
            "Eh4KCmFzc2V0X2tpbmQYAyABKA4yCi5Bc3NldEtpbmQSEwoLcGh5c2ljYWxf",
            "aWQYBCABKAkSDQoFaW1hZ2UYBSABKAwSGQoRc3RvY2tfaW1hZ2VfaW5kZXgY",
            "BiABKAUSIAoLYXNzZXRfc3RhdGUYByABKAsyCy5Bc3NldFN0YXRlEg8KB2Rl",
            "bGV0ZWQYFCABKAgSEAoIbG9nZ2VkT24YFSABKAgSFAoMY29udHJvbF9oZWFk",
            "GBYgASgJEhEKCWRldmljZV9pZBgXIAEoAyJICg1DaGFubmVsTWVtYmVyEhEK",
            "CW1lbWJlcl9pZBgBIAEoAxISCgpjYW5fbGlzdGVuGAIgASgIEhAKCGNhbl90",
            "YWxrGAMgASgIItoBCgdDaGFubmVsEhIKCmNoYW5uZWxfaWQYASABKAMSFAoM",
            "ZGlzcGxheV9uYW1lGAIgASgJEg8KB2VuYWJsZWQYAyABKAgSHAoUcGVyc2lz",
            "dGVuY2VfcmVxdWlyZWQYBCABKAgSEAoIaXNfcGF0Y2gYBSABKAgSGgoSaXNf",
            "bW9uaXRvcl9jaGFubmVsGAYgASgIEhcKD2NyZWF0b3JfdXNlcl9pZBgHIAEo",
            "AxIeCgZtZW1iZXIYCiADKAsyDi5DaGFubmVsTWVtYmVyEg8KB2RlbGV0ZWQY",
            "FCABKAgiNwoZQ2hhbm5lbHNHZXRBbGxDaGFubmVsc1JlcRIaCgZjb21tb24Y",
            "ASABKAsyCi5Db21tb25SZXEiVAoaQ2hhbm5lbHNHZXRBbGxDaGFubmVsc1Jl",
            "c3ASGwoGY29tbW9uGAEgASgLMgsuQ29tbW9uUmVzcBIZCgdjaGFubmVsGAIg",
            "AygLMgguQ2hhbm5lbCI1ChdDaGFubmVsc0dldEFsbEFzc2V0c1JlcRIaCgZj",
            "b21tb24YASABKAsyCi5Db21tb25SZXEiTgoYQ2hhbm5lbHNHZXRBbGxBc3Nl",
            "dHNSZXNwEhsKBmNvbW1vbhgBIAEoCzILLkNvbW1vblJlc3ASFQoFYXNzZXQY",
            "AiADKAsyBi5Bc3NldCJKChFDaGFubmVsc0NyZWF0ZVJlcRIaCgZjb21tb24Y",
            "ASABKAsyCi5Db21tb25SZXESGQoHY2hhbm5lbBgCIAEoCzIILkNoYW5uZWwi",
            "QwoRQ2hhbm5lbHNEZWxldGVSZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9u",
            "UmVxEhIKCmNoYW5uZWxfaWQYAiABKAMiSgoRQ2hhbm5lbHNVcGRhdGVSZXES",
            "GgoGY29tbW9uGAEgASgLMgouQ29tbW9uUmVxEhkKB2NoYW5uZWwYAiABKAsy",
            "CC5DaGFubmVsIkcKFUNoYW5uZWxzR2V0Q2hhbm5lbFJlcRIaCgZjb21tb24Y",
            "ASABKAsyCi5Db21tb25SZXESEgoKY2hhbm5lbF9pZBgCIAEoAyJQChZDaGFu",
            "bmVsc0dldENoYW5uZWxSZXNwEhsKBmNvbW1vbhgBIAEoCzILLkNvbW1vblJl",
            "c3ASGQoHY2hhbm5lbBgCIAEoCzIILkNoYW5uZWwiVQoRQ2hhbm5lbHNSZW5h",
            "bWVSZXESGgoGY29tbW9uGAEgASgLMgouQ29tbW9uUmVxEhIKCmNoYW5uZWxf",
            "aWQYAiABKAMSEAoIbmV3X25hbWUYAyABKAkiZwoVQ2hhbm5lbHNBZGRNZW1i",
            "ZXJzUmVxEhoKBmNvbW1vbhgBIAEoCzIKLkNvbW1vblJlcRISCgpjaGFubmVs",
            "X2lkGAIgASgDEh4KBm1lbWJlchgDIAMoCzIOLkNoYW5uZWxNZW1iZXIiWwoY",
            "Q2hhbm5lbHNSZW1vdmVNZW1iZXJzUmVxEhoKBmNvbW1vbhgBIAEoCzIKLkNv",
            "bW1vblJlcRISCgpjaGFubmVsX2lkGAIgASgDEg8KB3VzZXJfaWQYAyADKAMi",
            "WAoVQ2hhbm5lbHNTZXRFbmFibGVkUmVxEhoKBmNvbW1vbhgBIAEoCzIKLkNv",
            "bW1vblJlcRISCgpjaGFubmVsX2lkGAIgASgDEg8KB2VuYWJsZWQYAyABKAgi",
            "RQoWQ2hhbm5lbHNHZXRTaXRlTmFtZVJlcRIaCgZjb21tb24YASABKAsyCi5D",
            "b21tb25SZXESDwoHc2l0ZV9pZBgCIAEoBSJJChdDaGFubmVsc0dldFNpdGVO",
            "YW1lUmVzcBIbCgZjb21tb24YASABKAsyCy5Db21tb25SZXNwEhEKCXNpdGVf",
            "bmFtZRgCIAEoCSJXChhDaGFubmVsc1RhbGtlckNoYW5nZWRFdnQSGgoGY29t",
            "bW9uGAEgASgLMgouQ29tbW9uRXZ0Eg4KBm5ldF9pZBgCIAEoAxIPCgd1c2Vy",
            "X2lkGAQgASgDIloKGUNoYW5uZWxzQ2hhbm5lbFVwZGF0ZWRFdnQSGgoGY29t",
            "bW9uGAEgASgLMgouQ29tbW9uRXZ0EiEKD3VwZGF0ZWRfY2hhbm5lbBgCIAEo",
            "CzIILkNoYW5uZWwiVAoXQ2hhbm5lbHNBc3NldFVwZGF0ZWRFdnQSGgoGY29t",
            "bW9uGAEgASgLMgouQ29tbW9uRXZ0Eh0KDXVwZGF0ZWRfYXNzZXQYAiABKAsy",
            "Bi5Bc3NldCJ0ChxDaGFubmVsc0Fzc2V0U3RhdGVVcGRhdGVkRXZ0EhoKBmNv",
            "bW1vbhgBIAEoCzIKLkNvbW1vbkV2dBIOCgZ1c2VySWQYAiABKAMSKAoTdXBk",
            "YXRlZF9hc3NldF9zdGF0ZRgDIAEoCzILLkFzc2V0U3RhdGUiTwofQ2hhbm5l",
            "bHNTdGFydE1vbml0b3JpbmdBc3NldFJlcRIaCgZjb21tb24YASABKAsyCi5D",
            "b21tb25SZXESEAoIYXNzZXRfaWQYAiABKAMiTgoeQ2hhbm5lbHNTdG9wTW9u",
            "aXRvcmluZ0Fzc2V0UmVxEhoKBmNvbW1vbhgBIAEoCzIKLkNvbW1vblJlcRIQ",
            "Cghhc3NldF9pZBgCIAEoAyLlDAoOQ2hhbm5lbHNBcGlQZHUSOgoUZ2V0X2Fs",
            "bF9jaGFubmVsc19yZXEYAiABKAsyGi5DaGFubmVsc0dldEFsbENoYW5uZWxz",
            "UmVxSAASPAoVZ2V0X2FsbF9jaGFubmVsc19yZXNwGAMgASgLMhsuQ2hhbm5l",
            "bHNHZXRBbGxDaGFubmVsc1Jlc3BIABI2ChJnZXRfYWxsX2Fzc2V0c19yZXEY",
            "BCABKAsyGC5DaGFubmVsc0dldEFsbEFzc2V0c1JlcUgAEjgKE2dldF9hbGxf",
            "YXNzZXRzX3Jlc3AYBSABKAsyGS5DaGFubmVsc0dldEFsbEFzc2V0c1Jlc3BI",
            "ABIoCgpjcmVhdGVfcmVxGAYgASgLMhIuQ2hhbm5lbHNDcmVhdGVSZXFIABIj",
            "CgtjcmVhdGVfcmVzcBgHIAEoCzIMLkdlbmVyaWNSZXNwSAASKAoKZGVsZXRl",
            "X3JlcRgIIAEoCzISLkNoYW5uZWxzRGVsZXRlUmVxSAASIwoLZGVsZXRlX3Jl",
            "c3AYCSABKAsyDC5HZW5lcmljUmVzcEgAEigKCnVwZGF0ZV9yZXEYCiABKAsy",
            "Ei5DaGFubmVsc1VwZGF0ZVJlcUgAEiMKC3VwZGF0ZV9yZXNwGAsgASgLMgwu",
            "R2VuZXJpY1Jlc3BIABIxCg9nZXRfY2hhbm5lbF9yZXEYDCABKAsyFi5DaGFu",
            "bmVsc0dldENoYW5uZWxSZXFIABIzChBnZXRfY2hhbm5lbF9yZXNwGA0gASgL",
            "MhcuQ2hhbm5lbHNHZXRDaGFubmVsUmVzcEgAEigKCnJlbmFtZV9yZXEYDiAB",
            "KAsyEi5DaGFubmVsc1JlbmFtZVJlcUgAEiMKC3JlbmFtZV9yZXNwGA8gASgL",
            "MgwuR2VuZXJpY1Jlc3BIABIxCg9hZGRfbWVtYmVyc19yZXEYECABKAsyFi5D",
            "aGFubmVsc0FkZE1lbWJlcnNSZXFIABIoChBhZGRfbWVtYmVyc19yZXNwGBEg",
            "ASgLMgwuR2VuZXJpY1Jlc3BIABI3ChJyZW1vdmVfbWVtYmVyc19yZXEYEiAB",
            "KAsyGS5DaGFubmVsc1JlbW92ZU1lbWJlcnNSZXFIABIrChNyZW1vdmVfbWVt",
            "YmVyc19yZXNwGBMgASgLMgwuR2VuZXJpY1Jlc3BIABIxCg9zZXRfZW5hYmxl",
            "ZF9yZXEYFCABKAsyFi5DaGFubmVsc1NldEVuYWJsZWRSZXFIABIoChBzZXRf",
            "ZW5hYmxlZF9yZXNwGBUgASgLMgwuR2VuZXJpY1Jlc3BIABI0ChFnZXRfc2l0",
            "ZV9uYW1lX3JlcRgWIAEoCzIXLkNoYW5uZWxzR2V0U2l0ZU5hbWVSZXFIABI2",
            "ChJnZXRfc2l0ZV9uYW1lX3Jlc3AYFyABKAsyGC5DaGFubmVsc0dldFNpdGVO",
            "YW1lUmVzcEgAEkYKGnN0YXJ0X21vbml0b3JpbmdfYXNzZXRfcmVxGBggASgL",
            "MiAuQ2hhbm5lbHNTdGFydE1vbml0b3JpbmdBc3NldFJlcUgAEjMKG3N0YXJ0",
            "X21vbml0b3JpbmdfYXNzZXRfcmVzcBgZIAEoCzIMLkdlbmVyaWNSZXNwSAAS",
            "RAoZc3RvcF9tb25pdG9yaW5nX2Fzc2V0X3JlcRhAIAEoCzIfLkNoYW5uZWxz",
            "U3RvcE1vbml0b3JpbmdBc3NldFJlcUgAEjIKGnN0b3BfbW9uaXRvcmluZ19h",
            "c3NldF9yZXNwGEEgASgLMgwuR2VuZXJpY1Jlc3BIABI3ChJ0YWxrZXJfY2hh",
            "bmdlZF9ldnQYZCABKAsyGS5DaGFubmVsc1RhbGtlckNoYW5nZWRFdnRIABI5",
            "ChNjaGFubmVsX3VwZGF0ZWRfZXZ0GGUgASgLMhouQ2hhbm5lbHNDaGFubmVs",
            "VXBkYXRlZEV2dEgAEjUKEWFzc2V0X3VwZGF0ZWRfZXZ0GGYgASgLMhguQ2hh",
            "bm5lbHNBc3NldFVwZGF0ZWRFdnRIABJAChdhc3NldF9zdGF0ZV91cGRhdGVk",
            "X2V2dBhnIAEoCzIdLkNoYW5uZWxzQXNzZXRTdGF0ZVVwZGF0ZWRFdnRIABIl",
            "Cg5ub19zZXNzaW9uX2V2dBgeIAEoCzILLkdlbmVyaWNFdnRIABIeCgllcnJv",
            "cl9ldnQYHyABKAsyCS5FcnJvckV2dEgAQgoKCHBkdV9hcmdzKi4KCUFzc2V0",
            "S2luZBILCgdVbmtub3duEAASCAoEVXNlchABEgoKBkRldmljZRACQjoKJnN5",
            "dGVjaC5yYWRpdXMuY29tbW9uLnByb3RvYnVmLmNoYW5uZWxzQhBDaGFubmVs",
            "c1Byb3RvYnVmYgZwcm90bzM="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::CommonReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::AssetKind), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::AssetState), global::AssetState.Parser, new[]{ "Receiving", "Transmitting" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Asset), global::Asset.Parser, new[]{ "AssetId", "DisplayName", "AssetKind", "PhysicalId", "Image", "StockImageIndex", "AssetState", "Deleted", "LoggedOn", "ControlHead", "DeviceId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelMember), global::ChannelMember.Parser, new[]{ "MemberId", "CanListen", "CanTalk" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Channel), global::Channel.Parser, new[]{ "ChannelId", "DisplayName", "Enabled", "PersistenceRequired", "IsPatch", "IsMonitorChannel", "CreatorUserId", "Member", "Deleted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsGetAllChannelsReq), global::ChannelsGetAllChannelsReq.Parser, new[]{ "Common" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsGetAllChannelsResp), global::ChannelsGetAllChannelsResp.Parser, new[]{ "Common", "Channel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsGetAllAssetsReq), global::ChannelsGetAllAssetsReq.Parser, new[]{ "Common" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsGetAllAssetsResp), global::ChannelsGetAllAssetsResp.Parser, new[]{ "Common", "Asset" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsCreateReq), global::ChannelsCreateReq.Parser, new[]{ "Common", "Channel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsDeleteReq), global::ChannelsDeleteReq.Parser, new[]{ "Common", "ChannelId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsUpdateReq), global::ChannelsUpdateReq.Parser, new[]{ "Common", "Channel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsGetChannelReq), global::ChannelsGetChannelReq.Parser, new[]{ "Common", "ChannelId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsGetChannelResp), global::ChannelsGetChannelResp.Parser, new[]{ "Common", "Channel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsRenameReq), global::ChannelsRenameReq.Parser, new[]{ "Common", "ChannelId", "NewName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsAddMembersReq), global::ChannelsAddMembersReq.Parser, new[]{ "Common", "ChannelId", "Member" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsRemoveMembersReq), global::ChannelsRemoveMembersReq.Parser, new[]{ "Common", "ChannelId", "UserId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsSetEnabledReq), global::ChannelsSetEnabledReq.Parser, new[]{ "Common", "ChannelId", "Enabled" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsGetSiteNameReq), global::ChannelsGetSiteNameReq.Parser, new[]{ "Common", "SiteId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsGetSiteNameResp), global::ChannelsGetSiteNameResp.Parser, new[]{ "Common", "SiteName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsTalkerChangedEvt), global::ChannelsTalkerChangedEvt.Parser, new[]{ "Common", "NetId", "UserId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsChannelUpdatedEvt), global::ChannelsChannelUpdatedEvt.Parser, new[]{ "Common", "UpdatedChannel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsAssetUpdatedEvt), global::ChannelsAssetUpdatedEvt.Parser, new[]{ "Common", "UpdatedAsset" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsAssetStateUpdatedEvt), global::ChannelsAssetStateUpdatedEvt.Parser, new[]{ "Common", "UserId", "UpdatedAssetState" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsStartMonitoringAssetReq), global::ChannelsStartMonitoringAssetReq.Parser, new[]{ "Common", "AssetId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsStopMonitoringAssetReq), global::ChannelsStopMonitoringAssetReq.Parser, new[]{ "Common", "AssetId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ChannelsApiPdu), global::ChannelsApiPdu.Parser, new[]{ "GetAllChannelsReq", "GetAllChannelsResp", "GetAllAssetsReq", "GetAllAssetsResp", "CreateReq", "CreateResp", "DeleteReq", "DeleteResp", "UpdateReq", "UpdateResp", "GetChannelReq", "GetChannelResp", "RenameReq", "RenameResp", "AddMembersReq", "AddMembersResp", "RemoveMembersReq", "RemoveMembersResp", "SetEnabledReq", "SetEnabledResp", "GetSiteNameReq", "GetSiteNameResp", "StartMonitoringAssetReq", "StartMonitoringAssetResp", "StopMonitoringAssetReq", "StopMonitoringAssetResp", "TalkerChangedEvt", "ChannelUpdatedEvt", "AssetUpdatedEvt", "AssetStateUpdatedEvt", "NoSessionEvt", "ErrorEvt" }, new[]{ "PduArgs" }, null, null, null)
        }));
  }
  #endregion
}
