/*
 * User profile repository keyed by UserProfileId that can be filled from a set of profiles and can
 * create and update them asynchronously; it is disposable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.Users.Profiles
{
    public interface IUserProfileRepository : IGenericRepository<UserProfileUpdatedEventArgs, UserProfileVM, UserProfileId>, IDisposable
    {
        void PopulateUserProfiles(IEnumerable<UserProfile> userProfiles);
        Task<string> Create(UserProfile dto);
        Task<string> Update(UserProfile dto);
    }
}
