/*
 * Fixed in-memory site list for testing: an "(All Sites)" entry with id 0 and four numbered sites
 * with ids 1–4, exposed read-only.
 */
using System;
using System.Collections.ObjectModel;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Sites;

namespace BradaVan.Radius.Client.Main.Sites;

public class TestSiteRepository : ISiteRepository
{
    private readonly ObservableCollection<SiteVM> _items = new();

    public TestSiteRepository()
    {
        _items.Add(new SiteVM(0, "(All Sites)"));
        _items.Add(new SiteVM(1, "Site 1"));
        _items.Add(new SiteVM(2, "Site 2"));
        _items.Add(new SiteVM(3, "Site 3"));
        _items.Add(new SiteVM(4, "Site 4"));
        Items = new SyReadOnlyObservableCollection<SiteVM>(_items);
    }

    /// <summary>
    /// Loaded has empty accessors because this list never reloads, so handlers are never stored or
    /// called.
    /// </summary>
    public event EventHandler Loaded { add { } remove { } }
    public SyReadOnlyObservableCollection<SiteVM> Items { get; }
}
