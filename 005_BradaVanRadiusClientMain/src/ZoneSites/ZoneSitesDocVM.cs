using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.ZoneSites;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.ZoneSites.Editor;

namespace BradaVan.Radius.Client.Main.ZoneSites;

/// <summary>
/// Represents zone sites document view model.
/// </summary>
internal class ZoneSitesDocVM : DocVM
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ZoneSitesDocVM"/> class.
    /// </summary>
    /// <param name="zoneSiteRepository">The zone site repository.</param>
    /// <param name="sessionProvider">The session provider.</param>
    public ZoneSitesDocVM(IZoneSiteRepository zoneSiteRepository,
                          ISessionProvider sessionProvider)
    {
        // The title is fixed, and each document gets its own editor view model.
        Title = "Sites";
        ZoneSitesEditorVM = new ZoneSitesEditorVM(zoneSiteRepository, sessionProvider);
    }

    /// <summary>
    /// Cleans up allocated resources.
    /// </summary>
    public override void Dispose()
    {
        // The editor removes its own event subscriptions first, then the base document is
        // disposed.
        ZoneSitesEditorVM.Dispose();
        base.Dispose();
    }
    
    #region Public properties
    /// <summary>
    /// Gets the zone sites editor view model.
    /// </summary>
    public ZoneSitesEditorVM ZoneSitesEditorVM { get; }
    #endregion
}
