/*
 * Calls an Action every delay milliseconds using the Windows multimedia timer. The constructor
 * raises the timer resolution to 1 ms and starts the event, and Dispose kills the event and
 * restores the resolution.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaVan.Common.Audio.Utils
{
    public class MmTimer : IDisposable
    {
        private readonly Action _callbackFunction;
        private delegate void TimerEventDel(int id, int msg, IntPtr user, int dw1, int dw2);

        [DllImport("winmm.dll")]
        private static extern int timeBeginPeriod(int msec);
        [DllImport("winmm.dll")]
        private static extern int timeEndPeriod(int msec);
        [DllImport("winmm.dll")]
        private static extern int timeSetEvent(int delay, int resolution, TimerEventDel handler, IntPtr user, int eventType);
        [DllImport("winmm.dll")]
        private static extern int timeKillEvent(int id);
        private const int TIME_PERIODIC = 1;
        private const int EVENT_TYPE = 1;
        private readonly int _timerId;
        /// <summary>
        /// Kept in a field so the garbage collector does not reclaim the delegate while native code
        /// can still call it.
        /// </summary>
        private readonly TimerEventDel _handlerDelegate;
        private volatile bool _started = true;

        public MmTimer(Action callbackFunction, int delay)
        {
            _callbackFunction = callbackFunction;
            timeBeginPeriod(1);
            _handlerDelegate = TimerCallback;
            // EVENT_TYPE has the same value as TIME_PERIODIC, so the event repeats. A resolution
            // of 0 requests the greatest accuracy.
            _timerId = timeSetEvent(delay, 0, _handlerDelegate, IntPtr.Zero, EVENT_TYPE);
        }

        public void Dispose()
        {
            _started = false;
            timeKillEvent(_timerId);
            timeEndPeriod(1);
        }

        private void TimerCallback(int id, int msg, IntPtr user, int dw1, int dw2)
        {
            // timeSetEvent returns 0 on failure. The flag stops callbacks that arrive after
            // Dispose begins.
            if (_timerId != 0 && _started)
            {
                _callbackFunction();
            }
        }
    }
}
