/*
 * A cluster-specific member type that adds nothing to ChannelMemberWrapperVM.
 */
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Main.Channels.Assets;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster
{
    public class ClusterMemberVM : ChannelMemberWrapperVM
    {
    }
}
