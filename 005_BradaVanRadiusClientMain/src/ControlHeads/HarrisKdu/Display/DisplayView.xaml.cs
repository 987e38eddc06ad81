/*
 * Connects the Harris KDU display to its view model. While the view is loaded, each display PDU
 * that the view model raises is run on the display, and the reply goes back through that same view
 * model.
 */
using System.Windows;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol;

namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.Display
{
    public partial class DisplayView
    {
        public DisplayView()
        {
            InitializeComponent();
        }

        private void HarrisKduControlHead_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is HarrisKduControlHeadVM vm)
            {
                // Paired with the removal on Unloaded, so an unloaded view stops answering PDUs
                // and is not kept alive by the view model's event.
                vm.DisplayPduReceived += Vm_DisplayPduReceived;
            }
        }

        private void HarrisKduControlHead_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is HarrisKduControlHeadVM vm)
            {
                vm.DisplayPduReceived -= Vm_DisplayPduReceived;
            }
        }

        /// <summary>
        /// The device expects every command acknowledged with the result the display returns.
        /// </summary>
        private void Vm_DisplayPduReceived(object sender, HarrisKduPdu pdu)
        {
            ((HarrisKduControlHeadVM)sender).SendPdu(Pix.DisplayLogic.ExecuteCommand(pdu));
        }
    }
}
