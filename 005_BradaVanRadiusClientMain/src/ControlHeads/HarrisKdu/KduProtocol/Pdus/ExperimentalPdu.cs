/*
 * Carries a raw payload under any opcode chosen at construction; Payload reads and writes Data
 * directly, with no decoding.
 */
using BradaVan.Global.Tools;
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;

public class ExperimentalPdu : HarrisKduPdu
{
    public override int Opcode { get; }

    public ExperimentalPdu(int opCode) => Opcode = opCode;

    public byte[] Payload
    {
        get => Data;
        set => Data = value;
    }

    protected override string GetString()
    {
        return "EXP---- " + Data.GetDump();
    }
}
