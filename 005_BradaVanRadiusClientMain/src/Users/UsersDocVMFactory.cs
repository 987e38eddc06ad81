/*
 * Keeps the user repository and builds a new UsersDocVM from it on every Create call.
 */
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Main.Users
{
	internal class UsersDocVMFactory
	{
		private readonly IUserRepository _userRepository;

        internal UsersDocVMFactory(IUserRepository userRepository)
        {
			_userRepository = userRepository;
        }

        internal UsersDocVM Create()
		{
			return new UsersDocVM(_userRepository);
        }
    }
}
