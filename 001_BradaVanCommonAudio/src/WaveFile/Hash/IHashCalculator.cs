/*
 * Incremental hash over audio data kept in a wave sub-chunk. Bytes are fed through AddToHash and
 * Finish ends the input. The result is read from Hash or compared against a stored value with
 * VerifyHash, each with a variant that skips the XOR step. Other properties give the sub-chunk id,
 * size and offset.
 */
using System;

namespace BradaVan.Common.Audio.WaveFile.Hash
{
    public interface IHashCalculator : IDisposable
    {
        bool CanHash { get; }
        bool CanVerify { get; }
        byte[] Hash { get; }
        byte[] HashWithoutXor { get; }

        string SubChunkId { get;}
        int HashSize { get; }
        int HashOffsetInChunk { get; }

        bool IsValidHashChunkSize(int hashChunkSize);

        void AddToHash(byte[] buffer, int offset, int count);
        void AddToHash(byte[] buffer);

        void Finish();

        bool VerifyHash(byte[] hash);
        bool VerifyHash(byte[] hash, int offset, int count);

        bool VerifyHashWithoutXor(byte[] hash);
        bool VerifyHashWithoutXor(byte[] hash, int offset, int count);
    }
}
