using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Users.Groups;

namespace BradaVan.Radius.Client.Common.Users.Groups
{
	/// <summary>
	/// Wraps a UserGroup for display. Id is fixed at construction, while Update swaps in a new Dto
	/// and parent ID without raising PropertyChanged. Name reads and writes Dto.DisplayName
	/// directly, and only its setter raises a change.
	/// </summary>
	public class UserGroupVM : ViewModelBase, IUserTreeNodeItem
	{
		public UserGroupId Id { get; }
		public UserGroupId ParentUserGroupId { get; set; }
		public string Name
		{
			get => Dto.DisplayName;
			set
			{
				Dto.DisplayName = value;
				OnPropertyChanged(nameof(Name));
			}
		}

		public UserGroup Dto { get; private set; }


		public UserGroupVM(UserGroup dto)
		{
			Id = new UserGroupId(dto.UserGroupId);
			Update(dto);
		}


		public void Update(UserGroup dto)
		{
			Dto = dto;
			ParentUserGroupId = new UserGroupId(dto.ParentUserGroupId);
		}
	}
}
