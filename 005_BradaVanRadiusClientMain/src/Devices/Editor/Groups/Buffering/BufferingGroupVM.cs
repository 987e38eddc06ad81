/*
 * Exposes one editable setting, the output audio delay, as an integer item bound to the
 * configuration store passed in, under the header "Buffering".
 */
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Devices.Profiles;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.Buffering
{
    public class BufferingGroupVM : CfgItemsGroupVM
    {
        readonly Cis _cis;

        public override string Header => "Buffering";
        
        public BufferingGroupVM(Cis cis)
        {
            _cis = cis;
            OutputAudioDelay = new IntCi(_cis, Ciid.OutputAudioDelay, 0, 0, 10000);
        }

        public IntCi OutputAudioDelay { get; }
    }
}
