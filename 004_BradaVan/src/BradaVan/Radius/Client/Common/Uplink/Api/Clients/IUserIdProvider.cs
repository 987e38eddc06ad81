/*
 * Supplies the current UserId and UserProfileId; ISessionProvider extends it.
 */
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;

namespace BradaVan.Radius.Client.Common.Uplink.Api.Clients
{
    public interface IUserIdProvider
    {
        UserId UserId { get; }
        UserProfileId UserProfileId { get; }
    }
}
