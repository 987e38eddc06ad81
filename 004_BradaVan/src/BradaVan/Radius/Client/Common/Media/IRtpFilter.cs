/*
 * Tells whether traffic for a given net id is refused.
 */
namespace BradaVan.Radius.Client.Common.Media
{
    public interface IRtpFilter
    {
        bool IsRefusedByNetId(long netId);
    }
}
