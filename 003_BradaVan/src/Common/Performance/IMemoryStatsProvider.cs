/*
 * Declares a source of the machine's available and total physical memory figures.
 */
namespace BradaVan.Common.Performance
{
    public interface IMemoryStatsProvider
    {
        ulong GetAvailablePhysicalMemory();
        ulong GetTotalPhysicalMemory();
    }
}
