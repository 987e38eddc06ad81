/*
 * Flashes a WinForms control's back colour between a flash colour and an original colour on a UI
 * timer, then leaves it on the original colour.
 */
using System.Drawing;
using System.Windows.Forms;
using BradaVan.Common.Visual.ExtensionClasses;

namespace BradaVan.Common.Visual.WinFormsPanel
{
    public static class ControlExtension
    {
        public static void FlashBackGround(this Control ctrl, Color originalBackgndColor, Color colorToFlash, int numberOfFlashes, int durationMillisecs = 100)
            {

                var ThisCtrlShouldRoundAndFlash = ctrl;
                if (ThisCtrlShouldRoundAndFlash != null)
                {
                    // System.Windows.Forms.Timer raises Tick through the message loop of the
                    // calling thread, so the colour changes need no marshaling but the method has
                    // to be called on the UI thread.
                    var mainTimer = new System.Windows.Forms.Timer();
                    bool on = false;
                    // Each flash takes two ticks, on then off: 3 flashes start the counter at 6,
                    // and the sixth tick stops the timer with the original colour showing.
                    numberOfFlashes *= 2;
                    mainTimer.Interval = durationMillisecs;
                    // The lambda captures on, numberOfFlashes and mainTimer, so each call runs its
                    // own sequence; overlapping calls on one control all write colours until their
                    // own counters run out.
                    mainTimer.Tick += (sender, e) =>
                    {
                        try
                        {
                            if (!on)
                            {
                                ThisCtrlShouldRoundAndFlash.BackColor = colorToFlash;
                                on = true;
                            }
                            else
                            {
                                ThisCtrlShouldRoundAndFlash.BackColor = originalBackgndColor;
                                on = false;
                            }

                            // With 0 or a negative count, the first tick sets the flash colour and
                            // restores the original within the same handler.
                            if (--numberOfFlashes <= 0)
                            {
                                ThisCtrlShouldRoundAndFlash.BackColor = originalBackgndColor;
                                mainTimer.Stop();
                                mainTimer.Dispose();
                            }
                        }
                        catch
                        {
                            mainTimer.Stop();
                            ThisCtrlShouldRoundAndFlash.BackColor = originalBackgndColor;
                        }
                    };
                    mainTimer.Enabled = true;
                    mainTimer.Start();
                    // The control starts from originalBackgndColor whatever it showed before; the
                    // first flash appears one interval later, on the first tick.
                    ThisCtrlShouldRoundAndFlash.BackColor = originalBackgndColor;
                }
            }
    }
}
