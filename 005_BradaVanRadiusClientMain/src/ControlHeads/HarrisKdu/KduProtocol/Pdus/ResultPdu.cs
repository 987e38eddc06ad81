/*
 * Reply PDU whose body is the acknowledged opcode in two bytes, high byte first; opcode 0x140, for
 * example, is written as 0x01 then 0x40.
 */
using System.IO;
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;

public class ResultPdu(int originalOpcode) : HarrisKduPdu
{
    public override int Opcode => 0x121;

    internal int OriginalOpcode { get; set; } = originalOpcode;


    public override void GetData(Stream s)
    {
        s.WriteByte((byte)((OriginalOpcode >> 8) & 0xff));
        s.WriteByte((byte)(OriginalOpcode & 0xff));
    }

    protected override string GetString()
    {
        return $"RESULT- OriginalOpcode={OriginalOpcode}";
    }
}
