/*
 * Implements IUserIdProvider with fixed, default-constructed user and profile IDs.
 */
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients
{
	public class NullUserIdProvider : IUserIdProvider
	{
		public UserId UserId => new UserId();
		public UserProfileId UserProfileId => new UserProfileId(0);
	}
}
