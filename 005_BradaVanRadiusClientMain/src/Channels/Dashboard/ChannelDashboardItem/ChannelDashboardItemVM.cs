/*
 * View model for one channel's dashboard panel. It ties the channel's member list, the current
 * user's monitoring (their own membership in the channel), push-to-talk and the per-channel audio
 * mix to a ChannelEditorPreferences entry, which it finds or creates. Opening the panel marks the
 * entry visible. Disposing it, unless the whole dashboard is shutting down, marks it hidden; both
 * changes are saved at once. Member additions and removals go through the channel repository.
 * Properties derived from membership are refreshed when the channel's Members collection changes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using System.Collections.ObjectModel;
using System.Windows.Data;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Main.Ptt;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard.ChannelDashboardItem
{
    public class ChannelDashboardItemVM : DashboardItemVM<ChannelId>
    {
        private bool _memberListVisible;
        private bool _pttIsDown;
        private string _filterString;
        
        private readonly IChannelRepository _channelRepository;
        private readonly ChannelEditorPreferences _myPrefs;
        private readonly ChannelsPreferences _prefs;
        private readonly ISessionProvider _sessionProvider;
        private readonly IMediaPttHandler _mediaPttHandler;
        private ChannelVM _currentPttChannel;
        private readonly PttController _pttController;
        /// <summary>
        /// These defaults last only until the constructor copies the saved levels in through the
        /// property setters.
        /// </summary>
        private double _volumeLevel = 1.0;
        private double _leftToRightBalance = 1.0;

        public ChannelDashboardItemVM(
            IChannelRepository channelRepository,
            ChannelVM channelVm,
            ChannelsPreferences prefs,
            ISessionProvider sessionProvider, 
            IMediaPttHandler mediaPttHandler,
            UserProfileVM userProfile,
            PttController pttController) : base(channelVm.Id)
        {
            _channelRepository = channelRepository;
            _filterString = "";
            _prefs = prefs;
            _sessionProvider = sessionProvider;
            _mediaPttHandler = mediaPttHandler;
            _pttController = pttController;
            // The lookup compares ChannelId values built from the stored ids; when nothing
            // matches, an entry with full volume and balance is added to the shared preference
            // list.
            _myPrefs = prefs.Preferences.ChannelEditorPreferences.FirstOrDefault(x => new ChannelId(x.ChannelId) == channelVm.Id);
            if (_myPrefs == null)
            {
                _myPrefs = new ChannelEditorPreferences
                {
                    ChannelId = channelVm.Id.InternalId,
                    VolumeLevel = 1.0,
                    LeftToRightBalance = 1.0
                };
                prefs.Preferences.ChannelEditorPreferences.Add(_myPrefs);
            }

            // A new or hidden entry is marked visible and saved straight away, so the next Reset
            // reopens this channel.
            if (_myPrefs.Visible == false)
            {
                _myPrefs.Visible = true;
                _prefs.Save();
            }

            ChannelVM = channelVm;
            UserProfile = userProfile;
            ChannelVM.PropertyChanged += ChannelVM_PropertyChanged;
            // Members are filtered by FilterMethod and sorted by asset name; the view tracks
            // channelVm.Members, so additions show up without being copied.
            ChannelMembers = new ListCollectionView(channelVm.Members)
            {
                Filter = FilterMethod
            };
            ChannelMembers.SortDescriptions.Add(new System.ComponentModel.SortDescription("AssetVM.Name", System.ComponentModel.ListSortDirection.Ascending));
            // MonitoringEnabled is computed from membership, so any change to the member list must
            // raise its change notification for the UI to update.
            channelVm.Members.CollectionChanged += (s, e) =>
            {
                OnPropertyChanged(nameof(MonitoringEnabled));
            };
            // Remove Members is enabled only while at least one member is selected.
            DeleteCommand = new GUIAction(
                x => Delete(),
                x => SelectedItems.Count > 0,
                "Remove Members",
                @"/Radius.Client.Main;component/Channels/Resources/images/erase.png");

            PttDownCommand = new RelayCommand(
                x=> PttDown());

            PttUpCommand = new RelayCommand(
                x => PttUp());

            PttSelectedCommand = new RelayCommand(
                x => PttSelected());

            ToggleMonitoringCommand = new RelayCommand(
                x => ToggleMonitoring());

            ToggleAssetSelectionCommand = new RelayCommand(
                ToggleAssetSelection);

            ToggleMemberListVisibleCommand = new RelayCommand(
                ToggleMemberListVisible);

            ShowControlHeadCommand = new GUIAction(
                x=> ShowControlHead(),
                x => CanShowControlHead(),
                "Show Control Head",
                @"/Radius.Client.Main;component/Channels/Resources/images/show.png");

            SelectedItems = new ObservableCollection<ChannelMemberVM>();
            // The setters push the saved levels into the channel's mixing level as well as into
            // the backing fields.
            VolumeLevel = _myPrefs.VolumeLevel;
            LeftToRightBalance = _myPrefs.LeftToRightBalance;
        }
        
        /// <summary>
        /// A user closing the panel records it as hidden and saves; during Reset the controller
        /// sets ShuttingDown first, so the saved visibility is kept.
        /// </summary>
        public override void Dispose()
        {
            if (!ShuttingDown)
            {
                _myPrefs.Visible = false;
                _prefs.Save();
            }
            
            ChannelVM.PropertyChanged -= ChannelVM_PropertyChanged;
        }
        
        public RelayCommand DeleteCommand { get; }
        public RelayCommand ShowControlHeadCommand { get; }
        public RelayCommand PttDownCommand { get; }
        public RelayCommand PttUpCommand { get; }
        public RelayCommand PttSelectedCommand { get; }
        public RelayCommand ToggleMonitoringCommand { get; }
        public RelayCommand ToggleAssetSelectionCommand { get; }
        public RelayCommand ToggleMemberListVisibleCommand { get; }
        
        public int SortIndex { get; set; }

        public bool MemberListVisible
        {
            get { return _memberListVisible; }
            set
            {
                _memberListVisible = value;
                OnPropertyChanged(nameof(MemberListVisible));
            }
        }
        
        public ChannelVM ChannelVM { get; }
        public UserProfileVM UserProfile { get; }
        
        public double VolumeLevel
        {
            get => _volumeLevel;
            // One value goes to three places: the bound field, the live mixer level and the
            // preference entry. The preference isn't saved by this setter.
            set
            {
                _volumeLevel = value;
                ChannelVM.MixingLevel.VolumeLevel = value;
                _myPrefs.VolumeLevel = value;
                OnPropertyChanged(nameof(VolumeLevel));
            }
        }
        
        public double LeftToRightBalance
        {
            get => _leftToRightBalance;
            set
            {
                _leftToRightBalance = value;
                ChannelVM.MixingLevel.LeftToRightBalance = value;
                _myPrefs.LeftToRightBalance = value;
                OnPropertyChanged(nameof(LeftToRightBalance));
            }
        }
        
        public bool PttIsDown
        {
            get => _pttIsDown;
            set
            {
                _pttIsDown = value;
                OnPropertyChanged(nameof(PttIsDown));
            }
        }
        
        public string FilterString
        {
            get => _filterString;
            set
            {
                _filterString = value;
                OnPropertyChanged(nameof(FilterString));
                // Refreshing re-runs FilterMethod over every member, so the list narrows as the
                // user types.
                ChannelMembers.Refresh();
            }
        }
        
        /// <summary>
        /// Fixed to false; nothing in this class ever sets it.
        /// </summary>
        public bool MyAssetIsReceiving => false;
        
        public string WindowTitle => ChannelVM.Name;
        public ListCollectionView ChannelMembers { get; }
        public ObservableCollection<ChannelMemberVM> SelectedItems { get; }
        
        public bool MonitoringEnabled
        {
            // True when the signed-in user's asset is a member of this channel.
            get => ChannelVM.Members.Any(x => x.AssetVM.Id == _sessionProvider.UserId);
            set
            {
                // The setter only asks the repository for the change and raises no notification
                // itself; the getter changes once Members changes, which fires the notification
                // set up in the constructor.
                if (value)
                {
                    _channelRepository.AddMembers(ChannelVM.Id, new[]
                    {
                        new ChannelMember
                        {
                            // Joining this way grants the user both talk and listen rights.
                            CanTalk = true, CanListen = true, MemberId = _sessionProvider.UserId.InternalId
                        },
                    });
                }
                else
                {
                    _channelRepository.RemoveMembers(ChannelVM.Id, new[] {_sessionProvider.UserId});
                }
            }
        }
        
        
        #region Command Methods
        
        private void PttDown()
        {
            LS.CatchAndLog(() =>
            {
                // The user is made a member before the key-down is sent, so they can take part in
                // the channel they are talking on.
                PttIsDown = true;
                if (!MonitoringEnabled)
                {
                    MonitoringEnabled = true;
                }
                // The channel is remembered so that PttUp releases the same channel id that
                // PttDown pressed.
                _currentPttChannel = ChannelVM;
                _mediaPttHandler.PttDown(_currentPttChannel.Id.InternalId);
            });
        }
        
        private void PttUp()
        {
            LS.CatchAndLog(() =>
            {
                PttIsDown = false;
                _mediaPttHandler.PttUp(_currentPttChannel.Id.InternalId);
            });
        }
        
        private void Delete()
        {
            if (SelectedItems.Count > 0)
            {
                // The selected member ids are copied into an array, so the removal is not tied to
                // later changes in the selection.
                _channelRepository.RemoveMembers(ChannelVM.Id, SelectedItems.Select(x => x.AssetVM.Id).ToArray());
            }
        }
        
        private void ShowControlHead()
        {
        }
        
        private bool CanShowControlHead() => false;
        
        private void PttSelected()
        {
            _pttController.SelectForPtt(ChannelVM);
        }
        
        private void ToggleMonitoring()
        {
            MonitoringEnabled = !MonitoringEnabled;
        }
        
        private void ToggleAssetSelection(object parameter)
        {
        }

        private void ToggleMemberListVisible(object c)
        {
            MemberListVisible = !MemberListVisible;
        }
        #endregion
        
        private bool FilterMethod(object obj)
        {
            // Items that aren't channel members are hidden. Upper-casing both sides makes the
            // match case-insensitive: "ab" matches "Cab", and an empty filter matches every name.
            if (!(obj is ChannelMemberVM ocm)) return false;
            return ocm.AssetVM.Name.ToUpper().Contains(_filterString.ToUpper());
        }

        private void ChannelVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Refuses only a channel that is both missing from the user's assigned channels and on the
        /// user's own site (MyUsid equals the channel's SiteId); unassigned channels from other
        /// sites are allowed.
        /// </summary>
        public override bool VisibilityIsAuthorized()
        {
            if (!UserProfile.AssignedChannelIds.Contains(ChannelVM.Id))
            {
                if (_sessionProvider.SessionInfo.MyUsid == ChannelVM.Id.SiteId)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
