using System.IO;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;
namespace BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol;

/// <summary>
/// One KDU protocol unit: a 2-byte big-endian opcode and its payload. Data holds the unit as
/// received, opcode included, so payload fields start at offset 2.
/// </summary>
public abstract class HarrisKduPdu
{
    public abstract int Opcode { get; }

    public byte[] Data { get; protected set; } = [];

    /// <summary>
    /// Builds the unit of the class its opcode names; an unknown opcode gives an ExperimentalPdu.
    /// </summary>
    public static HarrisKduPdu Parse(byte[] data)
    {
        var opcode = data.Length < 2 ? 0 : data[0] << 8 | data[1];
        HarrisKduPdu pdu = opcode switch
        {
            0x103 => new ClearAreaPdu(),
            0x108 => new RemoveAreaPdu(),
            0x10D => new AddAreaPdu(),
            0x121 => new ResultPdu(0),
            0x124 => new ResetScreenPdu(),
            0x125 => new KeyPdu(),
            0x140 => new WriteRegionPdu(),
            _ => new ExperimentalPdu(opcode)
        };
        pdu.Data = data;
        pdu.OnPopulate();
        return pdu;
    }

    /// <summary>
    /// The unit as sent: opcode, then what GetData writes.
    /// </summary>
    public byte[] GetBytes()
    {
        var s = new MemoryStream();
        s.WriteByte((byte)(Opcode >> 8));
        s.WriteByte((byte)Opcode);
        GetData(s);
        return s.ToArray();
    }

    /// <summary>
    /// Writes the payload; by default whatever Data holds after its opcode.
    /// </summary>
    public virtual void GetData(Stream s)
    {
        if (Data.Length > 2)
            s.Write(Data, 2, Data.Length - 2);
    }

    /// <summary>
    /// Reads the typed fields from Data.
    /// </summary>
    protected virtual void OnPopulate()
    {
    }

    protected abstract string GetString();

    public override string ToString() => GetString();

    /// <summary>
    /// A 24-bit big-endian mask at offset: bit n selects area n.
    /// </summary>
    protected static uint Populate3ByteMask(byte[] data, int offset)
    {
        return (uint)(data[offset] << 16 | data[offset + 1] << 8 | data[offset + 2]);
    }
}
