/*
 * Wraps a writable PerformanceCounter as a rate counter fed only by increments.
 */
using System.Diagnostics;
using BradaVan.Global.Tools;

namespace BradaVan.Global.Performance.Counters
{
	public sealed class ProcessingRateCounter : IProcessingRateCounter
	{
		private readonly PerformanceCounter _counter;

		public ProcessingRateCounter(PerformanceCounter counter)
		{
			_counter = counter;
		}

		public void Dispose() 
		{
			try
			{
				// Zeroes the published value before releasing the counter so it does not keep
				// showing the last figure. Any exception is swallowed.
				_counter.RawValue = 0;
				_counter.Dispose();
			}
			catch
			{
				//counter is already disposed
			}
		}

		public void Increment()
		{
			_counter.Increment();
		}

		public void IncrementBy(int count)
		{
			_counter.IncrementBy(count);
		}

		public void IncrementBy(long count)
		{
			_counter.IncrementBy(count);
		}
	}
}
