/*
 * Base for controllers that keep the dashboard's shared item collection and their own id lookup in
 * step. Subclasses call AddDashboardItem and CloseDashboardItem so both change together, and
 * closing also disposes the item.
 */
using System;
using System.Collections.Generic;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard
{
    public abstract class DashboardController<TDashboardItem, TId> : IDisposable 
        where TDashboardItem: DashboardItemVM<TId>
    {
        private readonly DashboardDocVM _dashboard;
        protected Dictionary<TId, TDashboardItem> DashboardItems { get; } = new();

        protected DashboardController(DashboardDocVM dashboard)
        {
            _dashboard = dashboard;
        }
        
        protected void AddDashboardItem(TDashboardItem di)
        {
            _dashboard.DashboardItemCollection.Add(di);
            // Dictionary.Add throws on a duplicate id, so callers check DashboardItems first.
            DashboardItems.Add(di.Id, di);
        }

        protected void CloseDashboardItem(TDashboardItem di)
        {
            _dashboard.DashboardItemCollection.Remove(di);
            di.Dispose();
            DashboardItems.Remove(di.Id);
        }

        public abstract void Dispose();
    }
}
