/*
 * Sorts DeviceVM items by their DTO physical ID. Any other object maps to null.
 */
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Devices
{
    public class PhysicalIdDeviceComparer: StringWithTrailingNumberComparer
    {

        public PhysicalIdDeviceComparer()
            : base(x => (x as DeviceVM)?.Dto.PhysicalId)
        {}
    }
}
