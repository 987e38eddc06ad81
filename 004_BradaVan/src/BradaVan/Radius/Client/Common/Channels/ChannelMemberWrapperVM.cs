/*
 * Base for custom member views. ChannelWrapperVM creates each one with new(), fills it through
 * Init with the member and a fresh AssetBaseVM, and calls OnChannelMemberUpdated when a later
 * update still contains that member.
 */
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.Channels
{
    /// <summary>
    /// Custom view models that present a ChannelMemberVM
    /// </summary>
    public class ChannelMemberWrapperVM : ViewModelBase
    {
        public ChannelMemberVM ChannelMemberVM { get; private set; }
        public AssetBaseVM AssetWrapper { get; private set; }
        internal virtual void Init(ChannelMemberVM channelMemberVM, AssetBaseVM assetWrapper)
        {
            ChannelMemberVM = channelMemberVM;
            AssetWrapper = assetWrapper;
        }

        internal virtual void OnChannelMemberUpdated() { }
    }
}
