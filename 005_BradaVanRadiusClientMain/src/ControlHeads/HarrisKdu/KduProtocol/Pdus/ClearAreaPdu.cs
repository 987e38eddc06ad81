/*
 * Decodes a clear-area command whose area selection is a mask read from the three bytes starting
 * at index 2; with fewer than five bytes the mask stays zero.
 */
using BradaVan.Global.Tools;
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;

public class ClearAreaPdu : HarrisKduPdu
{
    public override int Opcode => 0x103;

    public uint Mask { get; set; }

    protected override void OnPopulate()
    {
        if (Data.Length < 5)
            return;
        Mask = Populate3ByteMask(Data, 2);
    }

    protected override string GetString()
    {
        return "CLR-ARA " + Data.GetSubset(1, Data.Length - 1).GetDump();
    }
}
