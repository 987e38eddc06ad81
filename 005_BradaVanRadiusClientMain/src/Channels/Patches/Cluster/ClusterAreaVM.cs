/*
 * View model for the cluster area that shows patch channels. It builds a ClusterChannelRepository
 * over the shared channel and asset repositories and wraps its Channels in a live-filtered
 * ListCollectionView for the list view. When the selected site changes, every cluster is given
 * that site's appearance and the view is refreshed. Any change on the user profile also refreshes
 * the filter. The remaining members push move, enable, select, rename and talk settings onto every
 * cluster in the repository.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.Sites;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster
{
    public class ClusterAreaVM : ViewModelBase
    {
        private readonly SiteSelectionVM _siteSelection;
        private readonly UserProfileVM _userProfileVM;
        private readonly ISessionProvider _sessionProvider;
        private bool _clustersCanBeMoved = false;
        public ClusterAreaAppearance Appearance { get; }

        public ClusterAreaVM
        (
            IChannelRepository channelRepository,
            IAssetRepository assetRepository,
            SiteSelectionVM siteSelection,
            ClusterAreaAppearance appearance,
            IMediaPttHandler mediaPttHandler,
            UserProfileVM userProfileVM,
            ISessionProvider sessionProvider
        )
        {
            Appearance = appearance;
            // The session provider is handed on as the repository's IUserIdProvider. The
            // repository is initialised here, before its Channels are wrapped in the view below.
            ChannelRepo = new ClusterChannelRepository(channelRepository, assetRepository, appearance, siteSelection, mediaPttHandler, sessionProvider);
            ChannelRepo.Init();

            _siteSelection = siteSelection;
            _userProfileVM = userProfileVM;
            _sessionProvider = sessionProvider;

            _userProfileVM.PropertyChanged += _userProfileVM_PropertyChanged;

            // Live filtering on CenterIsSelected re-runs FilterFunction for a cluster whenever its
            // center selection flips. This lets a selected patch stay visible even with no members
            // at the current site.
            ListCollectionView collectionView = new ListCollectionView(ChannelRepo.Channels);
            collectionView.Filter = FilterFunction;
            collectionView.IsLiveFiltering = true;
            Items = collectionView;
            Items.LiveFilteringProperties.Add("CenterIsSelected");

            siteSelection.PropertyChanged += SiteSelection_PropertyChanged;
        }

        /// <summary>
        /// Any profile property change refreshes the view, including changes to AssignedChannelIds,
        /// which the filter reads.
        /// </summary>
        private void _userProfileVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            Items.Refresh();
        }



        private void SiteSelection_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SiteSelectionVM.SelectedItem))
            {
                // The work is queued on a pool thread and then marshalled back to the UI
                // dispatcher. This is needed because appearances and the view must be updated on
                // the UI thread.
                Task.Run(()=>
                {
                    Application.Current.Dispatcher?.Invoke(SiteSelectionChanged);
                });
            }
        }

        /// <summary>
        /// Appearances must be reassigned before the refresh, so that the filter and layout see the
        /// new site.
        /// </summary>
        private void SiteSelectionChanged()
        {
            LoadAllChannelAppearances();
            Items.Refresh();
        }

        private void LoadAllChannelAppearances()
        {
            ChannelRepo.UpdateAllChannelAppearances();
        }

        private bool FilterFunction(object obj)
        {
            // Items only ever holds ClusterVM objects from ChannelRepo.Channels, so the cast is
            // expected to hold.
            var vm = (ClusterVM)obj;

            // Filter channels that are not patches
			if (!vm.ChannelVM.IsPatch)
			{
                return false;
			}

            // Filter our own patches that are not assigned to us
            if (!_userProfileVM.AssignedChannelIds.Contains(vm.ChannelVM.Id) && vm.ChannelVM.Id.SiteId == _sessionProvider.SessionInfo.MyUsid)
			{
                return false;
			}

            // Filter nobody in the current site and the center is not selected
            if(vm.ChannelVM.Members.All(x => x.AssetVM.Id.SiteId != _siteSelection.SelectedItem?.SiteId) && !vm.CenterIsSelected)
			{
                // With no site selected, the nullable comparison is true for every member, and a
                // patch with no members also passes All. In both cases the patch is hidden unless
                // its center is selected.
                return false;
			}

            return true;
        }

        /// <summary> Passed to the listview to set the channel order. </summary>
        public ListCollectionView Items { get; }

        /// <summary>
        /// Setting this also copies the value to UsersCanBeMoved on every current cluster before
        /// raising the change.
        /// </summary>
        public bool ClustersCanBeMoved
        {
            get { return _clustersCanBeMoved; }
            set 
            {
                _clustersCanBeMoved = value;

                foreach (var c in ChannelRepo.Channels)
                {
                    c.UsersCanBeMoved = value;
                }

                OnPropertyChanged(nameof(ClustersCanBeMoved));
            }
        }

        public ClusterChannelRepository ChannelRepo { get; }  

        /// <summary>
        /// The selector is passed on unchanged to each cluster; null is forwarded as null.
        /// </summary>
        public void SetEnabled(Func<ChannelMemberWrapperVM, bool>? selector = null)
        {
            foreach (ClusterVM cluster in ChannelRepo.Channels)
            {
                cluster.SetAllEnabled(selector);
            }
        }

        public void SetSelectable(Func<ChannelMemberWrapperVM, bool>? selector = null, Action<AssetVM>? selectionAction = null)
        {
            foreach (ClusterVM cluster in ChannelRepo.Channels)
            {
                cluster.SetAllSelectable(selector, selectionAction);
            }
        }

        public void SetCenterSelectable(Func<ChannelWrapperVM<ClusterMemberVM>, bool>? selector = null)
        {
            foreach (ClusterVM cluster in ChannelRepo.Channels)
            {
                cluster.SetCenterSelectable(selector);
            }
        }

        public void SetCenterCanRename(Action? afterRenameAction, Func<ChannelWrapperVM<ClusterMemberVM>, bool>? selector = null)
        {
            foreach (ClusterVM cluster in ChannelRepo.Channels)
            {
                cluster.SetCenterCanRename(afterRenameAction, selector);
            }
        }

        public void SetAllCanTalkOnCenterClick(bool canTalk = true)
        {
            foreach (ClusterVM cluster in ChannelRepo.Channels)
            {
                cluster.CanTalkOnCenterClick = canTalk;
            }
        }

        /// <summary>
        /// Used to drop any center selection across all clusters at once.
        /// </summary>
        public void ClearAllCenterSelections()
        {
            foreach (ClusterVM cluster in ChannelRepo.Channels)
            {
                cluster.CenterIsSelected = false;
            }
		}

    }
}
