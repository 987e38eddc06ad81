/*
 * Maintains Channels, with one ChannelWrapperVM per channel in the channel repository, by
 * following that repository's collection changes and ItemUpdated events. Adds create wrappers,
 * removals drop the wrapper holding the same ChannelVM, a reset rebuilds everything, and an update
 * refreshes the matching wrapper's members. Channels stays empty until Init or the first
 * collection change.
 */
using BradaVan.Common.Visual.ExtensionClasses;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Assets;
using System;
using System.Collections.Specialized;
using System.Linq;

namespace BradaVan.Radius.Client.Common.Channels
{
    /// <summary>
    /// This repository creates a collection of wrapper- views of channel VMs.
    /// </summary>
    public abstract class ChannelWrapperVMRepository<TChannelVM, TChannelMemberVM> : ViewModelBase
        where TChannelVM : ChannelWrapperVM<TChannelMemberVM>, new()
        where TChannelMemberVM: ChannelMemberWrapperVM, new()
    {
        private readonly IChannelRepository _channelRepository;
        private readonly IAssetRepository _assetRepository;

        public readonly System.Collections.ObjectModel.ObservableCollection<TChannelVM> Channels = new System.Collections.ObjectModel.ObservableCollection<TChannelVM>();

        protected ChannelWrapperVMRepository(IChannelRepository channelRepository, IAssetRepository assetRepository)
        {
            _channelRepository = channelRepository;
            _assetRepository = assetRepository;
            // Subscribing here means collection changes are followed from construction, even
            // before Init fills Channels.
            _channelRepository.Items.CollectionChangedEvent += Items_CollectionChangedEvent;
            _channelRepository.ItemUpdated += _channelRepository_ChannelUpdated;

        }
        public void Init()
        {
            RebuildAll();
        }

        private void _channelRepository_ChannelUpdated(object sender, ChannelUpdatedEventArgs e)
        {
            // Wrappers are found by reference to their ChannelVM; an update for a channel without
            // a wrapper is ignored.
            var existingWrapper = Channels.FirstOrDefault(x => x.ChannelVM == e.Item);
            if (existingWrapper == null) { return; }

            existingWrapper.UpdateMembers();
        }

        private void Items_CollectionChangedEvent(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Replace and Move actions have no case and leave Channels unchanged.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems == null) { break; }
                    foreach (var channel in e.NewItems.OfType<ChannelVM>())
                    {
                        Channels.Add(CreateChannelWrapper(channel));
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems == null) { break; }
                    foreach (var item in e.OldItems.OfType<ChannelVM>())
                    {
                        var wrapper = Channels.FirstOrDefault(x => x.ChannelVM == item);
                        if (wrapper != null)
                        {
                            Channels.Remove(wrapper);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // ChannelRepository.Load clears its list, so each load arrives here first and
                    // then adds channels one at a time.
                    RebuildAll();
                    break;
            }
        }

        private void RebuildAll()
        {
            // Every wrapper is recreated from scratch, so state kept in old wrappers and their
            // members does not carry over.
            Channels.Clear();
            foreach (var c in _channelRepository.Items)
            {
                var wrapper = CreateChannelWrapper(c);
                Channels.Add(wrapper);
            }
        }

        private TChannelVM CreateChannelWrapper(ChannelVM item)
        {
            var wrapper = new TChannelVM();
            // OnChannelInitialize runs before Init, so inside it wrapper.ChannelVM is still null
            // and the members are not built yet.
            OnChannelInitialize(wrapper, item);
            wrapper.Init(item, _channelRepository, _assetRepository);

            return wrapper;
        }

        protected virtual void OnChannelInitialize(TChannelVM wrapper, ChannelVM channel)
        {
        }
    }
}
