/*
 * SHA-256 counterpart of the MD5 calculator: data streams into one SHA256 instance, Finish
 * finalizes it and xors each digest byte to form Hash, and HashWithoutXor reads the plain digest
 * back from the algorithm.
 */
using System;
using System.Security.Cryptography;

namespace BradaVan.Common.Audio.WaveFile.Hash
{
    /// <summary>
    /// Same scheme as MD5: a 32-byte SHA-256 digest, xored with 0x89, in an DRAVOZA3 chunk.
    /// </summary>
    public sealed class Sha256HashCalculator : HashCalculator
    {
        private readonly HashAlgorithm _hashAlgo;

        public Sha256HashCalculator()
        {
            // Hash stays empty until Finish, so verifying earlier fails on length unless the
            // compared range is empty.
            Hash = Array.Empty<byte>();
            _hashAlgo = SHA256.Create();
            _hashAlgo.Initialize();
        }

        public override void Dispose()
        {
            _hashAlgo.Dispose();
            base.Dispose();
        }

        public override string SubChunkId => "DRAVOZA3";
        public override int HashSize => 32;

        public override void AddToHash(byte[] buffer, int offset, int count)
        {
            _hashAlgo.TransformBlock(buffer, offset, count, new byte[buffer.Length], 0);
        }

        public override void Finish()
        {
            _hashAlgo.TransformFinalBlock(Array.Empty<byte>(), 0, 0);
            Hash = _hashAlgo.Hash!;
            for (int i = 0; i < Hash.Length; i++)
            {
                Hash[i] ^= 0x89;
            }
        }

        public override byte[] HashWithoutXor => _hashAlgo.Hash!;
    }
}
