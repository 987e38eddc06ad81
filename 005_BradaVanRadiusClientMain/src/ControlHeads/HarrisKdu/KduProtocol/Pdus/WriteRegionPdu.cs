/*
 * Decodes a write-region command: byte 2 holds the flash flag in bit 7 and the area id in its low
 * four bits, and bytes 3 to 6 give x, y, height and width. Every byte after those is copied as
 * bitmap data, and shorter data leaves all fields at their defaults.
 */
using System;
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;

public class WriteRegionPdu : HarrisKduPdu
{
    public override int Opcode => 0x140;

    public byte[] BitMapData { get; set; } = [];
    public int AreaId { get; set; }
    public int XPos { get; set; }
    public int YPos { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
    public bool Flash { get; set; }

    protected override void OnPopulate()
    {
        if (Data.Length < 7)
            return;
        Flash = (Data[2] & 0x80) == 0x80;
        AreaId = Data[2] & 0x0f;
        XPos = Data[3];
        YPos = Data[4];
        Height = Data[5];
        Width = Data[6];
        BitMapData = new byte[Data.Length - 7];
        Array.Copy(Data, 7, BitMapData, 0, Data.Length - 7);
    }

    protected override string GetString()
    {
        return $"WRT-REG Area={AreaId} X/Y={XPos}/{YPos} W/H={Width}/{Height} Size={BitMapData.Length} {(Flash ? "FLASH" : "")}";
    }
}
