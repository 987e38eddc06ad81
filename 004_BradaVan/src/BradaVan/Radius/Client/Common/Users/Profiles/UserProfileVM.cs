/*
 * Wraps the user profile DTO and its access-rights DTO as WPF view models. Each flag on
 * AccessRightsVM reads from and writes into the held AccessRights object, and Update replaces that
 * object wholesale. UserProfileVM owns one AccessRightsVM for its lifetime and, when built from a
 * DTO, forwards every change on it as an all-properties change of its own. Setters change the held
 * DTO in place; a later Update swaps in a new DTO, and the view model then no longer shows those
 * in-place edits.
 */
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Channels;
using System.Linq;

namespace BradaVan.Radius.Client.Common.Users.Profiles
{
    public class AccessRightsVM : ViewModelBase
    {
        /// <summary>
        /// Goes through Update, so construction and later refreshes share one path.
        /// </summary>
        public AccessRightsVM(AccessRights dto)
        {
            Update(dto);
        }

        /// <summary>
        /// Update swaps this and raises an all-properties change on this view model. UserProfileVM.Update raises an
        /// all-properties change on itself afterwards.
        /// </summary>
        AccessRights _dto;
        /// <summary>
        /// Each getter reads false while _dto is null; each setter writes straight into the held
        /// DTO and raises a change for that one flag.
        /// </summary>
        public bool CanLogonRadiusConsole
        {
            get { return _dto?.CanLogonRadiusConsole ?? false; }
            set { _dto.CanLogonRadiusConsole = value; OnPropertyChanged(nameof(CanLogonRadiusConsole)); }
        }
        public bool CanLogonAsDevice
        {
            get { return _dto?.CanLogonAsDevice ?? false; }
            set { _dto.CanLogonAsDevice = value; OnPropertyChanged(nameof(CanLogonAsDevice)); }
        }
        public bool CanConfigureUsers
        {
            get { return _dto?.CanConfigureUsers ?? false; }
            set { _dto.CanConfigureUsers = value; OnPropertyChanged(nameof(CanConfigureUsers)); }
        }
        public bool CanConfigureDevices
        {
            get { return _dto?.CanConfigureDevices ?? false; }
            set { _dto.CanConfigureDevices = value; OnPropertyChanged(nameof(CanConfigureDevices)); }
        }
        public bool CanConfigureSites
        {
            get { return _dto?.CanConfigureSites ?? false; }
            set { _dto.CanConfigureSites = value; OnPropertyChanged(nameof(CanConfigureSites)); }
        }
        public bool CanLoadSaveServerState
        {
            get { return _dto?.CanLoadSaveServerState ?? false; }
            set { _dto.CanLoadSaveServerState = value; OnPropertyChanged(nameof(CanLoadSaveServerState)); }
        }
        public bool CanPerformAppimgUpdates
        {
            get { return _dto?.CanPerformAppimgUpdates ?? false; }
            set { _dto.CanPerformAppimgUpdates = value; OnPropertyChanged(nameof(CanPerformAppimgUpdates)); }
        }
        public bool CanAccessPatchesModule
        {
            get { return _dto?.CanAccessPatchesModule ?? false; }
            set { _dto.CanAccessPatchesModule = value; OnPropertyChanged(nameof(CanAccessPatchesModule)); }
        }
        public bool CanMakeAndBreakPatches
        {
            get { return _dto?.CanMakeAndBreakPatches ?? false; }
            set { _dto.CanMakeAndBreakPatches = value; OnPropertyChanged(nameof(CanMakeAndBreakPatches)); }
        }
        public bool CanBreakPatchesOfOthers
        {
            get { return _dto?.CanBreakPatchesOfOthers ?? false; }
            set { _dto.CanBreakPatchesOfOthers = value; OnPropertyChanged(nameof(CanBreakPatchesOfOthers)); }
        }
        public bool CanMonitorDevices
        {
            get { return _dto?.CanMonitorDevices ?? false; }
            set { _dto.CanMonitorDevices = value; OnPropertyChanged(nameof(CanMonitorDevices)); }
        }
        public bool CanMonitorUsers
        {
            get { return _dto?.CanMonitorUsers ?? false; }
            set { _dto.CanMonitorUsers = value; OnPropertyChanged(nameof(CanMonitorUsers)); }
        }
        public bool CanArrangeScreen
        {
            get { return _dto?.CanArrangeScreen ?? false; }
            set { _dto.CanArrangeScreen = value; OnPropertyChanged(nameof(CanArrangeScreen)); }
        }
        public bool CanControlAsset
        {
            get { return _dto?.CanControlAsset ?? false; }
            set { _dto.CanControlAsset = value; OnPropertyChanged(nameof(CanControlAsset)); }
        }
        public bool CanAccessChannelsModule
        {
            get { return _dto?.CanAccessChannelsModule ?? false; }
            set { _dto.CanAccessChannelsModule = value; OnPropertyChanged(nameof(CanAccessChannelsModule)); }
        }
        public bool CanCreateDeleteChannels
        {
            get { return _dto?.CanCreateDeleteChannels ?? false; }
            set { _dto.CanCreateDeleteChannels = value; OnPropertyChanged(nameof(CanCreateDeleteChannels)); }
        }
        public bool CanDeleteChannelsOfOthers
        {
            get { return _dto?.CanDeleteChannelsOfOthers ?? false; }
            set { _dto.CanDeleteChannelsOfOthers = value; OnPropertyChanged(nameof(CanDeleteChannelsOfOthers)); }
        }
        public bool CanEnableDisableChannels
        {
            get { return _dto?.CanEnableDisableChannels ?? false; }
            set { _dto.CanEnableDisableChannels = value; OnPropertyChanged(nameof(CanEnableDisableChannels)); }
        }
        public bool CanAccessDashboardModule
        {
            get { return _dto?.CanAccessDashboardModule ?? false; }
            set { _dto.CanAccessDashboardModule = value; OnPropertyChanged(nameof(CanAccessDashboardModule)); }
        }
        public bool CanAddDeleteDashboardItems
        {
            get { return _dto?.CanAddDeleteDashboardItems ?? false; }
            set { _dto.CanAddDeleteDashboardItems = value; OnPropertyChanged(nameof(CanAddDeleteDashboardItems)); }
        }
        public bool CanViewDashboardChannelMembers
        {
            get { return _dto?.CanViewDashboardChannelMembers ?? false; }
            set { _dto.CanViewDashboardChannelMembers = value; OnPropertyChanged(nameof(CanViewDashboardChannelMembers)); }
        }
        public bool CanTransmitDashboardChannel
        {
            get { return _dto?.CanTransmitDashboardChannel ?? false; }
            set { _dto.CanTransmitDashboardChannel = value; OnPropertyChanged(nameof(CanTransmitDashboardChannel)); }
        }
        public void Update(AccessRights dto)
        {
            _dto = dto;
            OnPropertyChanged("");
        }
    }
    public class UserProfileVM : ViewModelBase
    {
        /// <summary>
        /// The DTO that every property reads and writes; Update replaces it as a whole.
        /// </summary>
        UserProfile _dto;
        /// <summary>
        /// Builds a blank profile with an empty DTO and empty rights. Id stays default (0.0), and
        /// rights changes are not forwarded as they are in the other constructor.
        /// </summary>
        public UserProfileVM()
        {
            AccessRights = new AccessRightsVM(new AccessRights());
            _dto = new UserProfile();
        }
        public UserProfileVM(UserProfile dto)
        {
            Id = new UserProfileId(dto.UserProfileId);
            AccessRights = new AccessRightsVM(dto.AccessRights);
            // Any change on the rights, including the all-properties change from
            // AccessRights.Update, is re-raised here as an all-properties change, so bindings on
            // the profile refresh too.
            AccessRights.PropertyChanged += (s, e) =>
            {
                OnPropertyChanged("");
            };
            // Called after the handler is attached, so the AccessRights.Update inside raises one
            // forwarded change, and Update then raises another.
            Update(dto);
        }
        public UserProfileId Id { get; private set; }
        /// <summary>
        /// Reads null when no DTO is held; the setter writes into the held DTO, which a later
        /// Update replaces.
        /// </summary>
        public string Name
        {
            get { return _dto?.DisplayName; }
            set
            {
                _dto.DisplayName = value;
                OnPropertyChanged(nameof(Name));
            }
        }
        public bool AutoAddChannels
        {
            get { return _dto.AutoAddChannels; }
            set
            {
                _dto.AutoAddChannels = value;
                OnPropertyChanged(nameof(AutoAddChannels));
            }
        }
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Replaces the DTO, re-derives Id from it and pushes its rights into the existing
        /// AccessRightsVM, so bindings to AccessRights keep the same object. A null dto throws when
        /// its id is read.
        /// </summary>
        public void Update(UserProfile dto)
        {
            _dto = dto;
            Id = new UserProfileId(dto.UserProfileId);
            AccessRights.Update(dto.AccessRights);
            OnPropertyChanged("");
        }
        public AccessRightsVM AccessRights { get; }
        /// <summary>
        /// Builds a fresh array on each read by wrapping each raw id of AssignedChannel in a
        /// ChannelId; changes to that array do not reach the DTO.
        /// </summary>
        public ChannelId[] AssignedChannelIds
        {
            get { return _dto.AssignedChannel.Select(x => new ChannelId(x)).ToArray(); }
        }

        /// <summary>
        /// Returns the DTO's Clone result, not the held instance that the setters change.
        /// </summary>
        public UserProfile GetDtoClone()
        {
            return _dto.Clone();
        }
    }
}
