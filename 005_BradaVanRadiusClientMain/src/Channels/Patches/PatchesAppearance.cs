/*
 * Groups the appearance of the patches area: its cluster area and its own site selection, each
 * created once per instance.
 */
using BradaVan.Radius.Client.Main.Sites;
using BradaVan.Radius.Client.Main.Channels.Patches.Cluster;

namespace BradaVan.Radius.Client.Main.Channels.Patches;

public class PatchesAppearance
{
    public ClusterAreaAppearance ClusterAreaAppearance { get; } = new ClusterAreaAppearance();
    public SiteSelectionAppearance SiteSelectionAppearance { get; } = new SiteSelectionAppearance();
}
