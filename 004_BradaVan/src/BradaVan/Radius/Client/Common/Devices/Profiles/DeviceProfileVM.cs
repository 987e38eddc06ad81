using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;

namespace BradaVan.Radius.Client.Common.Devices.Profiles
{
    /// <summary>
    /// A plain holder filled from the server's profile list in DeviceRepository.Load.
    /// </summary>
    public class DeviceProfileVM
    {
        /// <summary>
        /// The unique ID of this deviceProfile.
        /// </summary>
        public int ProfileId { get; set; }

        /// <summary>
        /// User-readable name.
        /// </summary>
        public string Name { get; set; }

    }
}
