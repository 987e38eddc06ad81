/*
 * Keeps a UI-bound list of the sites that the asset repository's assets belong to, each paired
 * with a name fetched from the channels API. Each time the asset repository raises Loaded, the
 * list is rebuilt in a temporary list and then swapped in on the GUI thread. After the swap, this
 * repository raises its own Loaded.
 */
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace BradaVan.Radius.Client.Common.Sites
{
    public class SiteRepository : IDisposable, ISiteRepository
    {
        private readonly ObservableCollection<SiteVM> _items = new ObservableCollection<SiteVM>();
        public SyReadOnlyObservableCollection<SiteVM> Items { get; }
        /// <summary>
        /// Cleared at the start of each rebuild, so names are never reused from an earlier load;
        /// only successful lookups are added.
        /// </summary>
        private readonly ConcurrentDictionary<int, string> _siteNameCache = new ConcurrentDictionary<int, string>();
        private readonly ChannelsApiProxy _proxy;
        private readonly IAssetRepository _assetRepository;

        public event EventHandler Loaded;

        public SiteRepository(ChannelsApiProxy channelProxy, IAssetRepository assetRepository)
        {
            _proxy = channelProxy;
            _assetRepository = assetRepository;
            _assetRepository.Loaded += _assetRepository_Loaded;
            Items = new SyReadOnlyObservableCollection<SiteVM>(_items);
        }

        private async void _assetRepository_Loaded(object sender, EventArgs e)
        {
            await Load();
        }

        public void Dispose()
        {
            _assetRepository.Loaded -= _assetRepository_Loaded;
        }

        public async Task Load()
        {
            await BuildList();
        }

        private async Task BuildList()
        {
            // Distinct site ids in the order their first asset appears; for example, assets on
            // sites 3, 5, 3 give { 3, 5 }.
            int[] assetSids = _assetRepository.Items
                                              .Select(x => x.Id.SiteId)
                                              .Distinct()
                                              .ToArray();
            _siteNameCache.Clear();
            List<SiteVM> tempSites = new List<SiteVM>();
            foreach (int siteId in assetSids)
            {
                // A failed lookup, whether an unsuccessful response or any exception, leaves this
                // placeholder, so every site id still gets an entry.
                string siteName = "<unknown name>";
                if (!_siteNameCache.ContainsKey(siteId))
                {
                    ChannelsGetSiteNameReq request = new ChannelsGetSiteNameReq()
                    {
                        SiteId = siteId,
                    };
                    try
                    {
                        // Lookups are awaited one after another, one request per site.
                        ChannelsGetSiteNameResp response = await _proxy.GetSiteNameAsync(request);
                        if (response.Common.Success)
                        {
                            siteName = response.SiteName;
                            _siteNameCache.TryAdd(siteId, siteName);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                tempSites.Add(new SiteVM(siteId, siteName));
            }

            Application app = Application.Current;
            // Only the finished list touches the ObservableCollection, and it does so on the GUI
            // thread. Loaded is raised inside the same delegate, so its handlers already see the
            // new items.
            app.SynchronizeToGuiThread(() =>
            {
                _items.Clear();
                foreach (var site in tempSites)
                    _items.Add(site);
                Loaded?.Invoke(this, EventArgs.Empty);
            });
        }
    }

    /// <summary>
    /// Immutable pair of a site id and the display name found for it.
    /// </summary>
    public class SiteVM
    {
        public int SiteId { get; }
        public string Name { get; }

        public SiteVM(int siteId, string siteName)
        {
            SiteId = siteId;
            Name = siteName;
        }
    }
}
