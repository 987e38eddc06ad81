/*
 * Keeps a client-side list of device view models in step with the server through a
 * DevicesApiProxy. Every Connected event reloads the full device list and the profile names.
 * Pushed device updates are then applied one at a time on the UI dispatcher, raising ItemAdded,
 * ItemUpdated or ItemDeleted. Config item updates are not stored here; each is forwarded as its
 * own CfgItemUpdated event. The other methods wrap proxy requests: control head registration uses
 * group 65, which is Ciid.GROUP_CONTROL_HEAD_LIVE, and device net join and leave use group 0.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Radius.Client.Common.Devices.Profiles;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Common.Devices
{
    /// <summary>
    /// Provides access to a Devices Repository available over SNAP.
    /// </summary>
    public class DeviceRepository:IDisposable,IDeviceRepository,IGenericRepository<DeviceUpdatedEventArgs, DeviceVM, DeviceId>
    {
        static readonly LogSource LS = LogSource.CreateDefault();

        #region globals
        private readonly DevicesApiProxy _proxy;
        /// <summary>
        /// Changed only inside the dispatcher or GUI-thread callbacks below. Outside code sees it
        /// only through the read-only Items wrapper.
        /// </summary>
        private readonly ObservableCollection<DeviceVM> _items = new ObservableCollection<DeviceVM>();
        #endregion

        #region constructors
        /// <summary>
        /// Create a new DeviceRepository instance.
        /// </summary>
        /// <param name="session">A SNAP Session Provider</param>
        public DeviceRepository(ISessionProvider session)
        {
            _proxy = new DevicesApiProxy(session.Router, session);
            _proxy.DeviceUpdated += _deviceApiClient_DeviceUpdated;
            _proxy.CiUpdated += _proxy_CiUpdated;
            // Runs on every Connected event, so each connect replaces the whole list. The error
            // string that Load returns is dropped here.
            _proxy.Connected += async (s, e) => await Load();
            Items = new SyReadOnlyObservableCollection<DeviceVM>(_items);
        }
        #endregion

        #region Events
        public event EventHandler<DeviceUpdatedEventArgs> ItemAdded;
        public event EventHandler<DeviceUpdatedEventArgs> ItemUpdated;
        public event EventHandler<DeviceUpdatedEventArgs> ItemDeleted;
        public event EventHandler<CfgItemUpdatedEventArgs> CfgItemUpdated;
        public event EventHandler Loaded;
        #endregion

        #region Public properties

        public SyReadOnlyObservableCollection<DeviceVM> Items { get; }

        #endregion

        #region Public methods

        public void Dispose()
        {
            _proxy.Dispose();
        }

        void _proxy_CiUpdated(object sender, DevicesCiUpdatedEvt e)
        {
            foreach (var item in e.CfgItem)
            {
                // Raises one event for each item in the batch, all tagged with the same device id.
                // The events are raised on the proxy's thread, not the UI thread.
                CfgItemUpdated?.Invoke(this, new CfgItemUpdatedEventArgs(item, new DeviceId(e.DeviceId)));
            }
        }

        void _deviceApiClient_DeviceUpdated(object sender, DevicesDeviceUpdatedEvt e)
        {
            // Dispatcher.Invoke runs the body synchronously on the UI thread, so _items is changed
            // only there, as in Load.
            Application.Current.Dispatcher?.Invoke(new Action(() =>
            {
                var id = new DeviceId(e.UpdatedDevice.Id);
                var item = _items.FirstOrDefault(x => x.Id == id);

                // There are four cases. A known device that is deleted is removed. A known device
                // that is live is updated in place, so the same DeviceVM instance stays in the
                // list. An unknown device that is live is added. An unknown device that is deleted
                // is ignored.
                if (item != null)
                {
                    if (e.UpdatedDevice.Deleted)
                    {
                        _items.Remove(item);
                        ItemDeleted?.Invoke(this, new DeviceUpdatedEventArgs(item));
                    }
                    else
                    {
                        item.Update(e.UpdatedDevice);
                        ItemUpdated?.Invoke(this, new DeviceUpdatedEventArgs(item));
                    }
                }
                else if (!e.UpdatedDevice.Deleted)
                {
                    item = new DeviceVM(e.UpdatedDevice);
                    _items.Add(item);
                    ItemAdded?.Invoke(this, new DeviceUpdatedEventArgs(item));

                }
            }));
        }

        public DeviceVM GetById(DeviceId id)
        {
            // Returns null when no device matches. SingleOrDefault throws if two items share the
            // id.
            return Items.SingleOrDefault(x => x.Id == id);
        }

        public async Task<string> Delete(DeviceId id)
        {
            return await _proxy.DeleteAsyncStr(new DevicesDeleteReq { DeviceId = id.InternalId });
        }

        public Task<string> Rename(DeviceId channelId, string newName)
        {
            throw new NotSupportedException();
        }

        public async Task<string> Create(string displayName)
        {
            return await _proxy.CreateAsyncStr(new DevicesCreateReq { DisplayName = displayName });
        }

        public async Task<string> Update(Device device)
        {
            return await _proxy.UpdateAsyncStr(new DevicesUpdateReq { Device = device });
        }


        /// <summary>
        /// Null until the first successful Load.
        /// </summary>
        public DeviceProfileVM[] DeviceProfiles { get; private set; }
        public async Task<CfgItem[]> GetDefaultProfileItems(int profileId)
        {
            var resp = await _proxy.GetDefaultProfileItemsAsync(new DevicesGetDefaultProfileItemsReq { DeviceProfileId = profileId });
            // On failure the error is logged and null is returned, so callers must check for null
            // rather than for an empty array.
            if (!resp.Common.Success)
            {
                LS.WriteError("Error getting default device profile items: " + resp.Common.ErrorMessage);
                return null;
            }

            return resp.CfgItem.ToArray();
        }

        public async Task<CfgItem[]> RegisterControlHead(DeviceId deviceId)
        {
            // A successful response carries the device's live control head config items. A failure
            // is logged and returns null.
            var resp = await _proxy.RegisterAsync(new DevicesRegisterReq
            {
                DeviceId = deviceId.InternalId,
                GroupId = 65
            });
            if(resp.Common.Success)
            { 
                return resp.CfgItem.ToArray(); 
            }
            LS.WriteError("Error loading control head data: "+ resp.Common.ErrorMessage);
            return null;
        }

        public Task<string> DeregisterControlHead(DeviceId deviceId)
        {
            // Undoes RegisterControlHead using the same group 65.
            return _proxy.DeregisterAsyncStr(new DevicesDeregisterReq
            {
                DeviceId = deviceId.InternalId,
                GroupId = 65
            });
        }

        public void UpdateCfgItem(DeviceId deviceId, CfgItem cfgItem)
        {
            // The collection initializer adds cfgItem to the action's existing CfgItem collection.
            // Nothing is awaited or returned to the caller.
            _proxy.UpdateCi(new DevicesUpdateCiAction { DeviceId = deviceId.InternalId, CfgItem = { cfgItem } });
        }

        /// <summary>
        /// A device's media net is named by the device's own id (Device.DeviceNetId).
        /// </summary>
        public bool HasDeviceNet(long netId)
        {
            // Searches a snapshot array of the items, comparing netId with each DTO's DeviceNetId.
            // Returns false when nothing is loaded yet.
            return _items.ToArray().Any(x => x.Dto.DeviceNetId == netId);
        }

        /// <summary>
        /// Registering for group 0, which names no config group, joins the device's own media net:
        /// the server then hands it out, or takes it back, as a media net update. Nothing is
        /// awaited.
        /// </summary>
        public void JoinDeviceNet(long netId)
        {
            _ = _proxy.RegisterAsync(new DevicesRegisterReq { DeviceId = netId, GroupId = 0 });
        }

        public void LeaveDeviceNet(long netId)
        {
            // Uses the same group 0 as JoinDeviceNet, and the returned task is discarded.
            _ = _proxy.DeregisterAsyncStr(new DevicesDeregisterReq { DeviceId = netId, GroupId = 0 });
        }

        /// <summary>
        /// Returns null on success or the server's error message on failure. On failure, the device
        /// list and DeviceProfiles keep their previous contents.
        /// </summary>
        public async Task<string> Load()
        {
            var resp = await _proxy.GetAllDevicesAsync(new DevicesGetAllDevicesReq());
            if (!resp.Common.Success)
            {
                return resp.Common.ErrorMessage;
            }

            DeviceProfiles = resp.DeviceProfile.Select(x => new DeviceProfileVM { Name = x.DisplayName, ProfileId = x.Id }).ToArray();
            System.Windows.Application.Current.SynchronizeToGuiThread(() =>
            {
                // The list is rebuilt from new DeviceVM instances, so instances held elsewhere
                // drop out of Items. Only Loaded is raised; no per-item added or deleted events
                // are raised.
                _items.Clear();
                foreach (var item in resp.Device)
                {
                    _items.Add(new DeviceVM(item));
                }
                Loaded?.Invoke(this, EventArgs.Empty);
            });
            return null;
        }
        #endregion
    }

}
