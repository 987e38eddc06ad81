/*
 * Wraps one User DTO for the user tree: Id is fixed at construction, while Update swaps the DTO
 * and re-derives ParentUserGroupId.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Users.Groups;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BradaVan.Radius.Client.Common.Users
{
    public class UserVM : ViewModelBase, IUserTreeNodeItem
    {
        public UserId Id { get; }

        public override string ToString()
        {
            return Name;
        }
        public string Name
        {
            get { return Dto.DisplayName; }
            set
            {
                Dto.DisplayName = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public UserGroupId ParentUserGroupId { get; private set; }
        public User Dto { get; set; }
        public UserVM(User dto)
        {
            Id = new UserId(dto.UserId);
            Update(dto);
        }
        /// <summary>
        /// Raises no property change, so bindings to Name or the parent group id do not refresh
        /// from it; only Name's setter notifies.
        /// </summary>
        public void Update(User dto)
        {
            Dto = dto;
            ParentUserGroupId = new UserGroupId(Dto.UserGroupId);
        }
    }
}
