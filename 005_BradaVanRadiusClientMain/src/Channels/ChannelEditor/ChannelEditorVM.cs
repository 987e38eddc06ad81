/*
 * Backs one channel editor panel. Volume and balance are mirrored into the channel's mixing level
 * and its per-channel preference entry. The member list is filtered and sorted by name. Monitoring
 * is whether the current user is a member of the channel, and it is switched by adding or removing
 * that membership through the repository. Talk commands go through IPttActions, which raises the
 * talk before the release. The constructor marks the preference entry visible and saves it, and
 * Dispose marks it hidden and saves it unless a shutdown is in progress.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using BradaVan.Global.Tools;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Common.Users.Profiles;

namespace BradaVan.Radius.Client.Main.Channels.ChannelEditor
{
    public class ChannelEditorVM : ViewModelBase, IDisposable
    {
        private bool _memberListVisible;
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
            get => _memberListVisible;
            set
            {
                _memberListVisible = value;
                OnPropertyChanged(nameof(MemberListVisible));
            }
        }

        public bool ShuttingDown { get; set; }
        public ChannelVM ChannelVM { get; }
        public UserProfileVM UserProfile { get; }

        //Ownded by this VM but this VM does not REALLY own the Data, its just a view.
        private double _volumeLevel = 1;

        /// <summary>
        /// A set writes three places: the backing field, ChannelVM.MixingLevel and the in-memory
        /// preference entry.
        /// </summary>
        public double VolumeLevel
        {
            get => _volumeLevel;
            set
            {
                _volumeLevel = value;
                ChannelVM.MixingLevel.VolumeLevel = value;
                _myPrefs.VolumeLevel = value;
                OnPropertyChanged(nameof(VolumeLevel));
            }
        }

        private double _leftToRightBalance = 1;

        /// <summary>
        /// Updated the same way as VolumeLevel, into the mixing level and the preference entry.
        /// </summary>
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

        private bool _pttIsDown;

        public bool PttIsDown
        {
            get => _pttIsDown;
            set
            {
                _pttIsDown = value;
                OnPropertyChanged(nameof(PttIsDown));
            }
        }
            
        private string _filterString;
        private readonly IChannelRepository _channelRepository;
        private readonly ChannelsPreferences _prefs;
        private readonly IUserIdProvider _userIdProvider;
        private readonly IPttActions _pttActions;
        private readonly ChannelEditorPreferences _myPrefs;

        /// <summary>
        /// Refresh makes the view run FilterMethod again over every member.
        /// </summary>
        public string FilterString
        {
            get => _filterString;
            set
            {
                _filterString = value;
                OnPropertyChanged(nameof(FilterString));
                ChannelMembers.Refresh();
            }
        }

        public bool MyAssetIsReceiving => false;
        public string WindowTitle => ChannelVM.Name;
        public ListCollectionView ChannelMembers { get; }
        public ObservableCollection<ChannelMemberVM> SelectedItems { get; }

        /// <summary>
        /// Has no backing field. The getter checks channel membership, and the setter asks the
        /// repository to add the current user, with CanTalk and CanListen true, or to remove them.
        /// </summary>
        public bool MonitoringEnabled
        {
            get => ChannelVM.Members.Any(x => x.AssetVM.Id == _userIdProvider.UserId);
            set
            {
                if (value)
                {
                    _channelRepository.AddMembers(ChannelVM.Id, new ChannelMember[] { new ChannelMember { CanTalk = true, CanListen = true, MemberId = _userIdProvider.UserId.InternalId } });
                }
                else
                {
                    _channelRepository.RemoveMembers(ChannelVM.Id, new UserId[] { _userIdProvider.UserId });
                }
            }
        }

        private static readonly LogSource LS = LogSource.CreateDefault();

        /// <summary>
        /// Remembered by PttDown so that PttUp releases the same channel it pushed.
        /// </summary>
        private ChannelVM _currentPttChannel;

        private void PttDown()
        {
            // Any exception in the lambda is handed to LS.CatchAndLog rather than returned to the
            // command.
            LS.CatchAndLog(() =>
            {
                PttIsDown = true;
                // Joins the user to the channel before talking when they are not yet a member.
                if (!MonitoringEnabled)
                {
                    MonitoringEnabled = true;
                }

                _currentPttChannel = ChannelVM;
                _pttActions.PttDown(_currentPttChannel);
            });
        }

        private void PttUp()
        {
            LS.CatchAndLog(() =>
            {
                PttIsDown = false;
                _pttActions.PttUp(_currentPttChannel);
            });
        }

        /// <summary>
        /// Removes every selected member in one repository call; an empty selection does nothing.
        /// </summary>
        private void Delete()
        {
            if (SelectedItems.Count > 0)
            {
                _channelRepository.RemoveMembers(ChannelVM.Id, SelectedItems.Select(x => x.AssetVM.Id).ToArray());
            }
        }

        private void ShowControlHead()
        {
            
        }

        private bool CanShowControlHead()
        {
            return false;
        }

        private void PttSelected()
        {
            // Clicking this on the channel that is already selected clears the PTT selection in
            // ChannelController.
            _pttActions.SelectPttChannel(ChannelVM);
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

        public ChannelEditorVM(IChannelRepository channelRepository, ChannelVM channelVm, ChannelsPreferences prefs, IUserIdProvider userIdProvider, IPttActions pttActions, UserProfileVM userProfile)
        {
            _channelRepository = channelRepository;
            _filterString = "";
            _prefs = prefs;
            _userIdProvider = userIdProvider;
            _pttActions = pttActions;
            // Matches the preference by building a ChannelId from the stored integer.
            _myPrefs = prefs.Preferences.ChannelEditorPreferences.FirstOrDefault(x => new ChannelId(x.ChannelId) == channelVm.Id);
            if (_myPrefs is null )
            {
                // A channel with no saved entry starts at full volume and balance 1, and the entry
                // is added to the shared preferences.
                _myPrefs = new ChannelEditorPreferences { ChannelId = channelVm.Id.InternalId, VolumeLevel = 1, LeftToRightBalance = 1 };
                prefs.Preferences.ChannelEditorPreferences.Add(_myPrefs);
            }

            // Saves only when Visible actually changes. For editors that Reset reopens, the entry
            // is already visible and nothing is saved.
            if (!_myPrefs.Visible)
            {
                _myPrefs.Visible = true;
                _prefs.Save();
            }

            ChannelVM = channelVm;
            UserProfile = userProfile;
            ChannelVM.PropertyChanged += ChannelVM_PropertyChanged;

            // The view wraps channelVm.Members directly, so membership changes appear in it and
            // are filtered and sorted by AssetVM.Name ascending.
            ChannelMembers = new ListCollectionView(channelVm.Members) { Filter = FilterMethod };
            ChannelMembers.SortDescriptions.Add(new SortDescription("AssetVM.Name", ListSortDirection.Ascending));
            // MonitoringEnabled is computed, so it is re-announced whenever the member collection
            // changes.
            channelVm.Members.CollectionChanged += (s, e) => { OnPropertyChanged(nameof(MonitoringEnabled)); };

            // The delete action can run only while members are selected; the lambdas read
            // SelectedItems when invoked, after it is assigned below.
            DeleteCommand = new GUIAction(x => Delete(),x => SelectedItems.Count > 0, "Remove Members", "/Radius.Client.Main;component/Channels/Resources/images/erase.png");
            PttDownCommand = new RelayCommand(x => PttDown());
            PttUpCommand = new RelayCommand(x => PttUp());
            PttSelectedCommand = new RelayCommand(x => PttSelected());
            ToggleMonitoringCommand = new RelayCommand(x => ToggleMonitoring());
            ToggleAssetSelectionCommand = new RelayCommand(ToggleAssetSelection);
            ToggleMemberListVisibleCommand = new RelayCommand(ToggleMemberListVisible);
            ShowControlHeadCommand = new GUIAction(x => ShowControlHead(), x => CanShowControlHead(), "Show Control Head", "/Radius.Client.Main;component/Channels/Resources/images/show.png");
            SelectedItems = new ObservableCollection<ChannelMemberVM>();
            // Assigning through the setters pushes the saved levels into the channel's mixing
            // level as well as into the fields.
            VolumeLevel = _myPrefs.VolumeLevel;
            LeftToRightBalance = _myPrefs.LeftToRightBalance;
        }

        public void Dispose()
        {
            // A normal close records the editor as hidden, so Reset will not reopen it.
            if (!ShuttingDown)
            {
                _myPrefs.Visible = false;
                _prefs.Save();
            }

            ChannelVM.PropertyChanged -= ChannelVM_PropertyChanged;
        }

        private bool FilterMethod(object obj)
        {
            // Objects other than ChannelMemberVM are never shown.
            if (obj is not ChannelMemberVM mc)
            {
                return false;
            }
            // Compares upper-cased text, so matching ignores case; with filter "ab", "Cabin" is
            // shown. The empty starting filter matches every name.
            return mc.AssetVM.Name.ToUpper().Contains(_filterString.ToUpper());
        }

        private void ChannelVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
