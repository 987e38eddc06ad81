/*
 * Keeps the client's list of zone sites in step with the zone manager service, through a proxy
 * that this repository creates and disposes. On every Connected event the proxy triggers Load,
 * which replaces the whole list from a snapshot on the GUI thread. SiteUpdated pushes then add,
 * update or remove single sites on the dispatcher and raise the matching item event. Create,
 * Update and Delete send requests and return the proxy's string result without changing the list.
 * ZoneSiteId packs a site number and an item number into one long.
 */
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using BradaVan.Common.Visual.MVVM;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace BradaVan.Radius.Client.Common.ZoneSites
{
    /// <summary>
    /// The upper 32 bits are the site and the lower 31 the item: raw 8589934599 (2 shifted left 32,
    /// plus 7) gives SiteId 2, ItemId 7, text "2.7" and hash 2 * 171717 + 7 = 343441.
    /// </summary>
    public readonly struct ZoneSiteId : IComparable, IEquatable<ZoneSiteId>
    {
        readonly long _backingField;
        public ZoneSiteId(long id)
        {
            _backingField = id;
        }
        public int SiteId => (int)(_backingField >> 32);
        public int ItemId => (int)(_backingField & 0x7fffffffL);
        public long InternalId => _backingField;
        public bool Equals(ZoneSiteId other)
        {
            return other.SiteId == SiteId && other.ItemId == ItemId;
        }
        /// <summary>
        /// Orders by SiteId, then ItemId; the unboxing cast throws on null or a different type.
        /// </summary>
        public int CompareTo(object obj)
        {
            var c = (ZoneSiteId)obj;
            if (c.SiteId < SiteId) return 1; if (c.SiteId > SiteId) return -1;
            if (c.ItemId < ItemId) return 1; if (c.ItemId > ItemId) return -1;
            return 0;
        }
        public override string ToString()
        {
            return $"{SiteId}.{ItemId}";
        }
        public string ToString(string format)
        {
            if (format == "N") return _backingField.ToString();
            return ToString();
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return SiteId * 171717 + ItemId;
        }
        public static bool operator ==(ZoneSiteId c1, ZoneSiteId c2)
        {
            return c1.Equals(c2);
        }
        public static bool operator !=(ZoneSiteId c1, ZoneSiteId c2)
        {
            return !c1.Equals(c2);
        }
    }

    [DebuggerStepThrough]
    public class ZoneSiteUpdatedEventArgs : ItemUpdatedEventArgs<ZoneSiteVM>
    {
        public ZoneSiteUpdatedEventArgs(ZoneSiteVM item) : base(item) { }
    }

    public class ZoneSiteRepository : IDisposable, IZoneSiteRepository, IGenericRepository<ZoneSiteUpdatedEventArgs, ZoneSiteVM, ZoneSiteId>
    {
        readonly ZonemanagerApiProxy _proxy;
        readonly ObservableCollection<ZoneSiteVM> _items = new ObservableCollection<ZoneSiteVM>();

        public event EventHandler<ZoneSiteUpdatedEventArgs> ItemAdded;
        public event EventHandler<ZoneSiteUpdatedEventArgs> ItemUpdated;
        public event EventHandler<ZoneSiteUpdatedEventArgs> ItemDeleted;
        public event EventHandler Loaded;
        public SyReadOnlyObservableCollection<ZoneSiteVM> Items { get; }

        public ZoneSiteRepository(ISessionProvider session)
        {
            _proxy = new ZonemanagerApiProxy(session.Router, session);
            _proxy.SiteUpdated += _proxy_SiteUpdated;
            // Each Connected event starts a full reload; the string result of that task is
            // dropped.
            _proxy.Connected += async (s, e) => await Load();
            Items = new SyReadOnlyObservableCollection<ZoneSiteVM>(_items);
        }
        /// <summary>
        /// Disposes the proxy that the constructor created.
        /// </summary>
        public void Dispose()
        {
            _proxy.Dispose();
        }
        /// <summary>
        /// Runs synchronously on the dispatcher. A known site is removed if flagged deleted and
        /// otherwise updated in place; an unknown site is added unless it is already flagged
        /// deleted.
        /// </summary>
        void _proxy_SiteUpdated(object sender, ZonemanagerSiteUpdatedEvt e)
        {
            Application.Current.Dispatcher?.Invoke(() =>
            {
                var deviceId = new ZoneSiteId(e.UpdatedSite.Id);
                var item = _items.FirstOrDefault(x => x.Id == deviceId);
                if (item != null)
                {
                    if (e.UpdatedSite.Deleted)
                    {
                        _items.Remove(item);
                        ItemDeleted?.Invoke(this, new ZoneSiteUpdatedEventArgs(item));
                        return;
                    }
                    // else
                    item.Update(e.UpdatedSite);
                    ItemUpdated?.Invoke(this, new ZoneSiteUpdatedEventArgs(item));
                    return;
                }
                // else
                if (e.UpdatedSite.Deleted) return;
                item = new ZoneSiteVM(e.UpdatedSite);
                _items.Add(item);
                ItemAdded?.Invoke(this, new ZoneSiteUpdatedEventArgs(item));
            });
        }
        static readonly LogSource LS = LogSource.CreateDefault();
        /// <summary>
        /// SingleOrDefault throws InvalidOperationException if two entries share an id; the push
        /// handler adds a site only when its id is absent.
        /// </summary>
        public ZoneSiteVM GetById(ZoneSiteId id)
        {
            return Items.SingleOrDefault(x => x.Id == id);
        }
        /// <summary>
        /// Sends the full packed id; the list changes only through the push handler.
        /// </summary>
        public async Task<string> Delete(ZoneSiteId id)
        {
            return await _proxy.DeleteSiteAsyncStr(new ZonemanagerDeleteSiteReq { SiteId = id.InternalId });
        }
        public Task<string> Rename(ZoneSiteId channelId, string newName)
        {
            throw new NotImplementedException();
        }
        public async Task<string> Create(Site dto)
        {
            return await _proxy.CreateSiteAsyncStr(new ZonemanagerCreateSiteReq { Site = dto });
        }
        public async Task<string> Update(Site dto)
        {
            return await _proxy.UpdateSiteAsyncStr(new ZonemanagerUpdateSiteReq { Site = dto });
        }
        /// <summary>
        /// On failure, returns the service's error text and leaves the list as it is. On success,
        /// hands the clear-and-refill to the GUI thread and returns null.
        /// </summary>
        public async Task<string> Load()
        {
            var resp = await _proxy.GetAllSitesAsync(new ZonemanagerGetAllSitesReq());
            if (!resp.Common.Success)
            {
                return resp.Common.ErrorMessage;
            }
            Application.Current.SynchronizeToGuiThread(() =>
            {
                _items.Clear();
                foreach (var a in resp.Site)
                {
                    _items.Add(new ZoneSiteVM(a));
                }
                // Raised after the refill, so listeners see the full list.
                Loaded?.Invoke(this, EventArgs.Empty);
            });
            return null;
        }
    }
}
