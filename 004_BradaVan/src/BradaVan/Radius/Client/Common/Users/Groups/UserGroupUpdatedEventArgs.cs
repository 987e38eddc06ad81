/*
 * Event argument that hands one user group view model to the generic base's Item.
 */
using System.Diagnostics;

namespace BradaVan.Radius.Client.Common.Users.Groups
{
    [DebuggerStepThrough]
    public class UserGroupUpdatedEventArgs : ItemUpdatedEventArgs<UserGroupVM>
    {
        public UserGroupUpdatedEventArgs(UserGroupVM item) : base(item) { }
    }
}
