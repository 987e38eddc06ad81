/*
 * Channel repository keyed by ChannelId that adds creation, member add and remove, enabling, and
 * starting or stopping asset monitoring; each operation is asynchronous and yields a string, and
 * the repository is disposable.
 */
using System;
using System.Threading.Tasks;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Common.Channels
{
    public interface IChannelRepository : IGenericRepository<ChannelUpdatedEventArgs, ChannelVM, ChannelId>, IDisposable
    {
        Task<string> Create(Channel dto);
        Task<string> AddMembers(ChannelId channelId, ChannelMember[] channelMembers);
        Task<string> RemoveMembers(ChannelId channelId, UserId[] channelMembers);
        Task<string> SetEnabled(ChannelId channelId, bool value);
        Task<string> StartMonitoringAsset(UserId id);
        Task<string> StopMonitoringAsset(UserId id);
    }
}
