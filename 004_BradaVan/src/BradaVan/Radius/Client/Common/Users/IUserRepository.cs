/*
 * Contract for the user repository, extending the generic repository over UserVM items keyed by
 * UserId and exposing the related group and profile repositories as properties.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Sites;
using BradaVan.Radius.Client.Common.Users.Groups;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Common.Visual.MVVM;
using EventHandler = System.EventHandler;

namespace BradaVan.Radius.Client.Common.Users
{
    public interface IUserRepository : IGenericRepository<UserUpdatedEventArgs, UserVM, UserId>
    {
        IUserGroupRepository UserGroups { get; }
        IUserProfileRepository UserProfiles { get; }
        /// <summary>
        /// Each takes one user DTO and completes asynchronously with a string.
        /// </summary>
        Task<string> Create(User dto);
        Task<string> Update(User dto);
    }
}
