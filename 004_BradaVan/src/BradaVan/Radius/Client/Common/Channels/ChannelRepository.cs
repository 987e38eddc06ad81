/*
 * Keeps the client's list of channels in step with the server. Load fetches every channel, and
 * proxy events add, update or delete channels or set the current talker. All changes to the list
 * run on the GUI thread and raise ItemAdded, ItemUpdated, ItemDeleted or Loaded, which wrapper
 * repositories use to rebuild their views. A monitor channel that patches the session user to
 * another member switches monitoring of that member on or off in the asset repository. The
 * remaining public methods send single requests through the proxy and return its string result
 * without changing the list.
 */
using Google.Protobuf.Collections;
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace BradaVan.Radius.Client.Common.Channels
{
    public class ChannelRepository : IChannelRepository, IGenericRepository<ChannelUpdatedEventArgs, ChannelVM, ChannelId>, IDisposable, IChannelMixingLevelProvider
    {
        static readonly LogSource LS = LogSource.CreateDefault();
        readonly ChannelsApiProxy _proxy;
        readonly ISessionProvider _session;
        readonly IAssetRepository _assetRepository;

        public ChannelRepository(ISessionProvider session, ChannelsApiProxy channelsProxy, IAssetRepository assetRepository)
        {
            _session = session;
            _assetRepository = assetRepository;
            _proxy = channelsProxy;
            _proxy.ChannelUpdated += _proxy_Updated;
            _proxy.TalkerChanged += _proxy_TalkerChanged;
            _proxy.Connected += _proxy_Connected;
            // Items exposes _items read-only, so the changes made below are the ones its listeners
            // see.
            Items = new SyReadOnlyObservableCollection<ChannelVM>(_items);
        }

        private async void _proxy_Connected(object sender, EventArgs e)
        {
            // Every Connected event reloads the whole list, replacing whatever the list held
            // before.
            await Load();
        }
        public void Dispose()
        {
            _proxy.ChannelUpdated -= _proxy_Updated;
            _proxy.TalkerChanged -= _proxy_TalkerChanged;
            _proxy.Connected -= _proxy_Connected;
        }

        /// <summary>
        /// Runs on the GUI thread because _items is bound to the UI. Monitoring is processed before
        /// the list is touched. An unknown id that is not flagged deleted is added as a new channel.
        /// </summary>
        private void _proxy_Updated(object sender, ChannelsChannelUpdatedEvt e)
        {
            // Invoke waits for the GUI thread, so the proxy thread is held until the list and
            // every handler are done. With no dispatcher, the update is dropped.
            Application.Current.Dispatcher?.Invoke(() =>
            {
                // This runs before the lookup so that a deleted monitor channel still turns off
                // monitoring of its other member.
                ProcessChannelUpdateForMonitoring(e.UpdatedChannel);
                var cid = new ChannelId(e.UpdatedChannel.ChannelId);
                var channel = _items.FirstOrDefault(x => x.Id == cid);
                if (channel != null)
                {
                    if (e.UpdatedChannel.Deleted)
                    {
                        _items.Remove(channel);
                        // Handlers run after the removal, so they see the list without the
                        // channel.
                        ItemDeleted?.Invoke(this, new ChannelUpdatedEventArgs(channel));
                    }
                    else
                    {
                        channel.Update(e.UpdatedChannel);
                        ItemUpdated?.Invoke(this, new ChannelUpdatedEventArgs(channel));
                    }
                }
                else if (!e.UpdatedChannel.Deleted)
                {
                    channel = new ChannelVM(e.UpdatedChannel, _assetRepository);
                    // Adding fires the collection change that ChannelWrapperVMRepository turns
                    // into a new wrapper, and this happens before ItemAdded is raised.
                    _items.Add(channel);
                    ItemAdded?.Invoke(this, new ChannelUpdatedEventArgs(channel));
                }
            });
        }

        /// <summary>
        /// Runs on the GUI thread because _items is bound to the UI. Events for channels that are
        /// not loaded are ignored.
        /// </summary>
        private void _proxy_TalkerChanged(object sender, ChannelsTalkerChangedEvt e)
        {
            Application.Current.Dispatcher?.Invoke(() =>
            {
            var cid = new ChannelId(e.NetId);
            var uid = new Users.UserId(e.UserId);
            var channel = _items.FirstOrDefault(x => x.Id == cid);
            if (channel == null)
            {
                return;
            }
            // TalkerUserId is set first. Its setter marks each member Transmitting or Receiving
            // (or all Idle for id 0) and refreshes the channel's status text.
            channel.TalkerUserId = uid;
            // Id 0 means nobody is talking, so the name is cleared without asking the asset
            // repository.
            if (e.UserId == 0)
            {
                channel.TalkerName = "";
            }
            else
            {
                var name = _assetRepository.GetAssetName(uid);
                channel.TalkerName = name;
            }
            });
        }

        public event EventHandler<ChannelUpdatedEventArgs> ItemAdded;
        public event EventHandler<ChannelUpdatedEventArgs> ItemUpdated;
        public event EventHandler<ChannelUpdatedEventArgs> ItemDeleted;

        public event EventHandler Loaded;

        public SyReadOnlyObservableCollection<ChannelVM> Items { get; }

        readonly ObservableCollection<ChannelVM> _items = new ObservableCollection<ChannelVM>();
        public async Task<string> Load()
        {
            // Example: if the server answers with Success false, its ErrorMessage is returned and
            // the list keeps its old contents; on success the method returns null.
            var res = await _proxy.GetAllChannelsAsync(
                new ChannelsGetAllChannelsReq(), default(CancellationToken), 5 * 1000);

            if (!res.Common.Success) { return res.Common.ErrorMessage; }

            // Must synchronize and clear the collection in the GUI thread because of ReadOnly binding
            Application.Current.SynchronizeToGuiThread(() =>
            {
                // Clearing raises a Reset, so wrapper repositories rebuild to empty and then
                // receive one Add per channel below.
                _items.Clear();

                foreach (var ch in res.Channel)
                {
                    if (LS.IsDebugging())
                    {
                        LS.WriteDebug($"Channel: {ch.DisplayName} - nid={new ChannelId(ch.ChannelId)}");
                        foreach (var m in ch.Member)
                        {
                            LS.WriteDebug($"    => uid={new Users.UserId(m.MemberId)}");
                        }
                    }
                    _items.Add(new ChannelVM(ch, _assetRepository));
                    ProcessChannelUpdateForMonitoring(ch);
                }
                // Loaded fires only after every channel is in the list and its monitoring has been
                // applied.
                Loaded?.Invoke(this, EventArgs.Empty);
            });
            return null;
        }

        void ProcessChannelUpdateForMonitoring(Channel item)
        {
            // Only interested in monitor channels
            if (!item.IsMonitorChannel) { return; }

            // We're only interested for a patch channel with one of the endpoints = session user
            if (item.Member.Count < 2) { return; }
            // Example: with session user 10 and members 10 and 20, the channel passes this check
            // and asset 20 gets SetMonitoring true, or false once the channel is deleted.
            if (item.Member.All(x => x.MemberId != _session.UserId.InternalId)) { return; }

            // The other patch endpoint needs to be monitored
            var otherId = item.Member.FirstOrDefault(x => x.MemberId != _session.UserId.InternalId)?.MemberId ?? 0;
            // If every member is the session user, otherId falls back to 0.
            _assetRepository.SetMonitoring(new Users.UserId(otherId), !item.Deleted);
        }

        public async Task<string> Create(Channel channelDto)
        {
            // This and the following request methods pass the same 5 * 1000 argument to the proxy
            // and do not touch _items. The list changes only through Load and the proxy event
            // handlers above.
            return await _proxy.CreateAsyncStr(new ChannelsCreateReq() { Channel = channelDto }, default(CancellationToken), 5 * 1000);
        }

        public ChannelVM GetById(ChannelId channelId)
        {
            // SingleOrDefault returns null for an unknown id and throws if two loaded channels
            // share the id.
            return Items.SingleOrDefault(x => x.Id == channelId);
        }
        public async Task<string> Delete(ChannelId channelId)
        {
            return await _proxy.DeleteAsyncStr(new ChannelsDeleteReq() { ChannelId = channelId.InternalId }, default(CancellationToken), 5 * 1000);
        }

        public async Task<string> AddMembers(ChannelId channelId, ChannelMember[] channelMembers)
        {
            return await _proxy.AddMembersAsyncStr(new ChannelsAddMembersReq() { ChannelId = channelId.InternalId, Member = { channelMembers } }, default(CancellationToken), 5 * 1000);
        }

        public async Task<string> RemoveMembers(ChannelId channelId, Users.UserId[] channelMembers)
        {
            // The request carries raw InternalId values, so each UserId is unpacked here.
            return await _proxy.RemoveMembersAsyncStr(new ChannelsRemoveMembersReq() { ChannelId = channelId.InternalId, UserId = { channelMembers.Select(x => x.InternalId) } }, default(CancellationToken), 5 * 1000);
        }

        public async Task<string> Rename(ChannelId channelId, string newName)
        {
            return await _proxy.RenameAsyncStr(new ChannelsRenameReq() { ChannelId = channelId.InternalId, NewName = newName }, default(CancellationToken), 5 * 1000);
        }

        public async Task<string> SetEnabled(ChannelId channelId, bool enabled)
        {
            return await _proxy.SetEnabledAsyncStr(new ChannelsSetEnabledReq() { ChannelId = channelId.InternalId, Enabled = enabled }, default(CancellationToken), 5 * 1000);
        }


        public async Task<string> StartMonitoringAsset(Users.UserId id)
        {
            return await _proxy.StartMonitoringAssetAsyncStr(new ChannelsStartMonitoringAssetReq { AssetId = id.InternalId }, default(CancellationToken), 5 * 1000);
        }
        public async Task<string> StopMonitoringAsset(Users.UserId id)
        {
            return await _proxy.StopMonitoringAssetAsyncStr(new ChannelsStopMonitoringAssetReq { AssetId = id.InternalId }, default(CancellationToken), 5 * 1000);
        }

        public ChannelMixingLevel GetChannelMixingLevel(ChannelId channelId)
        {
            foreach (var cvm in Items)
            {
                if (cvm.Id != channelId) { continue; }
                return cvm.MixingLevel;
            }
            // An unknown channel gets the shared static FullCenter instance rather than a new
            // object, so callers see volume 1.0 at center balance.
            return ChannelMixingLevel.FullCenter;
        }
    }
}
