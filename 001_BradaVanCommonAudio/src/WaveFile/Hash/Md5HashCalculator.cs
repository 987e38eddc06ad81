/*
 * MD5 calculator for DRAVOZA2 chunks: bytes stream into one MD5 instance, and Finish xors the
 * 16-byte digest with 0x89 to form Hash. Since HashAlgorithm.Hash returns a fresh copy on each
 * read, HashWithoutXor still yields the plain digest.
 */
using System.Security.Cryptography;

namespace BradaVan.Common.Audio.WaveFile.Hash;

public sealed class Md5HashCalculator : HashCalculator
{
    private readonly MD5 _d5;
    public override string SubChunkId => "DRAVOZA2";
    public override int HashSize => 16;

    public Md5HashCalculator()
    {
        Hash = new byte[16];
        _d5 = MD5.Create();
        _d5.Initialize();
    }

    public override void Dispose()
    {
        _d5.Dispose();
        base.Dispose();
    }

    public override void AddToHash(byte[] buffer, int offset, int count)
    {
        // The output copy buffer is scratch; only the running hash state is kept.
        _d5.TransformBlock(buffer, offset, count, new byte[buffer.Length], 0);
    }

    public override void Finish()
    {
        _d5.TransformFinalBlock(new byte[0], 0, 0);
        Hash = _d5.Hash!;
        for (int i = 0; i < 16; i++)
        {
            Hash[i] ^= 0x89;
        }
    }

    public override byte[]? HashWithoutXor => _d5.Hash;
}
