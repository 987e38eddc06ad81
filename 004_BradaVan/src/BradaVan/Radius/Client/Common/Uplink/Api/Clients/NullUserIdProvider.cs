using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients
{
	/// <summary>
	/// Every read returns a new, default UserId.
	/// </summary>
	public class NullUserIdProvider : IUserIdProvider
	{
		public UserId UserId => new UserId();
	}
}
