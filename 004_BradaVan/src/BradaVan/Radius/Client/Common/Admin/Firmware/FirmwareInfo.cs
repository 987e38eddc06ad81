/*
 * Firmware metadata read by PushFirmwareUpdate: a version name, a master hash, and a hash and
 * compression flag for each block.
 */
namespace BradaVan.Radius.Client.Common.Admin.Firmware;

internal class FirmwareInfo
{
  internal byte[] MasterHash { get; set; } = new byte[16];
  internal string VersionName { get; set; } = "";
  internal BlockInfo[] Blocks { get; set; } = new BlockInfo[0];
}

internal class BlockInfo
{
  public byte[] Hash { get; }
  public bool  IsCompressed { get; }

  internal BlockInfo(byte[] hash, bool isCompressed)
  {
    Hash = hash;
    IsCompressed = isCompressed;
  }
}
