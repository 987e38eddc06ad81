/*
 * Carries the control head view model that was just opened or is being closed.
 */
using System;

namespace BradaVan.Radius.Client.Main.ControlHeads
{
    public class ControlHeadManagerEventArgs : EventArgs
    {
        public ControlHeadVM VM { get; }
        public ControlHeadManagerEventArgs(ControlHeadVM vm)
        {
            VM = vm;
        }
    }
}
