/*
 * Holds items for a fixed delay and then raises DataReady for each one in insertion order. A 50 ms
 * timer drains every item whose time has passed. A separate 500 ms timer reports the queue length
 * through QueueSizeChanged, but only when it has changed since the last report.
 */
using System;
using System.Collections.Concurrent;
using System.Timers;
using BradaVan.Common;
using Timer = System.Timers.Timer;

namespace BradaVan.Global.Tools
{
    public class DelayQueue<T> : IDisposable
    {
        readonly TimeSpan _delay;
        public event EventHandler<T> DataReady;
        public event EventHandler<int> QueueSizeChanged;
        readonly LogSource LS = LogSource.CreateDefault();

        readonly ConcurrentQueue<DelayQueueItem> _queue = new ConcurrentQueue<DelayQueueItem>();
        readonly Timer _timer = new Timer();
        readonly Timer _sizeChangedTimer = new Timer();
        /// <summary>
        /// The counter is changed atomically and is used only for size reports.
        /// </summary>
        int _queueSize;
        int _lastSize;
        int _ticking;

        public DelayQueue(TimeSpan delay)
        {
            LS.Creating();
            _delay = delay;
            _timer.Interval = 50;
            _timer.Elapsed += _timer_Tick;
            _timer.Start();
            _sizeChangedTimer.Interval = 500;
            _sizeChangedTimer.Elapsed += _sizeChangedTimer_Tick;
            _sizeChangedTimer.Start();
        }

        public void Dispose()
        {
            LS.Disposing();
            _timer.Stop();
            _timer.Dispose();
            _sizeChangedTimer.Stop();
            _sizeChangedTimer.Dispose();
        }

        void _sizeChangedTimer_Tick(object sender, EventArgs e)
        {
            if (_lastSize != _queueSize)
            {
                _lastSize = _queueSize;
                QueueSizeChanged?.Invoke(this, _lastSize);
                LS.WriteDebug($"Queue Size: {_lastSize}");
            }
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            // System.Timers.Timer can raise Elapsed again while a previous handler is still
            // running. This flag makes an overlapping tick return at once, so only one drain loop
            // runs at a time.
            if (System.Threading.Interlocked.CompareExchange(ref _ticking, 1, 0) != 0)
                return;
            try
            {
            while (true)
            {
                if (_queue.Count == 0)
                    break;
                // Items are in insertion order, so draining stops at the first item not yet due; a
                // later item never leaves before an earlier one. With a 2 s delay, an item
                // enqueued at t0 is released on the first tick at or after t0 + 2 s.
                if (_queue.TryPeek(out DelayQueueItem item) && (item.InsertedAt.Add(_delay)) > DateTime.UtcNow)
                    break;
                
                if (_queue.TryDequeue(out item))
                {
                    System.Threading.Interlocked.Decrement(ref _queueSize);
                    // DataReady runs on the timer thread, inside the drain loop.
                    DataReady?.Invoke(this, item.Data);
                }
            }
            }
            finally
            {
                // The flag is reset in finally so a throwing handler doesn't block every later
                // tick.
                System.Threading.Interlocked.Exchange(ref _ticking, 0);
            }
        }

        public void Enqueue(T data)
        {
            // Insert time and due check both use UtcNow, so local clock shifts don't change the
            // delay.
            _queue.Enqueue(new DelayQueueItem { Data = data, InsertedAt = DateTime.UtcNow });
            System.Threading.Interlocked.Increment(ref _queueSize);
        }

        class DelayQueueItem
        {
            internal DateTime InsertedAt;
            internal T Data;
        }
    }
}
