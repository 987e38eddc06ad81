/*
 * Names the two byte orders a multi-byte value can be stored in.
 */
using BradaVan.Global.Crypto;

namespace BradaVan.Global.FileIO
{
    public enum ByteOrder { LittleEndian, BigEndian }
}
