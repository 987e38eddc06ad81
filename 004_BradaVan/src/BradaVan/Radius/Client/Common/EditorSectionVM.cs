/*
 * Gives editor view models a Modified event that subclasses raise through OnModified, and defines
 * a generic event argument carrying one item fixed at construction.
 */
using BradaVan.Common.Visual.MVVM;
using System;
using System.Diagnostics;

namespace BradaVan.Radius.Client.Common
{
    public class EditorSectionVM : ViewModelBase
    {
        public event EventHandler Modified;
        protected void OnModified() => Modified?.Invoke(this, EventArgs.Empty);
    }
    [DebuggerStepThrough]
    public class ItemUpdatedEventArgs<TItem> : EventArgs
    {
        public ItemUpdatedEventArgs(TItem item)
        {
            Item = item;
        }
        public TItem Item { get; }
    }
}
