/*
 * Describes and creates two per-second byte rate counters, processed and discarded, in one
 * category, with names built from a queue name. An owner reads the definitions from
 * GetCounterCreationData to register the counters and then calls one of the two initialize
 * methods. Both properties stay null until one of those methods runs. The disabled path points
 * both properties at the shared no-op counter, so callers can increment without checking whether
 * counters are on.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace BradaVan.Global.Performance.Counters
{
	public class ByteCounters : IPerformanceCounterSet
	{

		/// <summary>
		/// The placeholder takes the queue name, so a queue named Inbound yields "Inbound Bytes
		/// Processed/sec". The help text is filled from itemDescription instead.
		/// </summary>
		private const string BytesProcessedName = "{0} Bytes Processed/sec";
		private const string BytesProcessedHelp = "The number of bytes processed {0} per second";

		private const string BytesDiscardedName = "{0} Bytes Discarded/sec";
		private const string BytesDiscardedHelp = "The number of bytes discarded {0} per second";

		private readonly string _categoryName;
		private readonly string _bytesProcessedName;
		private readonly string _bytesProcessedHelp;
		private readonly string _bytesDiscardedName;
		private readonly string _bytesDiscardedHelp;

		public ByteCounters(string categoryName, string queueName, string itemDescription)
		{
			_categoryName = categoryName;
			_bytesProcessedName = string.Format(BytesProcessedName, queueName);
			_bytesProcessedHelp = string.Format(BytesProcessedHelp, itemDescription);
			_bytesDiscardedName = string.Format(BytesDiscardedName, queueName);
			_bytesDiscardedHelp = string.Format(BytesDiscardedHelp, itemDescription);
		}

		public IProcessingRateCounter BytesProcessed { get; private set; }
		public IProcessingRateCounter BytesDiscarded { get; private set; }


		IEnumerable<CounterDefinition> IPerformanceCounterSet.GetCounterCreationData()
		{
			yield return new CounterDefinition(_categoryName,
				_bytesProcessedName,
				_bytesProcessedHelp,
				PerformanceCounterType.RateOfCountsPerSecond64);
			yield return new CounterDefinition(_categoryName,
				_bytesDiscardedName,
				_bytesDiscardedHelp,
				PerformanceCounterType.RateOfCountsPerSecond64);
		}

		void IPerformanceCounterSet.InitializeDisabled()
		{
			BytesProcessed = NullPerformanceCounter.Instance;
			BytesDiscarded = NullPerformanceCounter.Instance;
		}

		void IPerformanceCounterSet.InitializeEnabled()
		{
			// Opens writable counters with the same category and names the definitions carry, so
			// the counters must already be registered under those names.
			BytesProcessed = new ProcessingRateCounter(new PerformanceCounter(_categoryName, _bytesProcessedName,
				readOnly: false));
			BytesDiscarded = new ProcessingRateCounter(new PerformanceCounter(_categoryName, _bytesDiscardedName,
				readOnly: false));
		}
	}
}
