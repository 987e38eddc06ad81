/*
 * Limits entries to a fixed number per time window, using a semaphore whose permits are returned
 * by a timer rather than by disposal. Each entry takes a permit and queues its expiry tick count.
 * A one-shot timer releases every permit whose expiry has passed and reschedules itself for the
 * next one. With 5 operations and a Time of 1 s, a sixth entry within that second waits until the
 * first permit expires. A temporary hold delays all entries until a set tick count.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace BradaVan.Global.Performance
{
	public sealed class DumbOperationsPerTimeRateLimit : IRateLimitWithTemporaryHold
	{
		private class Activity : IRateLimitActivity
		{
			private readonly DumbOperationsPerTimeRateLimit _limiter;

			public Activity(DumbOperationsPerTimeRateLimit limiter)
			{
				_limiter = limiter;
			}

			/// <summary>
			/// Does nothing; the permit comes back only through the timer, Time after entry.
			/// </summary>
			public void Dispose()
			{
			}
		}

		private readonly ConcurrentQueue<int> _exitTimes = new ConcurrentQueue<int>();
		private readonly int _operations;
		private readonly SemaphoreSlim _semaphore;
		private readonly Timer _exitTimer;
		private int? _temporaryHoldUntil;

		public DumbOperationsPerTimeRateLimit(int operations, TimeSpan time)
		{
			_operations = operations;
			_semaphore = new SemaphoreSlim(_operations, _operations);
			Time = time;
			_exitTimer = new Timer(ExitTimerCallback, null, Time, Timeout.InfiniteTimeSpan);
		}

		public int Operations { get { return _operations; } }
		public TimeSpan Time { get; set; }

		public void Dispose()
		{
			_semaphore.Dispose();
			_exitTimer.Dispose();
		}

		public IRateLimitActivity EnterActivity()
		{
			TemporaryHold().Wait();
			_semaphore.Wait();
			EnqueueExit();
			return new Activity(this);
		}

		public async Task<IRateLimitActivity> EnterActivityAsync()
		{
			await TemporaryHold();
			await _semaphore.WaitAsync();
			EnqueueExit();
			return new Activity(this);
		}

		public void TemporaryHold(TimeSpan delay)
		{
			// The hold is never cleared, but once the tick count passes it, TemporaryHold computes
			// a non-positive delay and does not wait.
			_temporaryHoldUntil = Environment.TickCount + (int)delay.TotalMilliseconds;
		}

		private async Task TemporaryHold()
		{
			if(_temporaryHoldUntil == null) { return; }
			var temporaryHoldUntil = _temporaryHoldUntil.Value;
			var delay = temporaryHoldUntil - Environment.TickCount;
			if (delay > 0)
			{
				await Task.Delay(delay);
			}
		}

		private void ExitTimerCallback(object state)
		{
			int pastTicks;
			while (true)
			{
				if (!_exitTimes.TryPeek(out pastTicks)) { break; }
				var presentTicks = Environment.TickCount;
				// Compares tick counts by their difference rather than directly, which keeps the
				// test consistent when Environment.TickCount wraps.
				var ticksDiff = pastTicks - presentTicks;
				if (ticksDiff > 0)
				{
					break;
				}
				_semaphore.Release();
				_exitTimes.TryDequeue(out pastTicks);
			}

			int timerPeriod;
			if (_exitTimes.TryPeek(out pastTicks))
			{
				// Waits at least 10 ms for the next expiry. With nothing queued, it waits a full
				// Time period.
				timerPeriod = Math.Max(10, pastTicks - Environment.TickCount);
			}
			else
			{
				timerPeriod = (int)Time.TotalMilliseconds;
			}

			_exitTimer.Change(timerPeriod, -1);
		}

		private void EnqueueExit()
		{
			var exitTicks = Environment.TickCount + (int)Time.TotalMilliseconds;
			_exitTimes.Enqueue(exitTicks);
		}
	}
}
