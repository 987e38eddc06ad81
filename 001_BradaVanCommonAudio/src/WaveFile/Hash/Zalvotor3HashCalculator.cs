/*
 * Additive checksum for SYTC chunks: each byte adds (byte + 311) << 2 to a wrapping uint, e.g.
 * byte 0 adds 1244, and Hash is its four bytes in machine order. Chunks of 8 or more bytes are
 * accepted, with the checksum 4 bytes in.
 */
using System;

namespace BradaVan.Common.Audio.WaveFile.Hash;

public sealed class Zalvotor3HashCalculator : HashCalculator
{
    public override string SubChunkId => "SYTC";
    public override int HashSize => 4;
    public override int HashOffsetInChunk => 4;
    public override bool IsValidHashChunkSize(int hashChunkSize)
    {
        return hashChunkSize >= 8;
    }

    private uint _chksum; // uint is unsigned is defined in target zalvotor project (c project)

    public override void AddToHash(byte[] buffer, int offset, int count)
    {
        for (int i = offset; i < offset + count; i ++ )
        {
            _chksum += (uint)((buffer[i] + 311) << 2);
        }
    }
    public override byte[] Hash { get => BitConverter.GetBytes(_chksum); protected set { } }
}
