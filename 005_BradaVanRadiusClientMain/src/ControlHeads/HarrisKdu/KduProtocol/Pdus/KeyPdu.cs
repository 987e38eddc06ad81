/*
 * Key-press PDU whose body is the key code cast to a single byte, so only its low eight bits are
 * sent.
 */
using System.IO;
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;

public class KeyPdu : HarrisKduPdu
{
    public override int Opcode => 0x125;

    public HarrisKduKey KeyCode { get; set; }

    public override void GetData(Stream s)
    {
        s.WriteByte((byte)KeyCode);
    }

    protected override string GetString()
    {
        return $"PRS-KEY {KeyCode}";
    }
}
