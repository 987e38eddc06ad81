/*
 * Device repository keyed by DeviceId: beyond the generic members it creates and updates devices,
 * exposes device profiles and their default configuration items, registers and deregisters control
 * heads, updates single configuration items with a CfgItemUpdated event, and tracks membership in
 * device nets by numeric id.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Devices.Profiles;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.Devices
{
    public interface IDeviceRepository : IGenericRepository<DeviceUpdatedEventArgs, DeviceVM, DeviceId>
    {
        event EventHandler<CfgItemUpdatedEventArgs> CfgItemUpdated;
        Task<string> Create(string displayName);
        Task<string> Update(Device device);

        DeviceProfileVM[] DeviceProfiles { get; }
        Task<CfgItem[]> GetDefaultProfileItems(int profileId);

        Task<CfgItem[]> RegisterControlHead(DeviceId deviceId);
        Task<string> DeregisterControlHead(DeviceId deviceId);
        void UpdateCfgItem(DeviceId deviceId, CfgItem cfgItem);

        bool HasDeviceNet(long netId);
        void JoinDeviceNet(long netId);
        void LeaveDeviceNet(long netId);
    }
}
