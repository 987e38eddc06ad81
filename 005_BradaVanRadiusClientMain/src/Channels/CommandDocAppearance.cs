/*
 * Groups the appearance settings of the command document's areas, each created once and held for
 * the object's life, together with flags that default to showing the patches, channel editor and
 * dashboard areas.
 */
using BradaVan.Radius.Client.Main.Channels.Dashboard;
using BradaVan.Radius.Client.Main.Channels.Patches;
using BradaVan.Radius.Client.Main.ControlHeads;
using BradaVan.Radius.Client.Main.Sites;

namespace BradaVan.Radius.Client.Main.Channels;

public class CommandDocAppearance
{
    public PatchesAppearance PatchesAppearance { get; } = new PatchesAppearance();

    public SiteSelectionAppearance SiteSelectionAppearance { get; } = new SiteSelectionAppearance();

    public DashboardAppearance DashboardAppearance { get; } = new DashboardAppearance();

    public ControlHeadWindowAppearance ControlHeadWindowAppearance { get; } = new ControlHeadWindowAppearance();

    public bool PatchesVisible { get; set; } = true;

    public bool ChannelEditorVisible { get; set; } = true;

    public bool DashboardVisible { get; set; } = true;

}
