/*
 * Site repository exposing a read-only observable site collection and a Loaded event.
 */
using System;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Admin.Firmware;

namespace BradaVan.Radius.Client.Common.Sites
{
    public interface ISiteRepository
    {
        event EventHandler Loaded;
        SyReadOnlyObservableCollection<SiteVM> Items { get; }

    }
}
