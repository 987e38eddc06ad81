
/*
 * Holds the selected site id, which starts at 1.
 */
namespace BradaVan.Radius.Client.Main.Sites
{
    public class SiteSelectionAppearance
    {
        public int SelectedSiteId { get; set; } = 1;
    }
}
