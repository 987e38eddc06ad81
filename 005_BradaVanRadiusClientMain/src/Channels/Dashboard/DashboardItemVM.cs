/*
 * Base view models for dashboard items. The non-generic base lets one collection hold mixed item
 * types, and the generic base adds an immutable id that controllers use as their lookup key.
 */
using System;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard
{
    public abstract class DashboardItemVM : ViewModelBase, IDisposable
    {
        public bool ShuttingDown { get; set; }

        protected DashboardItemVM()
        {
        }

        protected static readonly LogSource LS = LogSource.CreateDefault();

        public abstract void Dispose();
        /// <summary>
        /// The dashboard's filter calls this, and false hides the item.
        /// </summary>
        public abstract bool VisibilityIsAuthorized();
    }

    public abstract class DashboardItemVM<TId> : DashboardItemVM
    {
        public TId Id { get; }
        protected DashboardItemVM(TId id)
        {
            Id = id;
        }
    }
}
