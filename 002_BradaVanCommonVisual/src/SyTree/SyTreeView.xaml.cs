/*
 * Code-behind for a TreeView whose DataContext is a SyTreeVM. It passes selection changes to the
 * view model, which may veto them. It records where the left button went down and starts
 * drag-and-drop once the mouse moves past the system drag distance, asking the view model on each
 * drag enter and drag over whether a drop is allowed. Multiple selection is built on top of
 * TreeView through each node's IsItemSelected flag, which clicks clear, toggle or fill over a
 * range depending on Ctrl and Shift. The handlers of the inline rename TextBox commit the name on
 * Enter or on focus loss, and SeparatorStyleSelector picks the context menu styles.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BradaVan.Common.Visual.SyTree
{
	/// <summary>
	/// Interaction logic for SyTreeView.xaml
	/// </summary>
	public partial class SyTreeView : UserControl
	{
		/// <summary>
		/// Position of the last left-button press relative to tv; null when no drag is pending.
		/// </summary>
		Point? _startPoint;
		/// <summary>
		/// Anchor for Shift ranges: the item from which the next Shift+click range is measured.
		/// </summary>
		TreeViewItem _lastItemSelected = null;

		public SyTreeView()
		{
			InitializeComponent();
		}

		void OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Focusing the item under the right-click makes the context menu act on it; marking
			// the event handled stops its further routing.
			TreeViewItem treeViewItem = VisualUpwardSearch(e.OriginalSource as DependencyObject);

			if (treeViewItem != null)
			{
				treeViewItem.Focus();
				e.Handled = true;
			}
		}

		static TreeViewItem VisualUpwardSearch(DependencyObject source)
		{
			while (source != null && !(source is TreeViewItem))
				source = VisualTreeHelper.GetParent(source);

			return source as TreeViewItem;
		}
		
		/// <summary>
		/// Deferred to Render priority so the selection and focus are applied after the visibility
		/// change has been processed.
		/// </summary>
		void etb_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			TextBox tx = (TextBox)sender;
			if (tx.Visibility == Visibility.Visible)
				this.Dispatcher.BeginInvoke(new Action(() =>
				{
					tx.SelectAll();
					Keyboard.Focus(tx);
				}), System.Windows.Threading.DispatcherPriority.Render);
		}

		void tv_PreviewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			SyTreeVM vm = DataContext as SyTreeVM;
			if (vm != null)
			{
				// Handled becomes true when the view model vetoes the change or skips it because
				// of re-entrance.
				e.Handled = vm.SelectionChangeNotification(e.OldValue, e.NewValue);
			}
		}

		#region Drag & Drop

		/// <summary>
		/// returns true if a drag and drop operation is in the works
		/// </summary>
		public bool IsDragging { get; private set; }

		/// <summary>
		/// looks for mouse movements after the left button is pressed
		/// </summary>
		void tv_PreviewMouseMove(object sender, MouseEventArgs e)
		{
			if (!_startPoint.HasValue)
			{
				return;
			}

			// A drag begins only after the mouse moves more than the system minimum on either axis
			// while the button is held; a release or a move without the button clears the pending
			// start.
			if (e.LeftButton == MouseButtonState.Pressed && !IsDragging)
			{
				Point position = e.GetPosition(tv);

				if (Math.Abs(position.X - _startPoint.Value.X) > SystemParameters.MinimumHorizontalDragDistance
					|| Math.Abs(position.Y - _startPoint.Value.Y) > SystemParameters.MinimumVerticalDragDistance)
				{
					// Cleared before asking the view model, so one press gives at most one drag
					// attempt even when AllowDrag refuses.
					_startPoint = null;
					SyTreeVM vm = DataContext as SyTreeVM;
					if (vm != null && vm.AllowDrag())
					{
						this.StartDrag(e);
					}
				}
			}
			else
			{
				_startPoint = null;
			}
		}

		void StartDrag(MouseEventArgs e)
		{
			// don't bother dragging scrollbars
			DependencyObject parent;
			// Walks up from the element under the mouse; if any ancestor is a ScrollBar, no drag
			// is started.
			for (parent = e.OriginalSource as DependencyObject; parent != null; parent = VisualTreeHelper.GetParent(parent))
			{
				if (parent is ScrollBar)
				{
					return;
				}
			}

			this.IsDragging = true;

			string thing = "";
			SyTreeVM vm = DataContext as SyTreeVM;
			if (vm != null && vm.DragDropID != null)
				thing = vm.DragDropID;
			// The payload is the view model's DragDropID as text, empty when none is set; the drop
			// handlers read it back under "Text" as sourceId.
			DataObject data = new DataObject(DataFormats.Text.ToString(CultureInfo.InvariantCulture), thing);
			// DoDragDrop blocks until the drop finishes or is cancelled, so IsDragging is true
			// exactly for the duration of the drag.
			DragDrop.DoDragDrop(this, data, DragDropEffects.Move);

			this.IsDragging = false;
		}

		void tv_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			_startPoint = e.GetPosition(tv);
		}

		void Tv_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			_startPoint = null;
		}


		void tv_DragEnter(object sender, DragEventArgs e)
		{
			// The target node is the DataContext of the nearest TreeViewItem above the pointer;
			// empty space gives null and refuses the drop.
			SyTreeNodeVM nodeVM = (VisualUpwardSearch(e.OriginalSource as DependencyObject)?.DataContext) as SyTreeNodeVM;
			SyTreeVM vm = DataContext as SyTreeVM;

			if (vm != null && nodeVM != null)
			{
				// The hover flag is set even when the drop is refused; DragLeave or Drop clears
				// it.
				nodeVM.IsDropHovered = true;
				e.Effects = vm.AllowDrop(nodeVM, e.Data.GetData("Text") as string) ?
					DragDropEffects.Move :
					DragDropEffects.None;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}

			e.Handled = true;
		}

		void tv_DragOver(object sender, DragEventArgs e)
		{
			SyTreeNodeVM nodeVM = ((VisualUpwardSearch(e.OriginalSource as DependencyObject)?.DataContext)) as SyTreeNodeVM;
			SyTreeVM vm = DataContext as SyTreeVM;

			if (vm != null && nodeVM != null)
			{
				e.Effects = vm.AllowDrop(nodeVM, e.Data.GetData("Text") as string) ?
					DragDropEffects.Move :
					DragDropEffects.None;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}

			e.Handled = true;
		}

		void tv_DragLeave(object sender, DragEventArgs e)
		{
			SyTreeNodeVM nodeVM = ((VisualUpwardSearch(e.OriginalSource as DependencyObject)?.DataContext)) as SyTreeNodeVM;

			if (nodeVM != null)
				nodeVM.IsDropHovered = false;
			e.Handled = true;
		}

		void tv_Drop(object sender, DragEventArgs e)
		{
			TreeViewItem tvItem = VisualUpwardSearch(e.OriginalSource as DependencyObject);
			SyTreeNodeVM nodeVM = ((tvItem?.DataContext)) as SyTreeNodeVM;
			SyTreeVM vm = DataContext as SyTreeVM;

			if (vm != null && nodeVM != null)
			{
				nodeVM.IsDropHovered = false;
				// The Header of the item, not nodeVM, is passed as the drop target; a Header that
				// is not a SyTreeNodeVM arrives as null.
				vm.Drop(tvItem.Header as SyTreeNodeVM, e.Data.GetData("Text") as string);
			}

			e.Handled = true;
		}



		#endregion // Drag & Drop

		/// <summary>
		/// The menu opens only if at least one item's command reports itself visible; null items
		/// and commands are skipped, and otherwise marking the event handled suppresses the menu.
		/// </summary>
		void ContextMenu_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			SyTreeVM vm = DataContext as SyTreeVM;
			if (vm != null)
			{
				foreach (SyTreeMenuItemVM item in vm.MenuItems)
				{
					if (item?.Command?.CheckVisibility() == true)
						return;
				}
			}
			e.Handled = true;
		}

		void Etb_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// The numpad minus key is inserted by hand at the caret, and any selected text is
			// kept. Example: text "ab" with caret 1 becomes "a-b" with caret 2.
			if (e.Key == Key.Subtract)
			{
				TextBox tb = sender as TextBox;
				if (tb == null)
					return;
				int caretIndex = tb.SelectionStart;
				string s1 = tb.Text.Substring(0, caretIndex);
				string s2 = tb.Text.Substring(s1.Length);
				tb.Text = s1 + "-" + s2;
				tb.SelectionStart = s1.Length + 1;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Enter and leaving the edit box both commit the new name.
		/// </summary>
		void Etb_OnKeyDown(object sender, KeyEventArgs e)
		{
			// Commits the rename through the node; focus loss below does the same.
			if (e.Key == Key.Enter)
			{
				((sender as FrameworkElement)?.DataContext as SyTreeNodeVM)?.RenameFinished();
				e.Handled = true;
			}
		}

		void Etb_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			((sender as FrameworkElement)?.DataContext as SyTreeNodeVM)?.RenameFinished();
		}

		/// <summary>
		/// Sets/ clears the value whether item is selected or not. For manupulating item selection only.
		/// </summary>
		/// <param name="treeViewItem">Item whose value is to be set/ clear.</param>
		/// <param name="value">Value to be set</param>
		public static void SetIsItemSelected(TreeViewItem treeViewItem, bool value)
		{
			SyTreeNodeVM nodeVM = (treeViewItem?.DataContext) as SyTreeNodeVM;
			if (nodeVM != null)
				nodeVM.IsItemSelected = value;
		}

		public static void ToggleIsItemSelected(TreeViewItem treeViewItem)
		{
			SyTreeNodeVM nodeVM = (treeViewItem?.DataContext) as SyTreeNodeVM;
			// A null flag stays null, because negating a null bool? gives null.
			if (nodeVM != null)
				nodeVM.IsItemSelected = !nodeVM.IsItemSelected;
		}

		/// <summary>
		/// Returns value whether item is to be selected or not.
		/// </summary>
		/// <param name="treeViewItem">Item checked for selection.</param>
		/// <returns>True if item is selected, false if not.</returns>
		public static bool GetIsItemSelected(TreeViewItem treeViewItem)
		{
			SyTreeNodeVM nodeVM = (treeViewItem?.DataContext) as SyTreeNodeVM;
			if (nodeVM != null)
			{
				// A null flag counts as not selected.
				if (nodeVM.IsItemSelected != null)
					return (bool)nodeVM.IsItemSelected;
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// checks if CTRL is pressed
		/// </summary>
		static bool IsCtrlPressed => (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl));

		/// <summary>
		/// checks if SHIFT is pressed
		/// </summary>
		static bool IsShiftPressed => (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift));

		/// <summary>
		/// returns the headers of all selected elements of the tree
		/// </summary>
		public List<object> SelectedItems
		{
			get
			{
				// Only items whose containers have been generated are seen, collapsed ones
				// included; the headers keep tree order.
				List<TreeViewItem> selectedItems = GetTreeViewItems(tv, true).Where(GetIsItemSelected).ToList();
				return selectedItems.Select(treeViewItem => treeViewItem.Header).ToList();
			}
		}

		/// <summary>
		/// to implement multiple selection in the tree
		/// </summary>
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
		{
			base.OnPreviewMouseDown(e);

			if (e.OriginalSource is Path)
				return; // let them expand

			TreeViewItem item = GetTreeViewItemClicked((FrameworkElement)e.OriginalSource);

			if (item != null)
			{
				SelectedItemChangedInternal(item);
			}
		}

		void SelectedItemChangedInternal(TreeViewItem tvItem)
		{
			// A plain click, or any click when multiple selection is off, clears every flag first;
			// Ctrl+click in multi mode keeps the existing selection.
			if (!IsCtrlPressed || !MultiSelection)
			{
				foreach (TreeViewItem itemToClear in GetTreeViewItems(tv, true))
				{
					SetIsItemSelected(itemToClear, false);
				}
			}
			if (MultiSelection)
			{
				// The anchor moves to the last item in tree order of the range, which is not
				// always the clicked item.
				if (IsShiftPressed && _lastItemSelected != null)
				{
					var itemsInRange = GetTreeViewItemRange(_lastItemSelected, tvItem);
					if (itemsInRange.Count > 0)
					{
						foreach (var item in itemsInRange)
						{
							SetIsItemSelected(item, true);
						}

						_lastItemSelected = itemsInRange.Last();
					}
				}
				else
				{
					// After a plain click has cleared all flags, this toggle sets the clicked
					// item; with Ctrl it flips only the clicked item.
					ToggleIsItemSelected(tvItem);
					_lastItemSelected = tvItem;
				}
			}
			else
			{
				SetIsItemSelected(tvItem, true);
				_lastItemSelected = tvItem;
			}
		}

		/// <summary>
		/// returns the tree view item that contains the clicked element
		/// </summary>
		static TreeViewItem GetTreeViewItemClicked(DependencyObject sender)
		{
			while (sender != null && !(sender is TreeViewItem))
				sender = VisualTreeHelper.GetParent(sender);

			return sender as TreeViewItem;
		}

		/// <summary>
		/// collects the tree view items below the given parent
		/// </summary>
		static List<TreeViewItem> GetTreeViewItems(ItemsControl parentItem, bool includeCollapsedItems, List<TreeViewItem> itemList = null)
		{
			if (itemList == null)
			{
				itemList = new List<TreeViewItem>();
			}

			for (int i = 0; i < parentItem.Items.Count; i++)
			{
				// Items without a generated container, such as those under nodes never expanded,
				// yield null and are skipped together with their subtree.
				TreeViewItem curItem = parentItem.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem;
				if (curItem != null)
				{
					itemList.Add(curItem);
					if (includeCollapsedItems || curItem.IsExpanded)
					{
						GetTreeViewItems(curItem, includeCollapsedItems, itemList);
					}
				}
			}

			return itemList;
		}

		/// <summary>
		/// to implement and manage multiple selection
		/// </summary>
		/// <param name="start">item to start the multiple selection process from</param>
		/// <param name="end">item to end the multiple selection process at</param>
		List<TreeViewItem> GetTreeViewItemRange(TreeViewItem start, TreeViewItem end)
		{
			// Only expanded, visible items count, so a range never reaches into collapsed
			// branches.
			List<TreeViewItem> treeViewItems = GetTreeViewItems(tv, false);
			int index1 = treeViewItems.IndexOf(start);
			int index2 = treeViewItems.IndexOf(end);
			// Example: anchor at index 5 and click at index 2 gives startIndex 2 and range 4,
			// covering items 2 to 5; if both indices are -1, the range is 0 and the result is
			// empty.
			int startIndex = ((index1 > index2) || (index1 == -1)) ? index2 : index1;
			int range = (index1 > index2) ? (index1 - index2 + 1) : (index2 - index1 + 1);
			if (index1 == -1 && index2 == -1)
			{
				range = 0;
			}
			else if (index1 == -1 || index2 == -1)
			{
				range = 1;
			}

			if (range <= 0)
			{
				return new List<TreeViewItem>();
			}

			return treeViewItems.GetRange(startIndex, range);
		}

		/// <summary>
		/// true if the view model allows multiple selection in the tree
		/// </summary>
		bool MultiSelection => (DataContext as SyTreeVM)?.MultipleSelectionsAllowed == true;
	}

	/// <summary>
	/// Items of type Separator get the "separatorStyle" resource and all others get
	/// "MenuItemStyle", both looked up from the container; FindResource throws if the key cannot be
	/// found.
	/// </summary>
	public class SeparatorStyleSelector : StyleSelector
	{
		public override Style SelectStyle(object item, DependencyObject container)
		{
			SyTreeMenuItemVM comp = item as SyTreeMenuItemVM;
			if (comp?.Type == OTVTreeMenuItemVMType.Separator)
				return (Style)((FrameworkElement)container).FindResource("separatorStyle");
			return (Style)((FrameworkElement)container).FindResource("MenuItemStyle");
		}
	}
}
