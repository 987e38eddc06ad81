/*
 * Keeps track of which channel editors are open and which channel is selected for push-to-talk,
 * and forwards talk requests to the media handler by channel number. Each open editor is held in a
 * dictionary keyed by ChannelId. Opening an editor adds its view model to the dashboard, and
 * closing it takes the view model away again. Reset rebuilds the editors from the saved
 * per-channel preferences and the dashboard's channel order. Channels removed from the repository
 * have their editors closed through the collection-changed handler, and the external PTT trigger
 * acts on SelectedPttChannel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.Channels.ChannelEditor;
using BradaVan.Radius.Client.Main.Channels.Dashboard;

namespace BradaVan.Radius.Client.Main.Channels
{
    public class ChannelController : IPttActions, IDisposable
    {
        private readonly IChannelRepository _channelRepository;
        private readonly IUserIdProvider _userIdProvider;
        private readonly ChannelsPreferences _prefs;
        private readonly IMediaPttHandler _mediaPttHandler;
        private readonly UserProfileVM _userProfile;
        private readonly DashboardDocVM _dashBoard;
        private readonly IPttTrigger _selectedChannelPttTrigger;
        private ChannelVM _selectedPttChannel;

        public ChannelVM SelectedPttChannel
        {
            get => _selectedPttChannel;
            // Recomputes SelectedForPtt on every repository channel by comparing Ids with the new
            // value, so a channel that was selected before is cleared.
            set
            {
                _selectedPttChannel = value;
                foreach (ChannelVM channelVm in _channelRepository.Items)
                {
                    channelVm.SelectedForPtt = channelVm.Id == value?.Id;
                }
            }
        }

        /// <summary>
        /// Works as a toggle backed by PttSelectedChannelId, where 0 means no selection. With a
        /// stored id of 4, selecting channel 4 stores 0 and clears the selection, while selecting
        /// channel 9 stores 9.
        /// </summary>
        public void SelectPttChannel(ChannelVM channel)
        {
            if (_prefs.Preferences.PttSelectedChannelId == channel.Id.InternalId) //If the selected one is selected again, deselect it
            {
                _prefs.Preferences.PttSelectedChannelId = 0;
                SelectedPttChannel = null;
            }
            else
            {
                _prefs.Preferences.PttSelectedChannelId = channel.Id.InternalId;
                SelectedPttChannel = channel;
            }
        }

        /// <summary>
        /// Holds at most one editor per channel, because Dictionary.Add in OpenChannelEditor throws
        /// on a duplicate key.
        /// </summary>
        private readonly Dictionary<ChannelId, ChannelEditorController> _channelEditors = new Dictionary<ChannelId, ChannelEditorController>();

        internal ChannelController(IChannelRepository channelRepository, IUserIdProvider userIdProvider, ChannelsPreferences prefs, IMediaPttHandler mediaPttHandler, UserProfileVM userProfile, DashboardDocVM dashBoard, IPttTrigger selectedChannelPttTrigger)
        {
            _channelRepository = channelRepository;
            _userIdProvider = userIdProvider;
            // Removals from the repository close the matching editors.
            _channelRepository.Items.CollectionChangedEvent += Items_CollectionChangedEvent;
            _prefs = prefs;
            _mediaPttHandler = mediaPttHandler;
            _userProfile = userProfile;
            _dashBoard = dashBoard;
            _selectedChannelPttTrigger = selectedChannelPttTrigger;
            // The external trigger talks on whichever channel is selected for PTT at the moment it
            // fires.
            _selectedChannelPttTrigger.PttPushed += _selectedChannelPttTrigger_PttPushed;
            _selectedChannelPttTrigger.PttReleased += _selectedChannelPttTrigger_PttReleased;
        }

        /// <summary>
        /// Does nothing when no channel is selected.
        /// </summary>
        private void _selectedChannelPttTrigger_PttReleased(object sender, EventArgs e)
        {
            if (SelectedPttChannel != null)
                _mediaPttHandler.PttUp(SelectedPttChannel.Id.InternalId);
        }

        private void _selectedChannelPttTrigger_PttPushed(object sender, EventArgs e)
        {
            if (SelectedPttChannel != null)
                _mediaPttHandler.PttDown(SelectedPttChannel.Id.InternalId);
        }

        public void Dispose()
        {
            _selectedChannelPttTrigger.PttPushed -= _selectedChannelPttTrigger_PttPushed;
            _selectedChannelPttTrigger.PttReleased -= _selectedChannelPttTrigger_PttReleased;
        }

        /// <summary>
        /// Removes entries one at a time rather than inside a foreach, since changing a dictionary
        /// during enumeration throws.
        /// </summary>
        public void Reset()
        {
            //Close all existing channel editors.
            while (_channelEditors.Count > 0)
            {
                KeyValuePair<ChannelId, ChannelEditorController> cec = _channelEditors.FirstOrDefault();
                // ShuttingDown reaches ChannelEditorVM.Dispose, which then leaves the preference
                // marked visible and skips saving.
                cec.Value.ShuttingDown = true; //Dont bother trying to save their state, configs will get overwritten.
                cec.Value.Dispose();
                _channelEditors.Remove(cec.Key);
            }

            //Open those with prefs.
            foreach (ChannelVM channel in _channelRepository.Items)
            {
                // An editor is reopened only when the channel has a saved preference marked
                // Visible.
                ChannelEditorPreferences current = _prefs.Preferences.ChannelEditorPreferences.FirstOrDefault(x => x.ChannelId == channel.Id.InternalId);
                if (current is {Visible: true})
                {
                    OpenChannelEditor(channel);
                }

                channel.SelectedForPtt = channel.Id.InternalId == _prefs.Preferences.PttSelectedChannelId;
            }

            foreach (ChannelEditorController cec  in _channelEditors.Values)
            {
                // A channel missing from ChannelOrder is appended and takes the old count as its
                // index. With an order of [7, 3], channel 5 gets index 2 and the order becomes [7,
                // 3, 5].
                int i = _dashBoard.Appearance.ChannelOrder.IndexOf(cec.Channel.Id.InternalId);
                if (i == -1)
                {
                    i = _dashBoard.Appearance.ChannelOrder.Count;
                    _dashBoard.Appearance.ChannelOrder.Add(cec.Channel.Id.InternalId);
                }

                cec.VM.SortIndex = i;
                _dashBoard.Sort();
            }


            // Reads back the id that SelectPttChannel stored, so the selection survives a reset.
            SelectedPttChannel = _channelRepository.GetById(new ChannelId(_prefs.Preferences.PttSelectedChannelId));
        }

        private void Items_CollectionChangedEvent(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only removals are handled; adds and other actions open nothing.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (ChannelVM channel  in e.OldItems.OfType<ChannelVM>())
                {
                    if (_channelEditors.TryGetValue(channel.Id, out ChannelEditorController cec))
                    {
                        CloseChannelEditor(cec);
                    }
                }
            }
        }

        /// <summary>
        /// These IPttActions members are what editor view models call, and they pass the channel's
        /// InternalId to the media handler.
        /// </summary>
        public void PttUp(ChannelVM channel)
        {
            _mediaPttHandler.PttUp(channel.Id.InternalId);
        }

        public void PttDown(ChannelVM channel)
        {
            _mediaPttHandler.PttDown(channel.Id.InternalId);
        }

        private ChannelEditorController OpenChannelEditor(ChannelVM channel)
        {
            // Constructing the controller already adds its view model to the dashboard's editor
            // collection.
            var editor = new ChannelEditorController(_channelRepository, this, channel, _prefs, _userIdProvider, _dashBoard, _userProfile);
            _channelEditors.Add(channel.Id, editor);
            return editor;
        }

        private void CloseChannelEditor(ChannelEditorController cec)
        {
            // Dispose runs with ShuttingDown false, so the editor's preference is marked not
            // visible and saved.
            cec.Dispose();
            _channelEditors.Remove(cec.Channel.Id);
        }

        /// <summary>
        /// Works as a toggle. If an editor is open, it is closed and the current user is removed
        /// from the channel's members. Otherwise an editor is opened and placed last.
        /// </summary>
        public void ShowRequested(ChannelVM channel)
        {
            if (_channelEditors.TryGetValue(channel.Id, out ChannelEditorController cec))
            {
                CloseChannelEditor(cec);
                _channelRepository.RemoveMembers(channel.Id, new UserId[] { _userIdProvider.UserId });
                return;
            }
            cec = OpenChannelEditor(channel);
            // The new editor's SortIndex is still 0 when Max runs. With existing indexes 0 and 2
            // it gets 3, and if it is the only editor it gets 1.
            cec.VM.SortIndex = _channelEditors.Values.Max(x => x.VM.SortIndex) + 1;
            // Removing before adding moves the channel to the end of ChannelOrder without leaving
            // a duplicate entry.
            _dashBoard.Appearance.ChannelOrder.Remove(cec.Channel.Id.InternalId);
            _dashBoard.Appearance.ChannelOrder.Add(cec.Channel.Id.InternalId);
            _dashBoard.Sort();
        }
    }
}
