using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.ZoneSites;

namespace BradaVan.Radius.Client.Main.ZoneSites;

/// <summary>
/// Represents site document view model factory.
/// </summary>
internal class ZoneSitesDocVMFactory
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ZoneSitesDocVMFactory"/> class.
    /// </summary>
    /// <param name="zoneSiteRepository">The zone site repository.</param>
    /// <param name="sessionProvider">The session provider.</param>
    internal ZoneSitesDocVMFactory(
            IZoneSiteRepository zoneSiteRepository,
            ISessionProvider sessionProvider) 
    {
        _zoneSiteRepository               = zoneSiteRepository;
        _sessionProvider                  = sessionProvider;
    }
    
    /// <summary>
    /// Creates zone sites document.
    /// </summary>
    /// <returns>Zone sites document.</returns>
    internal ZoneSitesDocVM Create()
    {
        // Every call builds a new document with its own editor, all sharing one repository and
        // session provider; the caller must dispose it.
        return new ZoneSitesDocVM(_zoneSiteRepository, _sessionProvider);
    }

    private readonly IZoneSiteRepository _zoneSiteRepository;
    private readonly ISessionProvider    _sessionProvider;
}
