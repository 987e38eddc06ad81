/*
 * Looks up the mixing level that applies to a channel, by channel id.
 */
namespace BradaVan.Radius.Client.Common.Channels
{
    public interface IChannelMixingLevelProvider
    {
        ChannelMixingLevel GetChannelMixingLevel(ChannelId channelId);
    }
}
