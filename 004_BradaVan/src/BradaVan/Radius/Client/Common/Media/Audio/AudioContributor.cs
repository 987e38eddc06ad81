/*
 * Pairs an audio source with its mix priority and channel mixing level for the dispatcher.
 */
using BradaVan.Radius.Client.Common.Channels;

namespace BradaVan.Radius.Client.Common.Media.Audio
{
    class AudioContributor
    {
        internal int Priority { get; set; }
        internal ChannelMixingLevel MixingLevel { get; set; }
        internal IAudioSource AudioSource { get; set; }
    }
}
