/*
 * Builds the protobuf file descriptor for the ApiPdu message once and exposes it read-only. The
 * static constructor decodes the embedded descriptor bytes and registers ApiPdu's CLR type, parser
 * and property names against them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from apipdu.proto</summary>
public static class ApipduReflection {

  #region Descriptor
  /// <summary>
  /// Assigned only by the static constructor, which the runtime runs before Descriptor is first
  /// read.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  #endregion

  #region Static constructor
  static ApipduReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CgxhcGlwZHUucHJvdG8ivAEKBkFwaVBkdRISCgpzZXFfbnVtYmVyGAEgASgD",
          "EhYKDmFwaV9pZF9kb250dXNlGAIgASgFEhIKCnJlcXVlc3RfaWQYAyABKAwS",
          "EQoJc2VuZGVyX2lkGAQgASgMEhQKDHJlY2lwaWVudF9pZBgFIAEoDBIRCgl0",
          "aW1lc3RhbXAYBiABKAMSEgoKZGVidWdfaW5mbxgHIAEoCRIPCgd0aW1lb3V0",
          "GAggASgFEhEKCWlubmVyX3BkdRgJIAEoDEI2CiRzeXRlY2gucmFkaXVzLmNv",
          "bW1vbi5wcm90b2J1Zi5hcGlwZHVCDkFwaVBkdVByb3RvYnVmYgZwcm90bzM="));
    // Takes no dependency descriptors, enums or extensions. The nine property names pair with the
    // message's fields by position, so reordering them would bind accessors to the wrong fields.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::ApiPdu), global::ApiPdu.Parser, new[]{ "SeqNumber", "ApiIdDontuse", "RequestId", "SenderId", "RecipientId", "Timestamp", "DebugInfo", "Timeout", "InnerPdu" }, null, null, null, null)
        }));
  }
  #endregion
}
#endregion Designer generated code
