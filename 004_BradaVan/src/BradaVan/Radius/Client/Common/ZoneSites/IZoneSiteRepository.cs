/*
 * Zone site repository keyed by ZoneSiteId that creates and updates entries asynchronously from a
 * Site object.
 */
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Common.Visual.MVVM;

namespace BradaVan.Radius.Client.Common.ZoneSites
{
    public interface IZoneSiteRepository : IGenericRepository<ZoneSiteUpdatedEventArgs, ZoneSiteVM, ZoneSiteId>
    {
        Task<string> Create(Site dto);
        Task<string> Update(Site dto);
    }
}
