/*
 * Channel wrapper repository for the cluster area. As each patch channel is wrapped, it attaches
 * that channel's appearance for the selected site and wires center-selection and rename events. It
 * keeps at most one cluster center selected by clearing the others whenever one reports a
 * selection. Renames ask the user for a name and send it to the channel repository.
 */
using System;
using System.Linq;
using System.Windows;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Media;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Main.Sites;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster
{
    public class ClusterChannelRepository : ChannelWrapperVMRepository<ClusterVM, ClusterMemberVM>
    {
        private readonly IChannelRepository _channelRepository;
        private readonly ClusterAreaAppearance _appearance;
        private readonly SiteSelectionVM _siteSelection;
        private readonly IMediaPttHandler _mediaPttHandler;
        private readonly IUserIdProvider _userIdProvider;
        private bool _selectingCenter;

        public ClusterChannelRepository
        (
            IChannelRepository channelRepository,
            IAssetRepository assetRepository,
            ClusterAreaAppearance appearance,
            SiteSelectionVM siteSelection,
            IMediaPttHandler mediaPttHandler,
            IUserIdProvider userIdProvider
        ) : base(channelRepository, assetRepository)
        {
            _channelRepository = channelRepository;
            _appearance = appearance;
            _siteSelection = siteSelection;
            _mediaPttHandler = mediaPttHandler;
            _userIdProvider = userIdProvider;
        }

        protected override void OnChannelInitialize(ClusterVM wrapper, ChannelVM channel)
        {
            // A missing site selection is treated as site 0, which gets its own appearance entry
            // like any other site.
            wrapper.ClusterAppearance = _appearance.GetClusterAppearanceByInternalChannelId(channel.Id.InternalId, _siteSelection.SelectedItem?.SiteId ?? 0);
            wrapper.MediaPttHandler = _mediaPttHandler;
            wrapper.UserIdProvider = _userIdProvider;
            wrapper.CenterSelected += Wrapper_CenterSelected;
            wrapper.RenameRequested += Wrapper_RenameRequested;
        }

        private void Wrapper_RenameRequested(object? sender, EventArgs e)
        {
            // If GetStringFromUser returns false, no rename is sent. Otherwise the entered name is
            // passed to the channel repository for this channel.
            ClusterVM target = (ClusterVM)sender!;
            if(!Io.GetStringFromUser(out string newName, "", "Channel Name:", target.ChannelVM.Name))
			{
                return;
			}

            _channelRepository.Rename(target.ChannelVM.Id, newName);
        }

        private void Wrapper_CenterSelected(object? sender, EventArgs e)
		{
            // Clearing other centers may raise CenterSelected again while this loop runs. The flag
            // makes those nested calls return at once, and finally resets it even if a setter
            // throws.
            if (_selectingCenter) return;
            _selectingCenter = true;
            try
            {
                foreach (ClusterVM c in Channels.Where(x => (sender as ClusterVM)?.ChannelVM.Id != x.ChannelVM.Id))
                {
                    c.CenterIsSelected = false;
                }
            }
            finally
            {
                _selectingCenter = false;
            }
        }

		public void UpdateAllChannelAppearances()
        {
            // Called after a site change. Each cluster is switched to its entry for the new site,
            // cloned from a template entry when none exists yet.
            foreach (ClusterVM x in Channels)
            {
                x.ClusterAppearance = _appearance.GetClusterAppearanceByInternalChannelId(x.ChannelVM.Id.InternalId, _siteSelection.SelectedItem?.SiteId ?? 0);
            }
        }
    }
}
