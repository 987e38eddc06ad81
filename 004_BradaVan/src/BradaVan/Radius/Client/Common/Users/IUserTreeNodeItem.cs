/*
 * Tree item with an editable name and the id of its parent user group.
 */
using BradaVan.Radius.Client.Common.Users.Groups;

namespace BradaVan.Radius.Client.Common.Users
{
    public interface IUserTreeNodeItem
    {
        string Name { get; set; }
        UserGroupId ParentUserGroupId { get; }
    }
}
