/*
 * Represents a user or a user group as a node in the users editor tree. It keeps the wrapped item
 * and picks a user or folder icon, switching to an expanded folder icon while a group node is
 * open. Its children are ordered by NodeKind descending and then by Name, and renames are passed
 * on to the repository.
 */
using System.ComponentModel;
using System.Windows.Media;
using BradaVan.Common.Visual.SyTree;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Groups;

namespace BradaVan.Radius.Client.Main.Users.UserEditor;

internal class UsersEditorTreeNodeVM : SyTreeNodeVM
{
    private readonly IUserRepository _userRepository;
    private readonly string? _expandedImageResourceUri;

    internal IUserTreeNodeItem NodeItem { get; }

    /// <summary>
    /// Any item that is not a UserGroupVM counts as a user.
    /// </summary>
    public NodeKind NodeKind => NodeItem is UserGroupVM ? NodeKind.UserGroup : NodeKind.User;

    public UsersEditorTreeNodeVM(SyTreeVM treeVM, SyTreeNodeVM parent, IUserTreeNodeItem nodeItem,
        IUserRepository userRepository) : base(treeVM, parent)
    {
        _userRepository = userRepository;
        NodeItem = nodeItem;

        Name = nodeItem.Name;

        if (nodeItem is UserGroupVM)
        {
            ImageResourceUri = "/Resources/folder.bmp";
            _expandedImageResourceUri = "/Resources/folder_expanded.bmp";
        }
        else
        {
            ImageResourceUri = "/Resources/user.bmp";
        }
        
        ChildNodesCollectionView.SortDescriptions.Clear();
        ChildNodesCollectionView.SortDescriptions.Add(new SortDescription(nameof(NodeKind), ListSortDirection.Descending));
        ChildNodesCollectionView.SortDescriptions.Add(new SortDescription(nameof(Name), ListSortDirection.Ascending));
    }

    protected override void RenameCompleted()
    {
        var newName = Name;

        // The typed name was saved above because Name is overwritten here with a placeholder while
        // the repository rename runs; the rename call is not awaited.
        Name = "[...]";

        if (NodeItem is UserGroupVM userGroupVM)
        {
            _userRepository.UserGroups.Rename(userGroupVM.Id, newName);
        }
        else if (NodeItem is UserVM userVM)
        {
            _userRepository.Rename(userVM.Id, newName);
        }
    }

    public override ImageSource Image
    {
        get
        {
            // Only group nodes set the expanded URI, so user nodes always show the base image.
            if (_expandedImageResourceUri != null && IsExpanded)
            {
                return GetImageByUri(_expandedImageResourceUri);
            }
            return base.Image;
        }
        set => base.Image = value;
    }
}
