/*
 * View model behind a tree. It keeps the root nodes in an IList shown through a ListCollectionView
 * sorted by Name, plus the selected node, the menu items and optional drag, drop and double-click
 * delegates. Every selection request, whether from the view or from the SelectedNode setter, goes
 * through SelectionChangeNotification. That method can block a change while a rename is unfinished
 * and lets SelectionChanged handlers cancel it. It then calls SetSelectedNode, which updates
 * IsSelected flags, raises PropertyChanged and raises AfterSelectionChanged. The drag-and-drop
 * methods only forward to the delegates and return false when none was supplied.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
namespace BradaVan.Common.Visual.SyTree
{
	/// <summary>
	/// Handlers set Cancel to veto a selection change; NewName is filled only by the two-argument
	/// constructor, for rename notifications.
	/// </summary>
	public class SyTreeEventArgs : EventArgs
	{
		public readonly SyTreeNodeVM Node;
		public readonly string NewName;

		internal SyTreeEventArgs(SyTreeNodeVM node, string newName)
		{
			NewName = newName;
			Node = node;
		}

		internal SyTreeEventArgs(SyTreeNodeVM node)
		{
			Node = node;
		}

		public bool Cancel { get; set; }
	}

	public class SyTreeVM : BradaVan.Common.Visual.MVVM.ViewModelBase, IDisposable
	{
		/// <summary>
		/// While a notification is running, any nested call, for example one made from a handler,
		/// returns false at once without acting.
		/// </summary>
		bool _selectionChangeNotificationReentrancePreventer = false;
		SyTreeNodeVM _selectedNode;

		public event EventHandler<SyTreeEventArgs> SelectionChanged;
		public event EventHandler<SyTreeEventArgs> AfterSelectionChanged;
		public event EventHandler<SyTreeEventArgs> BeforeNewNameCommited;


		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// this() runs first, so the collection, the view and the menu items exist before the
		/// delegates are stored; a null doubleClick leaves DoubleClick null.
		/// </summary>
		public SyTreeVM(Func<bool> allowDrag, Func<SyTreeNodeVM, string, bool> allowDrop, Action<SyTreeNodeVM, string> drop, Action<object> doubleClick) : this()
		{
			_allowDrag = allowDrag;
			_allowDrop = allowDrop;
			_drop = drop;
			if (doubleClick != null)
				DoubleClick = new BradaVan.Common.Visual.MVVM.GUIAction(doubleClick);
		}

		public SyTreeVM()
		{
			// This virtual call runs an override before the derived constructor body, and the
			// override must assign m_rootNodes because the next line wraps it.
			CreateRootNodesCollection();
			RootNodesCollectionView = new ListCollectionView(this.m_rootNodes);
			RootNodesCollectionView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));

			MenuItems = new SyTreeMenuItemContainerVM();
		}

		protected virtual void CreateRootNodesCollection()
		{
			this.m_rootNodes = new ObservableCollection<SyTreeNodeVM>();
		}

		/// <summary>
		/// Returns true when the change should be blocked; the view copies this result into
		/// e.Handled.
		/// </summary>
		internal bool SelectionChangeNotification(object oldValue, object newValue)
		{
			if (_selectionChangeNotificationReentrancePreventer)
				return false;
			try
			{
				_selectionChangeNotificationReentrancePreventer = true;
				SyTreeNodeVM newNode = newValue as SyTreeNodeVM;
				SyTreeNodeVM oldNode = oldValue as SyTreeNodeVM;
				if (newNode == null)
					return false;
				// Re-selecting the current node is ignored unless multiple selection is on.
				if (newNode == oldNode && !MultipleSelectionsAllowed)
					return false;
				// If the old node is being renamed and RenameFinished reports false, the change is
				// blocked and the old node stays selected.
				if (oldNode != null && oldNode.IsNameEditing && !oldNode.RenameFinished())
					return true;
				SyTreeEventArgs args = new SyTreeEventArgs(newNode);
				if (SelectionChanged != null)
					SelectionChanged(this, args);
				// A cancel is honoured only when there was a previous value: with oldValue null
				// the node is selected anyway, yet Cancel is still returned.
				if (!args.Cancel || oldValue == null)
					SetSelectedNode(newNode);
				return args.Cancel;
			}
			finally
			{
				_selectionChangeNotificationReentrancePreventer = false;
			}
		}

		/// <summary>
		/// Needs m_rootNodes to implement IList&lt;SyTreeNodeVM&gt;; an override that stores
		/// another list type makes this cast throw.
		/// </summary>
		public virtual IList<SyTreeNodeVM> RootNodes => (IList<SyTreeNodeVM>)this.m_rootNodes;
		public ListCollectionView RootNodesCollectionView { get; }
		public SyTreeMenuItemContainerVM MenuItems { get; }

		public SyTreeNodeVM SelectedNode
		{
			get
			{
				return _selectedNode;
			}
			// Going through the notification lets handlers veto the change; assigning null does
			// nothing.
			set => SelectionChangeNotification(_selectedNode, value);
		}

		void SetSelectedNode(SyTreeNodeVM newSelectedNode)
		{
			if (newSelectedNode == null)
				return;
			if (_selectedNode == newSelectedNode)
				return;

			// In single-selection mode the previous node is deselected; with multiple selection it
			// keeps its flag.
			if (_selectedNode != null && !MultipleSelectionsAllowed)
				_selectedNode.IsSelected = false;

			_selectedNode = newSelectedNode;
			if (_selectedNode != null)
				_selectedNode.IsSelected = (_selectedNode.IsItemSelected == null || _selectedNode.IsItemSelected == true);

			OnPropertyChanged("SelectedNode");

			if (AfterSelectionChanged != null)
				AfterSelectionChanged(this, new SyTreeEventArgs(newSelectedNode));
		}

		internal void RaiseBeforeNewNameCommited(SyTreeEventArgs e)
		{
			if (BeforeNewNameCommited != null)
				BeforeNewNameCommited(this, e);
		}

		#region Drag & Drop

		readonly Func<bool> _allowDrag;
		readonly Func<SyTreeNodeVM, string, bool> _allowDrop;
		readonly Action<SyTreeNodeVM, string> _drop;
		protected IList m_rootNodes;
		bool multipleSelectionsAllowed;

		/// <summary>
		/// Returns true if dragging a node is allowed.
		/// </summary>
		public virtual bool AllowDrag()
		{
			// With no delegate, drag is disabled; the view never starts a drag.
			if (_allowDrag == null)
				return false; // no drag functionality at all
			return _allowDrag();
		}

		/// <summary>
		/// Returns true if dropping the currently dragged item is allowed.
		/// </summary>
		/// <param name="dropTarget">The target to where the item will be dragged.</param>
		/// <param name="sourceId">Source ID</param>
		public virtual bool AllowDrop(SyTreeNodeVM dropTarget, string sourceId)
		{
			if (_allowDrop == null)
				return false; // no drag functionality at all
			return _allowDrop(dropTarget, sourceId);
		}

		/// <summary>
		/// Called when the currently dragged item is dropped.
		/// </summary>
		public virtual void Drop(SyTreeNodeVM dropTarget, string sourceId)
		{
			if (_drop != null)
				_drop(dropTarget, sourceId);
		}

		#endregion // Drag & Drop

		#region DoubleClick

		public BradaVan.Common.Visual.MVVM.GUIAction DoubleClick { get; }

		#endregion // DoubleClick

		#region DragDropID

		public string DragDropID { get; set; }

		#endregion // DragDropID

		#region ContextMenuVisible

		/// <summary>
		/// Always true; the view decides through the menu items' commands whether the menu really
		/// opens.
		/// </summary>
		public bool ContextMenuVisible => true;

		#endregion // ContextMenuVisible

		#region Multiple Selection

		public bool MultipleSelectionsAllowed
		{
			get
			{
				return multipleSelectionsAllowed;
			}
			set
			{
				multipleSelectionsAllowed = value;
			}
		}
		#endregion
	}
}
