/*
 * Carries the category, name, help text and counter type needed to register one performance
 * counter. The category type defaults to single instance, which the byte and cache counter sets
 * rely on by never passing it.
 */
using System.Diagnostics;

namespace BradaVan.Global.Performance.Counters
{
    public class CounterDefinition
    {
		public CounterDefinition(string categoryName, string counterName, string counterHelp, PerformanceCounterType type, PerformanceCounterCategoryType categoryType = PerformanceCounterCategoryType.SingleInstance)
		{
			CategoryName = categoryName;
			CounterName = counterName;
			CounterHelp = counterHelp;
			CounterType = type;
			CategoryType = categoryType;
		}

		public string CounterName { get; set; }
		public string CounterHelp { get; set; }
		public PerformanceCounterType CounterType { get; set; }
		public string CategoryName { get; set; }
		public PerformanceCounterCategoryType CategoryType { get; set; }
	}
}
