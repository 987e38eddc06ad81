/*
 * Creates named instances of one multi-instance timing counter, each a writable PerformanceCounter
 * on the fixed category and counter name. Every sample adds raw Stopwatch ticks to its instance
 * through IncrementBy. Unlike ProcessingTimeCounter, there is no base counter and no scaling by
 * 1000.
 */
using System;
using System.Diagnostics;
using BradaVan.Global.Tools;

namespace BradaVan.Global.Performance.Counters
{
	public class MultiInstanceCounterTimer : IMultiInstance<IProcessingTimeCounter>
	{
		private readonly string _categoryName;
		private readonly string _counterName;

		public MultiInstanceCounterTimer(string categoryName, string counterName)
		{
			_categoryName = categoryName;
			_counterName = counterName;
		}

		public IProcessingTimeCounter CreateInstance(string name)
		{
			return new Implementation(new PerformanceCounter(_categoryName, _counterName, name, false));
		}

		private sealed class Implementation : IProcessingTimeCounter
		{
			private readonly PerformanceCounter _counter;

			public Implementation(PerformanceCounter counter)
			{
				_counter = counter;
			}

			public void Dispose()
			{
				_counter.Dispose();
			}

			public void AddSample(long ticks)
			{
				_counter.IncrementBy(ticks);
			}

			public void AddSample(TimeSpan timeSpan)
			{
				// Converts the span to Stopwatch ticks: at a frequency of 10,000,000 per second, 3
				// ms becomes 30,000 ticks.
				AddSample((long)(Stopwatch.Frequency * timeSpan.TotalSeconds));
			}

			public void AddSample(Stopwatch stopwatch)
			{
				AddSample(stopwatch.ElapsedTicks);
			}

			public IDisposable MonitorExecutionTime()
			{
				var sw = new Stopwatch();
				sw.Start();
				return new ProxyDisposable(() =>
				{
					sw.Stop();
					AddSample(sw);
				});
			}
		}
	}
}
