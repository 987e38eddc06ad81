using System.Collections.Generic;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Utils
{
    internal static class SelectionExtensions
    {
        /// <summary>
        /// A selector's SelectedItems cannot be bound, so the views copy each selection change into
        /// their view model's collection with this.
        /// </summary>
        internal static void ApplySelectionChange<T>(this ICollection<T> selectedItems, SelectionChangedEventArgs e)
        {
            foreach (T item in e.RemovedItems)
                selectedItems.Remove(item);
            foreach (T item in e.AddedItems)
                selectedItems.Add(item);
        }
    }
}
