/*
 * Contract for reading firmware package metadata and raw blocks by directory index.
 */
using System.Collections.Generic;

namespace BradaVan.Radius.Client.Common.Admin.Firmware
{
    interface IFirmwareProvider
    {
        FirmwareInfo FwInfo { get; }
        List<byte[]> GetBlocks(int[] indexes);
    }
}
