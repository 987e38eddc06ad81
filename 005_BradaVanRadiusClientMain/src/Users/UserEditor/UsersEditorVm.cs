/*
 * Keeps a tree of user groups and users in step with a user repository, and turns tree actions
 * into repository calls. The tree is built from a lookup of items keyed by parent group id. The
 * repository's add, remove and update events then patch it, and its Loaded event rebuilds it
 * whole. Commands and drag-and-drop never move nodes themselves: they send create, delete or
 * update requests, and the resulting events change the tree. Selecting a user node shows that user
 * in the nested user editor, and Dispose detaches the handlers the constructor attached.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Common.Visual.SyTree;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Groups;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace BradaVan.Radius.Client.Main.Users.UserEditor
{
    class UsersEditorVM : ViewModelBase, IDisposable
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        public SyTreeVM SyTreeVM { get; }
        public UserEditorVM UserEditorVM { get; }

        public GUIAction AddUserCommand { get; }
        public GUIAction AddUserGroupCommand { get; }
        public GUIAction DeleteCommand { get; }
        public GUIAction RenameCommand { get; }

        private readonly IUserRepository _userRepository;
        /// <summary>
        /// Null when nothing is selected. The cast relies on every node being a
        /// UsersEditorTreeNodeVM, which is what AddItem creates.
        /// </summary>
        private UsersEditorTreeNodeVM SelectedNodeVM => (UsersEditorTreeNodeVM)SyTreeVM?.SelectedNode;
        /// <summary>
        /// Display name of an item just requested by AddUser or AddUserGroup. When an Add event
        /// delivers an item with that name, AddNewItemToTree opens its node for renaming and clears
        /// this field, so the match fires once.
        /// </summary>
        private string _renameNextAddtionWithName;

        /// <summary>
        /// Repository handlers are attached before the first RebuildTree. The commands are created
        /// before the context menu is filled with them at positions 0 to 5, where two separators
        /// split add, delete and rename.
        /// </summary>
        internal UsersEditorVM(IUserRepository userRepository)
        {
            _userRepository = userRepository;
            _userRepository.ItemUpdated += _userRepository_ItemUpdated;
            _userRepository.Items.CollectionChangedEvent += UserItems_CollectionChangedEvent;
            _userRepository.UserGroups.ItemUpdated += UserGroups_ItemUpdated;
            _userRepository.UserGroups.Items.CollectionChangedEvent += UserGroupItems_CollectionChangedEvent;
            _userRepository.Loaded += _userRepository_Loaded;

            AddUserCommand = new GUIAction(AddUser, CanAddUser, _ => true, "Add User", "/Resources/add_user.png");
            AddUserGroupCommand = new GUIAction(AddUserGroup, CanAddUserGroup, _ => true, "Add User Group", "/Resources/add_user_group.png");
            DeleteCommand = new GUIAction(DeleteSelected, CanDeleteSelected, _ => true, "Delete", "/Resources/delete.png", "CTRL+DEL", Key.Delete, ModifierKeys.Control);
            RenameCommand = new GUIAction(Rename, CanBeRenamed, _ => true, "Rename", "/Resources/rename.png", "F2", Key.F2, ModifierKeys.None);

            // The delegates decide which drags may start, which drop targets are accepted and what
            // a drop does.
            SyTreeVM = new SyTreeVM(AllowDrag, AllowDrop, Drop, DoubleClick);
            SyTreeVM.AfterSelectionChanged += SyTreeVM_AfterSelectionChanged;
            SyTreeVM.MenuItems.InsertCommand(0, AddUserCommand);
            SyTreeVM.MenuItems.InsertCommand(1, AddUserGroupCommand);
            SyTreeVM.MenuItems.InsertSeparator(2);
            SyTreeVM.MenuItems.InsertCommand(3, DeleteCommand);
            SyTreeVM.MenuItems.InsertSeparator(4);
            SyTreeVM.MenuItems.InsertCommand(5, RenameCommand);
            RebuildTree();

            this.UserEditorVM = new UserEditorVM(_userRepository);
        }

        private void _userRepository_Loaded(object sender, EventArgs e)
        {
            // The tree built in the constructor is cleared first, so no node is added twice.
            SyTreeVM.RootNodes.Clear();
            RebuildTree();
        }

        /// <summary>
        /// Shows the user editor only for user nodes. Choosing a group hides the editor but leaves
        /// SelectedUser on the last user chosen.
        /// </summary>
        private void SyTreeVM_AfterSelectionChanged(object sender, SyTreeEventArgs e)
        {
            var nodeKind = ((UsersEditorTreeNodeVM)e.Node).NodeKind;
            UserEditorVM.IsVisible = nodeKind == NodeKind.User;
            if (nodeKind == NodeKind.User)
            {
                UserEditorVM.SelectedUser = (UserVM)((UsersEditorTreeNodeVM)e.Node).NodeItem;
            }
        }

        /// <summary>
        /// Detaches the six handlers attached in the constructor, so the repository's events no
        /// longer reference this instance.
        /// </summary>
        public void Dispose()
        {
            _userRepository.ItemUpdated -= _userRepository_ItemUpdated;
            _userRepository.Items.CollectionChangedEvent -= UserItems_CollectionChangedEvent;
            _userRepository.UserGroups.ItemUpdated -= UserGroups_ItemUpdated;
            _userRepository.UserGroups.Items.CollectionChangedEvent -= UserGroupItems_CollectionChangedEvent;
            _userRepository.Loaded -= _userRepository_Loaded;
            SyTreeVM.AfterSelectionChanged -= SyTreeVM_AfterSelectionChanged;
        }

        /// <summary>
        /// Starts in-place renaming of the selected node. The command is enabled for any selected
        /// node, group or user.
        /// </summary>
        private void Rename(object c)
        {
            SelectedNodeVM?.Rename();
        }

        private bool CanBeRenamed(object c)
        {
            return SelectedNodeVM != null;
        }

        /// <summary>
        /// Add and Remove patch single nodes. Reset clears every root node, groups included,
        /// without rebuilding, and any other action changes nothing.
        /// </summary>
        private void UserItems_CollectionChangedEvent(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        AddNewItemToTree((IUserTreeNodeItem)item);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        RemoveItemFromTree((IUserTreeNodeItem)item);
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    SyTreeVM.RootNodes.Clear();
                    break;
            }
        }

        /// <summary>
        /// Only groups whose parent id is 0 become roots, so a user with parent id 0 is not shown.
        /// AddItem then walks the lookup down from each root. An ILookup yields an empty sequence
        /// for a missing key, so an empty repository gives an empty tree.
        /// </summary>
        private void RebuildTree()
        {
            var lookup = GetLookup();
            foreach (var rootItem in lookup[new UserGroupId(0)].Where(x => x is UserGroupVM))
            {
                AddItem(null, SyTreeVM.RootNodes, rootItem, lookup);
            }
        }

        /// <summary>
        /// Mirrors the user handler but has no Reset case, so any action other than Add or Remove
        /// leaves the tree as it is.
        /// </summary>
        private void UserGroupItems_CollectionChangedEvent(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        AddNewItemToTree((IUserTreeNodeItem)item);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        RemoveItemFromTree((IUserTreeNodeItem)item);
                    }
                    break;
            }
        }

        private void RemoveItemFromTree(IUserTreeNodeItem item)
        {
            // FindGroupNode and FindUserNode return null for an item that is not in the tree, so
            // both removals below throw in that case. A root group has no parent and leaves the
            // tree's root nodes.
            if (item is UserGroupVM userGroup)
            {
                var node = FindGroupNode(userGroup.Id);
                (node.Parent?.ChildNodes ?? SyTreeVM.RootNodes).Remove(node);
                return;
            }
            if (item is UserVM user)
            {
                var node = FindUserNode(user.Id);
                node.Parent.ChildNodes.Remove(node);
                return;
            }
        }

        /// <summary>
        /// The item is added with a null lookup, so only its own node is created and no children
        /// are added. An item whose parent group has no node in the tree is skipped silently.
        /// Example: after AddUser requests "New User (2)", the Add event brings an item of that
        /// name, its node is added, and renaming starts.
        /// </summary>
        private void AddNewItemToTree(IUserTreeNodeItem item)
        {
            var parent = FindGroupNode(item.ParentUserGroupId);
            if (parent != null)
            {
                var newNode = AddItem(parent, parent.ChildNodes, item, null);
                if (_renameNextAddtionWithName == item.Name)
                {
                    _renameNextAddtionWithName = "";
                    newNode.Rename();
                }
            }
        }

        /// <summary>
        /// Depth-first search that looks inside group nodes only. It returns the first user node
        /// with a matching id, or null.
        /// </summary>
        private UsersEditorTreeNodeVM FindUserNode(UserId userId, IList<SyTreeNodeVM> nodes = null)
        {
            nodes ??= SyTreeVM.RootNodes;
            foreach (var node in nodes.OfType<UsersEditorTreeNodeVM>())
            {
                if (node.NodeItem is UserGroupVM)
                {
                    var found = FindUserNode(userId, node.ChildNodes);
                    if (found != null)
                    {
                        return found;
                    }
                    continue;
                }
                if (node.NodeItem is UserVM user && user.Id == userId)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first search that checks each group before its descendants and returns the first
        /// match, or null. User nodes are never returned.
        /// </summary>
        private UsersEditorTreeNodeVM FindGroupNode(UserGroupId parentId, IList<SyTreeNodeVM> nodes = null)
        {
            nodes ??= SyTreeVM.RootNodes;
            foreach (var node in nodes.OfType<UsersEditorTreeNodeVM>())
            {
                if (node.NodeItem is UserGroupVM group)
                {
                    if (group.Id == parentId)
                    {
                        return node;
                    }
                    var found = FindGroupNode(parentId, node.ChildNodes);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the node to its collection first. For a group it then recurses into the items the
        /// lookup lists under the group's id, so one call builds a whole subtree. With a null
        /// lookup, childItems is null and only the single node is added. Returns the node created
        /// for nodeItem.
        /// </summary>
        private UsersEditorTreeNodeVM AddItem(SyTreeNodeVM parent, IList<SyTreeNodeVM> nodeCollection, IUserTreeNodeItem nodeItem, ILookup<UserGroupId, IUserTreeNodeItem> lookup)
        {
            var node = new UsersEditorTreeNodeVM(SyTreeVM, parent, nodeItem, _userRepository);
            nodeCollection.Add(node);
            if (nodeItem is UserGroupVM group)
            {
                var childItems = lookup?[group.Id];
                if (childItems != null)
                {
                    foreach (var childItem in childItems)
                    {
                        AddItem(node, node.ChildNodes, childItem, lookup);
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Both update handlers look up the node by id; ItemUpdated ignores the update when no node
        /// is found.
        /// </summary>
        private void UserGroups_ItemUpdated(object sender, UserGroupUpdatedEventArgs e)
        {
            var node = FindGroupNode(e.Item.Id);
            ItemUpdated(node, e.Item);
        }

        private void _userRepository_ItemUpdated(object sender, UserUpdatedEventArgs e)
        {
            var node = FindUserNode(e.Item.Id);
            ItemUpdated(node, e.Item);
        }

        /// <summary>
        /// Applies a renamed or moved item to the tree. The user editor's Name follows the change
        /// only when the updated item is the user it shows.
        /// </summary>
        private void ItemUpdated(UsersEditorTreeNodeVM currentNode, IUserTreeNodeItem item)
        {
            if (currentNode == null) return;

            // Update name
            currentNode.Name = item.Name;
            if (UserEditorVM.SelectedUser == item)
            {
                UserEditorVM.Name = item.Name;
            }

            // Check if parent has changed; a root group's parent id is 0
            var parentId = currentNode.Parent == null ? new UserGroupId(0) : ((UserGroupVM)((UsersEditorTreeNodeVM)currentNode.Parent).NodeItem).Id;
            // Example: a user under group 5 now reports parent 7. Group 7's node is found, the old
            // node is removed and a new one is built under group 7. If group 7 has no node, the
            // name still changes but the node stays where it is.
            if (parentId != item.ParentUserGroupId)
            {
                var parent = FindGroupNode(item.ParentUserGroupId);
                if (parent is null)
                {
                    return;
                }
                (currentNode.Parent?.ChildNodes ?? SyTreeVM.RootNodes).Remove(currentNode);
                // The node is rebuilt from a fresh lookup rather than reattached. A moved group
                // therefore gets its subtree recreated from repository data, and its old child
                // nodes are discarded.
                var lookup = GetLookup();
                AddItem(parent, parent.ChildNodes, currentNode.NodeItem, lookup);
            }
        }

        /// <summary>
        /// Groups are concatenated before users, and ToLookup keeps source order within each key.
        /// So under every parent, groups come before users.
        /// </summary>
        private ILookup<UserGroupId, IUserTreeNodeItem> GetLookup()
        {
            return _userRepository.UserGroups.Items.Concat(_userRepository.Items.Cast<IUserTreeNodeItem>())
                .ToLookup(x => x.ParentUserGroupId, x => x);
        }

        /// <summary>
        /// Sends the delete for the selected group or user and shows any error text; a null or
        /// empty result means success. The tree is not changed here; the node leaves only through
        /// the Remove handlers.
        /// </summary>
        private async void DeleteSelected(object c)
        {
            var error = "";
            if (SelectedNodeVM?.NodeItem is UserGroupVM userGroup)
            {
                error = await _userRepository.UserGroups.Delete(userGroup.Id);
            }
            else if (SelectedNodeVM?.NodeItem is UserVM user)
            {
                error = await _userRepository.Delete(user.Id);
            }
            if (!string.IsNullOrEmpty(error))
            {
                Io.ShowErrorMessage(error);
            }
        }

        /// <summary>
        /// Only leaf nodes can be deleted, so a group must be emptied before this command is
        /// enabled.
        /// </summary>
        private bool CanDeleteSelected(object c)
        {
            return SelectedNodeVM != null && SelectedNodeVM.ChildNodes.Count == 0;
        }

        private bool CanAddUser(object c)
        {
            return SelectedNodeVM?.NodeItem is UserGroupVM;
        }

        /// <summary>
        /// CanAddUser ensures a group is selected, which the cast relies on. The name is stored
        /// before the await, so it is already set if the Add event arrives while Create is running.
        /// </summary>
        private async void AddUser(object c)
        {
            var newUser = new User
            {
                UserGroupId = ((UserGroupVM)SelectedNodeVM.NodeItem).Id.InternalId,
                DisplayName = GetNewName("User"),
                LogonId = "",
                Password = "",
                StockImageIndex = 1
            };
            _renameNextAddtionWithName = newUser.DisplayName;
            var error = await _userRepository.Create(newUser);
            if (!string.IsNullOrEmpty(error))
            {
                Io.ShowErrorMessage(error);
            }
        }

        /// <summary>
        /// Picks the first name not used by the selected node's direct children, skipping "(1)".
        /// With "New User" and "New User (2)" present, it tries both and returns "New User (3)".
        /// Deeper descendants and other groups are not checked.
        /// </summary>
        private string GetNewName(string nameKind)
        {
            var n = 1;
            var newName = $"New {nameKind}";
            while (true)
            {
                var alreadyExists = false;
                foreach (var node in SelectedNodeVM.ChildNodes)
                {
                    if (node.Name == newName)
                    {
                        alreadyExists = true;
                        break;
                    }
                }
                if (!alreadyExists)
                {
                    break;
                }
                n++;
                newName = $"New {nameKind} ({n})";
            }
            return newName;
        }

        private bool CanAddUserGroup(object c)
        {
            return SelectedNodeVM?.NodeItem is UserGroupVM;
        }

        /// <summary>
        /// Follows the same flow as AddUser, placing the new group under the selected group.
        /// </summary>
        private async void AddUserGroup(object c)
        {
            var newUserGroup = new UserGroup
            {
                UserGroupId = 0,
                DisplayName = GetNewName("User Group"),
                ParentUserGroupId = ((UserGroupVM)SelectedNodeVM.NodeItem).Id.InternalId,
            };
            _renameNextAddtionWithName = newUserGroup.DisplayName;
            var error = await _userRepository.UserGroups.Create(newUserGroup);
            if (!string.IsNullOrEmpty(error))
            {
                Io.ShowErrorMessage(error);
            }
        }

        private void DoubleClick(object obj)
        {
        }

        /// <summary>
        /// Rechecks AllowDrop before acting and takes the current selection as the dragged node.
        /// Only the parent id on the item's Dto is changed and sent. The node moves later, when the
        /// repository's update event reaches ItemUpdated.
        /// </summary>
        private async void Drop(SyTreeNodeVM syTreeDropNode, string arg2)
        {
            var draggedNode = SelectedNodeVM;
            var dropNode = (UsersEditorTreeNodeVM)syTreeDropNode;
            if (!AllowDrop(syTreeDropNode, ""))
            {
                return;
            }
            var error = "";
            if (draggedNode.NodeItem is UserGroupVM draggedGroupItem)
            {
                var dto = draggedGroupItem.Dto;
                dto.ParentUserGroupId = ((UserGroupVM)dropNode.NodeItem).Id.InternalId;
                error = await _userRepository.UserGroups.Update(dto);
            }
            else if (draggedNode.NodeItem is UserVM draggedUserItem)
            {
                var dto = draggedUserItem.Dto;
                dto.UserGroupId = ((UserGroupVM)dropNode.NodeItem).Id.InternalId;
                error = await _userRepository.Update(dto);
            }
            if (!string.IsNullOrEmpty(error))
            {
                Io.ShowErrorMessage(error);
            }
        }

        /// <summary>
        /// Rejects a drop when nothing is selected or there is no target. A group may not land on
        /// itself, on a user, on its current parent or on one of its own descendants, which would
        /// form a cycle. A user may not land on another user or on its current parent. Any other
        /// drop is allowed.
        /// </summary>
        private bool AllowDrop(SyTreeNodeVM syTreeDropNode, string arg2)
        {
            var draggedNode = SelectedNodeVM;
            if (draggedNode == null)
            {
                return false;
            }
            var dropNode = (UsersEditorTreeNodeVM)syTreeDropNode;
            if (dropNode == null)
            {
                return false;
            }
            if (draggedNode.NodeItem is UserGroupVM)
            {
                if (dropNode == draggedNode)
                {
                    return false;
                }
                if (dropNode.NodeItem is UserVM)
                {
                    return false;
                }
                if (draggedNode.Parent == dropNode)
                {
                    return false;
                }
                if (dropNode.IsChildOf(draggedNode))
                {
                    return false;
                }
            }
            else if (draggedNode.NodeItem is UserVM)
            {
                if (dropNode.NodeItem is UserVM)
                {
                    return false;
                }
                if (draggedNode.Parent == dropNode)
                {
                    return false;
                }
            }
            return true;
        }

        private bool AllowDrag()
        {
            return true;
        }
    }
}
