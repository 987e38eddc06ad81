/*
 * Builds channels-editor channel wrappers from the shared channel and asset repositories. When a
 * wrapper is initialized, it receives the user-id provider that was passed to this repository's
 * constructor.
 */
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;

namespace BradaVan.Radius.Client.Main.Channels.ChannelsEditor;

public class ChannelsEditorChannelRepository : ChannelWrapperVMRepository<ChannelsEditorChannelVM, ChannelsEditorChannelMemberVM>
{
    private readonly IUserIdProvider _myUserIdProvider;

    public ChannelsEditorChannelRepository(IChannelRepository channelRepository, IAssetRepository assetRepository, IUserIdProvider myUserIdProvider)
        : base(channelRepository, assetRepository)
    {
        _myUserIdProvider = myUserIdProvider;
    }

    /// <summary>
    /// Without this step, the wrapper would keep its default NullUserIdProvider.
    /// </summary>
    protected override void OnChannelInitialize(ChannelsEditorChannelVM wrapper, ChannelVM channel)
    {
        wrapper.MyUserIdProvider = _myUserIdProvider;
    }
}
