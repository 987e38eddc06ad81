/*
 * Blinks something through two callbacks. Kick calls the on action at once and starts a timer that
 * toggles off and on at each interval, until the given number of flashes has ended on an off. A
 * Kick during a run refills the count, and Stop ends the blinking early.
 */
using System;
using System.Timers;

namespace BradaVan.Radius.Client.Main.Utils
{
    public class KickableFlasher
    {
        private readonly Action _flashOnAction;
        private readonly Action _flashOffAction;
        private readonly int _numFlashes;
        private int _numFlashesLeft;
        private bool _isOn;
        private readonly Timer _timer;

        public KickableFlasher(Action flashOnAction, Action flashOffAction, int flashIntervalMs, int numFlashes)
        {
            _flashOnAction = flashOnAction;
            _flashOffAction = flashOffAction;
            _numFlashes = numFlashes;

	        // With no SynchronizingObject set, Elapsed fires on a thread-pool thread, so both
	        // actions are called off the UI thread.
	        _timer = new Timer(flashIntervalMs);
	        _timer.Elapsed += _timer_Elapsed;
        }

		/// <summary>
		/// Counts one flash at each off. With numFlashes 3 the ticks go off (2 left), on, off (1
		/// left), on, off (0 left), and then the timer stops; a count of 0 or less still gives one
		/// flash.
		/// </summary>
		private void _timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			_isOn = !_isOn;

			if (_isOn)
			{
				//Indicate On
				_flashOnAction.Invoke();
			}
			else
			{
				//Indicate Off
				_flashOffAction.Invoke();
				_numFlashesLeft--;
			}

			//Number of flashes over?
			if (!_isOn && _numFlashesLeft < 1)
			{
				_timer.Stop();
			}
		}

		public void Kick()
		{
			//If the timer is already running just extend the number of flashes left
			if (!_timer.Enabled)
			{
				_numFlashesLeft = _numFlashes;
				_isOn = true;

				//Indicate On
				_flashOnAction.Invoke();

				_timer.Start();
			}
			else
			{
				_numFlashesLeft = _numFlashes;
			}
		}

        public void Stop()
        {
            if (_isOn)
                _flashOffAction.Invoke();

            _timer.Stop();
        }
    }
}
