/*
 * Keeps a per-second moving average of values added from any thread. Add accumulates into the
 * current second's bucket and into a running total. A one-second timer moves that bucket into a
 * queue that holds at most numSeconds buckets, dropping the oldest. Average divides the queued sum
 * by numSeconds even before the queue is full. For example, with numSeconds 10 and one second of
 * 50 recorded, it reports 5.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Timers;
using Timer = System.Timers.Timer;

namespace BradaVan.Common.Tools
{
    public class MovingAverage : IDisposable
    {
        private readonly int _numSeconds;
        private long _currentValue = 0;
        private long _total = 0;
        private readonly Timer _secTimer = new Timer(1000);
        private readonly ConcurrentQueue<long> _queue = new ConcurrentQueue<long>();

        public MovingAverage(int numSeconds)
        {
            _numSeconds = numSeconds;
            _secTimer.Start();
            _secTimer.Elapsed += _secTimer_Elapsed;
        }

        public void Dispose()
        {
            _secTimer.Stop();
            _secTimer.Dispose();
        }

        public void Add(long value)
        {
            System.Threading.Interlocked.Add(ref _currentValue, value);
            System.Threading.Interlocked.Add(ref _total, value);
        }

        public void Reset()
        {
            while (_queue.Count > 0)
            {
                long val;
                _queue.TryDequeue(out val);
            }
            System.Threading.Interlocked.Exchange(ref _total, 0);
            System.Threading.Interlocked.Exchange(ref _currentValue, 0);
        }

        /// <summary>
        /// Sums a snapshot of the queue taken with ToArray.
        /// </summary>
        public double Average { get { return _queue.ToArray().Sum() / (double)_numSeconds; } }
        public double Total { get { return System.Threading.Interlocked.Read(ref _total); } }

        private void _secTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Exchange takes the bucket and zeroes it in one step, so no concurrent Add is lost
            // between the read and the reset.
            var cur = System.Threading.Interlocked.Exchange(ref _currentValue, 0);
            _queue.Enqueue(cur);
            // Trimming to numSeconds keeps the window to the most recent seconds.
            if (_queue.Count > _numSeconds)
            {
                long val;
                _queue.TryDequeue(out val);
            }
        }
    }
}
