/*
 * Supplies one shared counter that satisfies every counter interface and discards all samples, so
 * counter sets can keep their calls unconditional when counters are disabled.
 */
using System;
using System.Diagnostics;
using BradaVan.Global.Tools;



namespace BradaVan.Global.Performance.Counters
{
	public class NullPerformanceCounter : IProcessingTimeCounter, IProcessingRateCounter, IQueueLengthCounter,
		IRatioCounter
	{
		/// <summary>
		/// The private constructor leaves this field as the only instance.
		/// </summary>
		public static NullPerformanceCounter Instance = new NullPerformanceCounter();

		private NullPerformanceCounter()
		{
		}

		public void AddSample(long ticks)
		{
		}

		public void AddSample(TimeSpan timeSpan)
		{
		}

		public void AddSample(Stopwatch stopwatch)
		{
		}

		public void Increment()
		{
		}

		public void IncrementBy(int count)
		{
		}

		public void IncrementBy(long count)
		{
		}

		public void SetLength(int length)
		{
		}

		public void SetLength(long length)
		{
		}

		/// <summary>
		/// Numerator and Denominator keep whatever is assigned, but nothing here reads them.
		/// </summary>
		public long Numerator { get; set; }
		public long Denominator { get; set; }

		public void Dispose()
		{
		}

		public IDisposable MonitorExecutionTime()
		{
			return ProxyDisposable.NoAction;
		}
	}
}
