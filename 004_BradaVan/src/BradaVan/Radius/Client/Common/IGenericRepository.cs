/*
 * Shared repository contract: a read-only observable item collection, lookup by id, asynchronous
 * delete and rename returning a string, and events for added, updated and deleted items and for
 * completed loading.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common
{
    public interface IGenericRepository<TUpdateEventArgs, TItem, in TId>
    {
        event EventHandler<TUpdateEventArgs> ItemAdded;
        event EventHandler<TUpdateEventArgs> ItemUpdated;
        event EventHandler<TUpdateEventArgs> ItemDeleted;
        event EventHandler Loaded;
        SyReadOnlyObservableCollection<TItem> Items { get; }
        TItem GetById(TId id);
        Task<string> Delete(TId id);
        Task<string> Rename(TId channelId, string newName);
    }
}
