using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BradaVan.Global.Log;
using BradaVan.Radius.Client.Common.Uplink.Api.Services.ControlHeadProfiles;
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
