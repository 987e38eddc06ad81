using System;

namespace BradaVan.Common.Audio.WaveFile.Hash;

internal class NullHashCalculator : IHashCalculator
{
    public void Dispose()
    {
    }

    /// <summary>
    /// With CanHash false, WaveFileHeaderWriter.FinishFile writes no hash chunk for this
    /// calculator.
    /// </summary>
    public bool CanHash => false;

    public bool CanVerify => false;

    public byte[] Hash => Array.Empty<byte>();

    public byte[] HashWithoutXor => Array.Empty<byte>();

    public string SubChunkId => "NULL";

    public int HashSize => 0;

    public int HashOffsetInChunk => 0;

    public bool IsValidHashChunkSize(int hashChunkSize)
    {
        return hashChunkSize == 0;
    }

    public void AddToHash(byte[] buffer, int offset, int count)
    {
    }

    public void AddToHash(byte[] buffer)
    {
    }

    public void Finish()
    {
    }

    public bool VerifyHash(byte[] hash)
    {
        return false;
    }
    public bool VerifyHash(byte[] hash, int offset, int count)
    {
        return false;
    }
    public bool VerifyHashWithoutXor(byte[] hash)
    {
        return false;
    }
    public bool VerifyHashWithoutXor(byte[] hash, int offset, int count)
    {
        return false;
    }
}
