/*
 * Records elapsed-time samples into a counter and its base. Each sample adds scaled ticks to the
 * counter and one to the base, so the counter holds the total scaled time and the base holds the
 * sample count.
 */
using System;
using System.Diagnostics;
using BradaVan.Global.Tools;

namespace BradaVan.Global.Performance.Counters
{
	public sealed class ProcessingTimeCounter : IProcessingTimeCounter
	{
		private readonly PerformanceCounter _counter;
		private readonly PerformanceCounter _base;

		public ProcessingTimeCounter(PerformanceCounter counter, PerformanceCounter @base)
		{
			_counter = counter;
			_base = @base;
		}

		public void AddSample(long ticks)
		{
			// Ticks are multiplied by 1000 before being added; a sample of 25,000 ticks adds
			// 25,000,000.
			_counter.IncrementBy(ticks * 1000);
			_base.Increment();
		}

		public void AddSample(Stopwatch stopwatch)
		{
			AddSample(stopwatch.ElapsedTicks);
		}

		public void AddSample(TimeSpan timeSpan)
		{
			AddSample((long)(Stopwatch.Frequency * timeSpan.TotalSeconds));
		}

		public void Dispose()
		{
			try
			{
				_counter.RawValue = 0;
				_counter.Dispose();
				_base.RawValue = 0;
				_base.Dispose();
			}
			catch
			{
				//counter is already disposed
			}
		}

		public IDisposable MonitorExecutionTime()
		{
			var sw = new Stopwatch();
			sw.Start();
			// The stopwatch runs from this call until the returned object is disposed, and that
			// disposal records exactly one sample.
			return new ProxyDisposable(() => 
			{
				sw.Stop();
				AddSample(sw);
			});
		}
	}
}
