/*
 * Keeps the channel dashboard in step with the channel repository and the saved channel
 * preferences. Reset tears down every open item and rebuilds the set from the preferences: it
 * restores the saved PTT selection, opens the channels marked visible and sorts them by the saved
 * channel order. ShowRequested toggles a single channel open or closed. A handler on the
 * repository closes items whose channels are removed. Each item is created with the same shared
 * services that are passed to this controller.
 */
using System;
using System.Collections.Specialized;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Main.Ptt;
using System.Linq;
using BradaVan.Radius.Client.Common.Users;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem
{
    public class ChannelDashboardController : DashboardController<ChannelDashboardItemVM, ChannelId>
    {
        private readonly IChannelRepository _channelRepository;
        private readonly ISessionProvider _sessionProvider;
        private readonly ChannelsPreferences _preferences;
        private readonly IMediaPttHandler _mediaPttHandler;
        private readonly UserProfileVM _userProfile;
        private readonly DashboardDocVM _dashBoard;
        private readonly PttController _pttController;

        
        internal ChannelDashboardController(
            IChannelRepository channelRepository,
            ISessionProvider sessionProvider,
            ChannelsPreferences preferences,
            IMediaPttHandler mediaPttHandler,
            UserProfileVM userProfile,
            DashboardDocVM dashBoard,
            PttController pttController) : base(dashBoard)
        {
            _channelRepository = channelRepository;
            _sessionProvider = sessionProvider;
            // From here on, every Remove from the repository's channel list reaches
            // Items_CollectionChangedEvent.
            _channelRepository.Items.CollectionChangedEvent += Items_CollectionChangedEvent;
            _preferences = preferences;
            _mediaPttHandler = mediaPttHandler;
            _userProfile = userProfile;
            _dashBoard = dashBoard;
            _pttController = pttController;
        }

        public override void Dispose()
        {
            
        }

        /// <summary>
        /// Call this to rebuild the whole dashboard, for example after the channel list or the
        /// preferences have been reloaded.
        /// </summary>
        public void Reset()
        {
            while (DashboardItems.Count > 0)
            {
                var d = DashboardItems.FirstOrDefault();
                // ShuttingDown is set before Dispose so that the item does not mark its channel
                // hidden and save. Without it, a rebuild would clear every channel's Visible flag,
                // and the loop below would then open nothing.
                d.Value.ShuttingDown = true;
                d.Value.Dispose();
                DashboardItems.Remove(d.Key);
                CloseDashboardItem(d.Value);
            }
            foreach (var channel in _channelRepository.Items)
            {
                // Only one channel can match the saved PTT selection, but every channel is
                // checked, including hidden ones. SelectForPtt toggles, so a channel that is
                // already selected is left as it is.
                if (_preferences.Preferences.PttSelectedChannelId == channel.Id.InternalId && _pttController.SelectedItem != channel)
                {
                    _pttController.SelectForPtt(channel);
                }
                var p = _preferences.Preferences.ChannelEditorPreferences.FirstOrDefault(x => x.ChannelId == channel.Id.InternalId);
                // The property pattern is false when no preference entry exists, so a channel with
                // no entry is never opened by Reset.
                if (p is {Visible: true})
                {
                    CreateDashboardItem(channel);
                }
            }

            foreach (var d in DashboardItems.Values)
            {
                var index = _dashBoard.Appearance.ChannelOrder.IndexOf(d.ChannelVM.Id.InternalId);
                // A channel that is missing from the saved order goes to the end. For example,
                // with order [5, 9] and channel 7 open, the index becomes 2 and the order becomes
                // [5, 9, 7].
                if (index == -1)
                {
                    index = _dashBoard.Appearance.ChannelOrder.Count;
                    _dashBoard.Appearance.ChannelOrder.Add(d.ChannelVM.Id.InternalId);
                }
                d.SortIndex = index;
                // The dashboard is sorted again after each item gets its index.
                _dashBoard.Sort();
            }
        }

        private void Items_CollectionChangedEvent(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only removals are handled; adding channels doesn't open items, because new items are
            // opened only by Reset or ShowRequested.
            if (e.Action != NotifyCollectionChangedAction.Remove)
            {
                return;
            }

            if (e.OldItems != null)
                foreach (var x in e.OldItems.OfType<ChannelVM>())
                {
                    if (DashboardItems.TryGetValue(x.Id, out var item))
                    {
                        CloseDashboardItem(item);
                    }
                }
        }

        /// <summary>
        /// Works as a toggle. Closing an open channel also removes the current user from its
        /// members, which stops monitoring. Opening one puts it last, both on screen and in the
        /// saved order.
        /// </summary>
        public void ShowRequested(ChannelVM channel)
        {
            if (DashboardItems.TryGetValue(channel.Id, out var item))
            {
                CloseDashboardItem(item);
                _channelRepository.RemoveMembers(channel.Id, new[] {_sessionProvider.UserId});
            }
            else
            {
                // The new item takes one more than the largest current sort index; for example,
                // with indexes 0, 1 and 2 it gets 3.
                CreateDashboardItem(channel).SortIndex = DashboardItems.Values.Max(x=>x.SortIndex) + 1;
                // Remove followed by Add moves the channel's id to the end of the order without
                // adding it twice.
                _dashBoard.Appearance.ChannelOrder.Remove(channel.Id.InternalId);
                _dashBoard.Appearance.ChannelOrder.Add(channel.Id.InternalId);
                _dashBoard.Sort();
            }
        }


        /// <summary>
        /// The item's constructor marks the channel visible in the preferences and saves them if
        /// needed, so opening an item is remembered.
        /// </summary>
        private ChannelDashboardItemVM CreateDashboardItem(ChannelVM channel)
        {
            var ocm = new ChannelDashboardItemVM(_channelRepository, channel, _preferences, _sessionProvider, _mediaPttHandler, _userProfile, _pttController);
            AddDashboardItem(ocm);
            return ocm;
        }
    }
}
