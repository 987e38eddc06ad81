/*
 * Publishes cache hit and miss rates and the current number of cached items under one category,
 * with counter names prefixed by the cache name. The three definitions from GetCounterCreationData
 * serve to register the counters. After that, InitializeEnabled binds real writable counters, or
 * InitializeDisabled binds the shared no-op counter to all three. The properties stay null until
 * one of these methods runs.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace BradaVan.Global.Performance.Counters
{
	public class CacheStatisticsCounters : IPerformanceCounterSet
	{
		# region Names and help strings
		/// <summary>
		/// Only the names carry a placeholder for the cache name; the help strings are passed
		/// through unformatted.
		/// </summary>
		private const string CacheHitsName = "{0} Cache Hits/sec";
		private const string CacheHitsHelp = "The number of successful lookups from the cache per second";
		private const string CacheMissesName = "{0} Cache Misses/sec";
		private const string CacheMissesHelp = "The number of failed lookups from the cache per second";
		private const string CacheSizeName = "{0} Cache Length";
		private const string CacheSizeHelp = "The total number of items in the cache";
		# endregion

		private readonly string _categoryName;
		private readonly string _cacheHitsName;
		private readonly string _cacheMissesName;
		private readonly string _cacheSizeName;

		public CacheStatisticsCounters(string categoryName, string cacheName)
		{
			_categoryName = categoryName;
			_cacheHitsName = string.Format(CacheHitsName, cacheName);
			_cacheMissesName = string.Format(CacheMissesName, cacheName);
			_cacheSizeName = string.Format(CacheSizeName, cacheName);
		}

		public IQueueLengthCounter CacheSize { get; private set; }
		public IProcessingRateCounter CacheHits { get; private set; }
		public IProcessingRateCounter CacheMisses { get; private set; }

		IEnumerable<CounterDefinition> IPerformanceCounterSet.GetCounterCreationData()
		{
			yield return new CounterDefinition(_categoryName,
				_cacheHitsName,
				CacheHitsHelp,
				PerformanceCounterType.RateOfCountsPerSecond32);
			yield return new CounterDefinition(_categoryName,
				_cacheMissesName,
				CacheMissesHelp,
				PerformanceCounterType.RateOfCountsPerSecond32);
			// The size is an absolute item count, set as a raw value through QueueLengthCounter.
			// Hits and misses are 32-bit per-second rates fed by increments.
			yield return new CounterDefinition(_categoryName,
				_cacheSizeName,
				CacheSizeHelp,
				PerformanceCounterType.NumberOfItems32);
		}

		void IPerformanceCounterSet.InitializeDisabled()
		{
			CacheHits = NullPerformanceCounter.Instance;
			CacheMisses = NullPerformanceCounter.Instance;
			CacheSize = NullPerformanceCounter.Instance;
		}

		void IPerformanceCounterSet.InitializeEnabled()
		{
			CacheHits = new ProcessingRateCounter(new PerformanceCounter(_categoryName, _cacheHitsName, readOnly: false));
			CacheMisses = new ProcessingRateCounter(new PerformanceCounter(_categoryName, _cacheMissesName, readOnly: false));
			CacheSize = new QueueLengthCounter(new PerformanceCounter(_categoryName, _cacheSizeName, readOnly: false));
		}
	}
}
