/*
 * Reset-screen command with no decoded fields; its Data starts as a two-byte buffer.
 */
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;

public class ResetScreenPdu : HarrisKduPdu
{
    public override int Opcode => 0x124;

    public ResetScreenPdu()
    {
        Data = new byte[2];
    }

    protected override string GetString()
    {
        return "RST-SCR";
    }
}
