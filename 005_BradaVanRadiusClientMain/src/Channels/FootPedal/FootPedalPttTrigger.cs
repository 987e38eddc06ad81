/*
 * Turns a foot pedal on a serial port's CTS line into push-to-talk pushed and released events,
 * with debouncing. The first CTS edge is signaled at once and opens a 100 ms window, and edges
 * inside that window only record the latest level. When the window ends, the matching event is
 * raised on the UI thread if the latest level differs from what was last signaled. An empty port
 * name means no port is opened; an exception during setup is only logged.
 */
using System;
using System.IO.Ports;
using System.Timers;
using System.Windows;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Media.Ptt;

namespace BradaVan.Radius.Client.Main.Channels.FootPedal
{
    internal class FootPedalPttTrigger : IDisposable, IPttTrigger
    {
        private readonly SerialPort _serialPort;

        public event EventHandler PttPushed;
        public event EventHandler PttReleased;

        private static readonly LogSource LS = LogSource.CreateDefault();

        private readonly Timer _bouncingTimer = new Timer();
        /// <summary>
        /// _bouncing is true while the window is open, _midBouncingState is the last CTS level
        /// seen, and _signaledState is the level last reported by an event.
        /// </summary>
        private bool _bouncing = false;
        private bool _midBouncingState;
        private bool _signaledState = false;

        internal FootPedalPttTrigger(FootPedalPttTriggerConfig config)
        {
            try
            {
                if (config.SerialPort != "")
                {
                    LS.WriteNormal("Using Footpedal Port = " + config.SerialPort);
                    _serialPort = new SerialPort(config.SerialPort);
                    _serialPort.PinChanged += _serialPort_PinChanged;
                    _serialPort.DtrEnable = true;
                    _serialPort.Open();

                    _bouncingTimer.Elapsed += _bouncingTimer_Elapsed;
                    _bouncingTimer.Interval = 100;//ms
                }
            }
            catch (Exception x)
            {
                LS.WriteException(x);
            }
        }

        /// <summary>
        /// Example: a push signals true and starts the timer, a release at 30 ms records false, and
        /// a push at 60 ms records true. At 100 ms the recorded level equals the signaled one, so
        /// nothing is raised. With only the release, PttReleased would be raised here.
        /// </summary>
        private void _bouncingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first makes each window one-shot, and the next edge after it starts a new
            // one.
            _bouncingTimer.Stop();
            _bouncing = false;
            if (_midBouncingState != _signaledState)
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (_midBouncingState)
                    {
                        PttPushed?.Invoke(this, EventArgs.Empty);
                        _signaledState = true;
                    }
                    else
                    {
                        PttReleased?.Invoke(this, EventArgs.Empty);
                        _signaledState = false;
                    }
                });
        }

        private void _serialPort_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            if (e.EventType.HasFlag(SerialPinChange.CtsChanged))
            {
                // PinChanged arrives on a port worker thread, so processing moves to the UI
                // thread, where the event handlers run.
                if (Application.Current.Dispatcher != null)
                    Application.Current.Dispatcher.Invoke(ProcessCtsChange);
            }
        }

        private void ProcessCtsChange()
        {
            if (_serialPort.CtsHolding)
            {
                if (_bouncing == false)
                {
                    PttPushed?.Invoke(this, EventArgs.Empty);
                    _bouncing = true;
                    _signaledState = true;
                    _bouncingTimer.Start();
                }
                _midBouncingState = true;
            }
            else
            {
                if (_bouncing == false)
                {
                    PttReleased?.Invoke(this, EventArgs.Empty);
                    _bouncing = true;
                    _signaledState = false;
                    _bouncingTimer.Start();
                }

                _midBouncingState = false;
            }
        }

        public void Dispose()
        {
            _serialPort?.Dispose();
        }
    }

    public class FootPedalPttTriggerConfig
    {
        /// <summary>
        /// The empty default leaves the trigger without a port.
        /// </summary>
        public string SerialPort { get; set; } = "";
    }
}
