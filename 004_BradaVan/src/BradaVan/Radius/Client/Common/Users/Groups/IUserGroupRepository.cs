/*
 * Contract for a disposable user-group repository, extending the generic repository over
 * UserGroupVM items keyed by UserGroupId.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.Users.Groups
{
    public interface IUserGroupRepository : IGenericRepository<UserGroupUpdatedEventArgs, UserGroupVM, UserGroupId>, IDisposable
    {
        void PopulateGroups(IEnumerable<UserGroup> groups);
        Task<string> Create(UserGroup dto);
        Task<string> Update(UserGroup dto);
    }
}
