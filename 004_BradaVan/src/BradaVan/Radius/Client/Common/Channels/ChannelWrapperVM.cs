/*
 * Base for a channel view that mirrors a ChannelVM's members as TChannelMemberVM wrappers and
 * offers them through a filterable view. Init stores the repositories and the channel, then builds
 * the member list. UpdateMembers reuses, adds or drops wrappers to match ChannelVM.Members,
 * calling the OnMemberInitialized and OnChannelMemberUpdated hooks along the way.
 */
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Assets;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;

namespace BradaVan.Radius.Client.Common.Channels
{
    /// <summary>
    /// Wrapper for ChannelVM.
    /// It keeps the list of members updated.
    /// </summary>
    public abstract class ChannelWrapperVM<TChannelMemberVM> : ViewModelBase where TChannelMemberVM : ChannelMemberWrapperVM, new()
    {
        static readonly LogSource LS = LogSource.CreateNamed("ChannelWrapperVM");
        private IAssetRepository _assetRepository;

        public ChannelVM ChannelVM { get; private set; }

        public ObservableCollection<TChannelMemberVM> ChannelMembers { get; } = new ObservableCollection<TChannelMemberVM>();

        protected ChannelWrapperVM()
        {
            // The view's filter calls the virtual FilterMethod, which keeps every member unless a
            // subclass overrides it.
            FilteredChannelMembers = new ListCollectionView(ChannelMembers)
            {
                Filter = (x) => FilterMethod((TChannelMemberVM)x)
            };
        }
        protected virtual bool FilterMethod(TChannelMemberVM item) { return true; }
        
        internal virtual void Init(ChannelVM channelVM, IChannelRepository channelRepository, IAssetRepository assetRepository)
        {
            _assetRepository = assetRepository;
            ChannelRepository = channelRepository;
            this.ChannelVM = channelVM;
            // UpdateMembers reads ChannelVM and _assetRepository, so it works only after these
            // assignments.
            UpdateMembers();
        }

        internal void UpdateMembers()
        {
            // Wrappers are keyed by the asset id of their AssetBaseVM and matched against each
            // member's UserId. Whatever remains in the dictionary after the loop is removed.
            var existingChannelMembersById = this.ChannelMembers.ToDictionary(x => x.AssetWrapper.AssetVM.Id, y => y);

            foreach (var updatedChannelMemberVM in ChannelVM.Members)
            {
                TChannelMemberVM current;
                if (existingChannelMembersById.TryGetValue(updatedChannelMemberVM.UserId, out current))
                {
                    current.OnChannelMemberUpdated();
                    existingChannelMembersById.Remove(current.AssetWrapper.AssetVM.Id);
                }
                else
                {
                    var assetVM = _assetRepository.GetById(updatedChannelMemberVM.UserId);
                    if (assetVM == null)
                    {
                        LS.WriteWarning($"No asset loaded for channel member with uid={updatedChannelMemberVM.UserId}");
                        // A member without a loaded asset is skipped and gets no wrapper, as in
                        // ChannelVM.Update.
                        continue;
                    }
                    var dconferee = new TChannelMemberVM();
                    // The hook runs before Init, so the new wrapper's ChannelMemberVM and
                    // AssetWrapper are still null inside it.
                    OnMemberInitialized(dconferee, updatedChannelMemberVM);
                    dconferee.Init(updatedChannelMemberVM, new AssetBaseVM(assetVM));
                    ChannelMembers.Add(dconferee);
                }
            }
            foreach (var kv in existingChannelMembersById)
            {
                ChannelMembers.Remove(kv.Value);
            }
        }

        protected virtual void OnMemberInitialized(TChannelMemberVM channelMemberVM, ChannelMemberVM memberVM)
        {
        }

        public ListCollectionView FilteredChannelMembers { get; }

        protected IChannelRepository ChannelRepository { get; private set; }
    }
}
