/*
 * Decodes an add-area command: the area id comes from the low four bits of byte 2, then x, y,
 * height and width from bytes 3 to 6. Shorter data leaves every field zero.
 */
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;

public class AddAreaPdu : HarrisKduPdu
{
    public override int Opcode => 269;

    public int AreaId { get; set; }

    public int XPos { get; set; }
    public int YPos { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }

    protected override void OnPopulate()
    {
        if (Data.Length < 7)
            return;
        AreaId = Data[2] & 0xf;
        XPos = Data[3];
        YPos = Data[4];
        Height = Data[5];
        Width = Data[6];
    }

    protected override string GetString()
    {
        return $"ADD-ARA Area={AreaId} X/Y={XPos}/{YPos} W/H={Width}/{Height}";
    }
}
