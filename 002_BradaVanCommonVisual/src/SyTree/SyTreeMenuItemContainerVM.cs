/*
 * Keeps an ordered list of context-menu item view models and decides which separators are shown.
 * Every Add and Insert overload builds a command, separator or sub-menu item and passes it to
 * AddMenuItem or InsertMenuItem. Those two put the item in the list, subscribe to its
 * PropertyChanged and recompute separators. When a non-separator item later reports a Visibility
 * change, for example from its GUIAction, the separator pass runs again, so separators follow the
 * items around them without callers managing them.
 */
using System;
using System.Collections.ObjectModel;
using BradaVan.Common.Visual.MVVM;
using System.Windows.Input;

namespace BradaVan.Common.Visual.SyTree
{
    public class SyTreeMenuItemContainerVM : ObservableCollection<SyTreeMenuItemVM>
    {


        public void InsertCommand(int index, Action<object> action, string text)
        {
            InsertCommand(index, action, text, "");
        }

        public void InsertCommand(int index, Action<object> action, string text, string imageKey)
        {
            // The two lambdas make the command always enabled and always visible.
            InsertCommand(index, action, x => true, x => true, text, imageKey);
        }

        public void InsertCommand(int index, Action<object> action, Predicate<object> enabled, Predicate<object> visible, string text, string imageKey)
        {
            // Empty shortcut text with Key.None and ModifierKeys.None gives a command with no
            // keyboard shortcut.
            InsertCommand(index, action, enabled, visible, text, imageKey, "", Key.None, ModifierKeys.None);
        }

        public void InsertCommand(int index, GUIAction guiAction)
        {

            InsertMenuItem(index, new SyTreeMenuItemVM(guiAction));
        }

        public void InsertCommand(int index, Action<object> action, Predicate<object> enabled, Predicate<object> visible, string text, string imageKey, string shortCutText, Key shortCutKey, ModifierKeys modifierKeys)
        {
            InsertMenuItem(index, new SyTreeMenuItemVM(new GUIAction(action, enabled, visible, text, imageKey, shortCutText, shortCutKey, modifierKeys)));
        }

        public void InsertSeparator(int index)
        {
            InsertMenuItem(index, new SyTreeMenuItemVM());
        }

        public void InsertSubMenu(int index, string text)
        {
            InsertMenuItem(index, new SyTreeMenuItemVM(text));
        }

        public void InsertMenuItem(int index, SyTreeMenuItemVM item)
        {
            // The item is inserted before subscribing and recomputing, so it takes part in the
            // separator pass; an index past Count makes Insert throw before any handler is
            // attached.
            this.Insert(index, item);
            item.PropertyChanged += item_PropertyChanged;
            UpdateSeparatorVisibility();
        }

        public void AddCommand(Action<object> action, string text)
        {
            AddCommand(action, x => true, x => true, text, "");
        }

        public void AddCommand(Action<object> action, string text, string imageKey)
        {
            AddCommand(action, x => true, x => true, text, imageKey);
        }

        public void AddCommand(Action<object> action, Predicate<object> enabled, Predicate<object> visible, string text, string imageKey)
        {
            AddCommand(action, enabled, visible, text, imageKey, "", Key.None, ModifierKeys.None);
        }

        public void AddCommand(Action<object> action, Predicate<object> enabled, Predicate<object> visible, string text, string imageKey, string shortCutText, Key shortCutKey, ModifierKeys modifierKeys)
        {
            AddMenuItem(new SyTreeMenuItemVM(new GUIAction(action, enabled, visible, text, imageKey, shortCutText, shortCutKey, modifierKeys)));
        }

        public void AddSeparator()
        {
            AddMenuItem(new SyTreeMenuItemVM());
        }

        /// <summary>
        /// The new header is returned so the caller can fill its SubItems.
        /// </summary>
        public SyTreeMenuItemVM AddSubMenu(string text)
        {
            SyTreeMenuItemVM newSubItem = new SyTreeMenuItemVM(text);
            AddMenuItem(newSubItem);
            return newSubItem;
        }

        public void AddMenuItem(SyTreeMenuItemVM item)
        {
            this.Add(item);
            item.PropertyChanged += item_PropertyChanged;
            UpdateSeparatorVisibility();
        }

        private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Visibility")
            {
                // Separator visibility is changed only by UpdateSeparatorVisibility itself, and
                // reacting to those changes would re-enter the pass from inside its own loop.
                if (((SyTreeMenuItemVM)sender).Type != OTVTreeMenuItemVMType.Separator)
                    UpdateSeparatorVisibility();
            }
        }

        /// <summary>
        /// Shows a separator only when visible non-separator items lie both before and after it,
        /// and of several such separators between the same two items only the last; leading and
        /// trailing separators stay collapsed. Each separator is collapsed first and becomes the
        /// candidate once a visible item has been seen, and the next visible item shows the latest
        /// candidate. Example: [Cmd1 visible, SepA, Cmd2 hidden, SepB, Cmd3 visible] leaves SepA
        /// collapsed and shows SepB.
        /// </summary>
        private void UpdateSeparatorVisibility()
        {
            bool firstVisibleFound = false;
            SyTreeMenuItemVM lastVisibleSeparatorFound = null;

            foreach (SyTreeMenuItemVM item in this)
            {
                // Hidden non-separator items are skipped as if absent, while separators always
                // enter so they can be reset.
                if (item.Visibility == System.Windows.Visibility.Visible || item.Type == OTVTreeMenuItemVMType.Separator)
                {
                    if (item.Type == OTVTreeMenuItemVMType.Separator)
                    {
                        item.Visibility = System.Windows.Visibility.Collapsed;
                        if (firstVisibleFound)	//a separator before the first visible item stays collapsed
                            lastVisibleSeparatorFound = item;
                    }
                    else
                    {
                        if (lastVisibleSeparatorFound != null)
                            lastVisibleSeparatorFound.Visibility = System.Windows.Visibility.Visible;
                        else
                            firstVisibleFound = true;
                    }
                }
            }
        }

    }
}
