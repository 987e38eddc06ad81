using System.Collections.Concurrent;
using BradaVan.Radius.Client.Common.Channels;

namespace BradaVan.Radius.Client.Main.Channels;

/// <summary>
/// A loaded channel mixes at its own level; every other net (a control head's device net, a net
/// not loaded yet) gets a level of its own, kept here, instead of one shared default.
/// </summary>
internal class ChannelMixingLevelStore : IChannelMixingLevelProvider
{
    private readonly IChannelRepository _channelRepository;
    private readonly ConcurrentDictionary<ChannelId, ChannelMixingLevel> _otherNets = new();

    public ChannelMixingLevelStore(IChannelRepository channelRepository)
    {
        _channelRepository = channelRepository;
    }

    public ChannelMixingLevel GetChannelMixingLevel(ChannelId channelId)
    {
        return _channelRepository.GetById(channelId)?.MixingLevel
               ?? _otherNets.GetOrAdd(channelId, _ => new ChannelMixingLevel());
    }
}
