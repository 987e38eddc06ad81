using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Common.Visual.SyTree
{
	/// <summary>
	/// One node of a SyTreeVM. Children are kept in ChildNodes and shown through
	/// ChildNodesCollectionView, sorted by Name unless a subclass replaces the sort.
	/// </summary>
	public class SyTreeNodeVM : ViewModelBase
	{
		readonly SyTreeVM _treeVM;
		string _name;
		string _nameBeforeRename;
		string _imageResourceUri;
		ImageSource _image;
		bool _isExpanded;
		bool _isSelected;
		bool? _isItemSelected;
		bool _isDropHovered;
		bool _isNameEditing;

		public SyTreeNodeVM(SyTreeVM treeVM, SyTreeNodeVM parent)
		{
			_treeVM = treeVM;
			Parent = parent;
			ChildNodes = new ObservableCollection<SyTreeNodeVM>();
			ChildNodesCollectionView = new ListCollectionView(ChildNodes);
			ChildNodesCollectionView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
		}

		/// <summary>
		/// Null for a root node.
		/// </summary>
		public SyTreeNodeVM Parent { get; }

		public ObservableCollection<SyTreeNodeVM> ChildNodes { get; }

		public ListCollectionView ChildNodesCollectionView { get; }

		public string Name
		{
			get => _name;
			set
			{
				_name = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Image also changes with it, since subclasses may show another image while expanded.
		/// </summary>
		public bool IsExpanded
		{
			get => _isExpanded;
			set
			{
				_isExpanded = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(Image));
			}
		}

		public bool IsSelected
		{
			get => _isSelected;
			set
			{
				_isSelected = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// The multiple-selection flag that SyTreeView keeps; null until the view first sets it.
		/// </summary>
		public bool? IsItemSelected
		{
			get => _isItemSelected;
			set
			{
				_isItemSelected = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// True while a dragged item hovers over this node.
		/// </summary>
		public bool IsDropHovered
		{
			get => _isDropHovered;
			set
			{
				_isDropHovered = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// True from Rename until the new name is committed; the view shows the edit box meanwhile.
		/// </summary>
		public bool IsNameEditing
		{
			get => _isNameEditing;
			private set
			{
				_isNameEditing = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Pack URI of the node's image, used while no Image has been set.
		/// </summary>
		public string ImageResourceUri
		{
			get => _imageResourceUri;
			set
			{
				_imageResourceUri = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(Image));
			}
		}

		public virtual ImageSource Image
		{
			get => _image ?? (ImageResourceUri == null ? null : GetImageByUri(ImageResourceUri));
			set
			{
				_image = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Relative URIs ("/Resources/user.bmp", "/Assembly;component/...") resolve against the
		/// application.
		/// </summary>
		protected static ImageSource GetImageByUri(string uri)
		{
			return new BitmapImage(new Uri(uri, UriKind.RelativeOrAbsolute));
		}

		/// <summary>
		/// True when node is this node's parent or any ancestor above it.
		/// </summary>
		public bool IsChildOf(SyTreeNodeVM node)
		{
			for (SyTreeNodeVM p = Parent; p != null; p = p.Parent)
			{
				if (p == node)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Selects the node, opens its parent and starts editing its name. The edit ends through
		/// RenameFinished, which the tree calls when the selection moves away.
		/// </summary>
		public void Rename()
		{
			_nameBeforeRename = Name;
			if (Parent != null)
				Parent.IsExpanded = true;
			_treeVM.SelectedNode = this;
			IsNameEditing = true;
		}

		/// <summary>
		/// Offers the edited Name to the tree's BeforeNewNameCommited handlers. Returns false, and
		/// keeps editing, when one of them cancels; otherwise ends the edit and, if the name
		/// changed, calls RenameCompleted. Returns true when no edit is running.
		/// </summary>
		public bool RenameFinished()
		{
			if (!IsNameEditing)
				return true;
			SyTreeEventArgs args = new SyTreeEventArgs(this, Name);
			_treeVM.RaiseBeforeNewNameCommited(args);
			if (args.Cancel)
				return false;
			IsNameEditing = false;
			if (Name != _nameBeforeRename)
				RenameCompleted();
			return true;
		}

		/// <summary>
		/// Called after an edit that changed Name; Name holds the new name.
		/// </summary>
		protected virtual void RenameCompleted()
		{
		}
	}
}
