/*
 * Lets the user pick several entries from a list in a modal window opened at the mouse position.
 * Pick copies the items in and shows the window. When the user confirms with the button or a
 * double-click, it replaces the caller's list contents with the chosen items. The window binds to
 * itself, and SelectedItems is kept in step through the list's selection-changed event.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Control = System.Windows.Controls.Control;

namespace BradaVan.Radius.Client.Main.Utils
{
    public partial class ListPicker
    {
        public ListPicker()
        {
            Items = new ObservableCollection<object>();
            SelectedItems = new ObservableCollection<object>();

            InitializeComponent();

            Top = Mouse.GetPosition(null).Y;
            Left = Mouse.GetPosition(null).X;
        }

        public static bool Pick<T>(List<T> items)
        {
            var f = new ListPicker();
            f.DataContext = f;

            foreach (var item in items)
            {
                f.Items.Add(item);
            }

            // On cancel or close the caller's list is left untouched and false is returned;
            // confirming with nothing selected empties the list and returns true.
            if (f.ShowDialog() == true)
            {
                items.Clear();
                foreach (T selectedItem in f.SelectedItems)
                {
                    items.Add(selectedItem);
                }

                return true;
            }

            return false;
        }

        public ObservableCollection<object> Items { get; }

        public ObservableCollection<object> SelectedItems { get; }

        /// <summary>
        /// A ListBox's SelectedItems cannot be bound, so the selection is copied here.
        /// </summary>
        private void List_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            SelectedItems.ApplySelectionChange(e);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DialogResult = true;
        }
    }
}
