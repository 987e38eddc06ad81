/*
 * Base for hash calculators. Subclasses take bytes through AddToHash, finalize in Finish and
 * expose Hash. The base supplies a whole-array AddToHash overload, byte-by-byte verification
 * against Hash or HashWithoutXor, and a chunk-size rule that demands exactly HashSize.
 * Digest-based subclasses fill Hash only in Finish, so Finish comes before reading or verifying.
 */
using BradaVan.Global.Tools;

namespace BradaVan.Common.Audio.WaveFile.Hash;

public abstract class HashCalculator : IHashCalculator
{
    public abstract string SubChunkId { get; }
    public abstract int HashSize { get; }
    public abstract void AddToHash(byte[] buffer, int offset, int count);

    /// <summary>
    /// Returns the signed SHA-256 calculator when its certificate offers a private key, otherwise a
    /// plain SHA-256 one; checking CanHash performs the certificate lookup.
    /// </summary>
    public static IHashCalculator GetDefaultHasher(string thumbprint, IHashCalculator internaHashCalculator = null)
    {
        var signedHasher = internaHashCalculator == null
            ? new Sha256SignedHashCalculator(thumbprint)
            : new Sha256SignedHashCalculator(thumbprint, internaHashCalculator);
        if (signedHasher.CanHash)
            return signedHasher;
        return new Sha256HashCalculator();
    }
    public virtual bool CanHash => true;
    public virtual bool CanVerify => true;
    public virtual byte[]? Hash { get; protected set; }
    public virtual byte[]? HashWithoutXor => Hash;

    public virtual int HashOffsetInChunk => 0;
    public virtual bool IsValidHashChunkSize(int hashChunkSize)
    {
        return hashChunkSize == HashSize;
    }

    public void AddToHash(byte[] buffer)
    {
        AddToHash(buffer, 0, buffer.Length);
    }

    public virtual void Finish()
    {
    }
    public virtual bool VerifyHash(byte[] hash)
    {
        return VerifyHash(hash, 0, hash.Length);
    }
    public virtual bool VerifyHash(byte[] hash, int offset, int count)
    {
        return Compare(Hash!, hash, offset, count);
    }
    public virtual bool VerifyHashWithoutXor(byte[] hash)
    {
        return VerifyHashWithoutXor(hash, 0, hash.Length);
    }
    public virtual bool VerifyHashWithoutXor(byte[] hash, int offset, int count)
    {
        return Compare(HashWithoutXor!, hash, offset, count);
    }
    bool Compare(byte[] a1, byte[] a2, int a2Offset, int a2Count)
    {
        if (a1 == null || a2 == null)
            return false;

        a2.ValidateOffsetAndCount(a2Offset, a2Count);

        // A null on either side returns false, and only an exact length match can pass, e.g. a
        // 16-byte hash checked against a 32-byte range fails before any byte is compared.
        if (a1.Length != a2Count)
            return false;

        for (int i = 0; i < a1.Length; i++)
        {
            if (a1[i] != a2[i + a2Offset])
                return false;
        }
        return true;
    }
    public virtual void Dispose()
    {
    }
}
