using System.Collections;
using System.Collections.Generic;
using System.Windows;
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

        /// <summary>
        /// The Command tab's lists are built anew each time the tab is shown again, so a list's
        /// selection lasts only while it is shown: on Loaded the view model's collection is set to
        /// what the list shows, on Unloaded it is emptied.
        /// </summary>
        internal static void MatchSelection<T>(this ICollection<T> selectedItems, RoutedEventArgs e, IList shown)
        {
            selectedItems.Clear();
            if (e.RoutedEvent == FrameworkElement.LoadedEvent)
                foreach (T item in shown)
                    selectedItems.Add(item);
        }
    }
}
