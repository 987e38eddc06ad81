/*
 * Holds name and help constants for the cleanup-queue counters of the partial
 * GeneralPerformanceCounters counter set.
 */
namespace BradaVan.Global.Performance.Counters
{
	public partial class GeneralPerformanceCounters : IPerformanceCounterSet
	{
		private const string CleanupQueueLengthName = "Cleanup Queue Length";
		private const string CleanupQueueLengthHelp = "The number of items waiting to be cleaned up";

		private const string CleanupQueueAvgAttemptsName = "Cleanup Queue Item Avgerage Attempts";
	}
}
