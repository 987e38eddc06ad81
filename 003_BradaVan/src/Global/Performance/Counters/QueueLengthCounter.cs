/*
 * Publishes an absolute length by assigning RawValue, so each SetLength replaces the previous
 * value rather than adding to it. Disposing zeroes the value and swallows any exception.
 */
using System.Diagnostics;

namespace BradaVan.Global.Performance.Counters
{
	public sealed class QueueLengthCounter : IQueueLengthCounter
	{
		private readonly PerformanceCounter _counter;

		public QueueLengthCounter(PerformanceCounter counter)
		{
			_counter = counter;
		}

		public void SetLength(int length)
		{
			_counter.RawValue = length;
		}

		public void SetLength(long length)
		{
			_counter.RawValue = length;
		}

		public void Dispose() 
		{
			try
			{
				_counter.RawValue = 0;
				_counter.Dispose();
			}
			catch
			{
				//counter is already disposed
			}
		}
	}
}
