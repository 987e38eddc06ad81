/*
 * Signs or verifies the plain SHA-256 digest of streamed data with the RSA key of an X509
 * certificate. The certificate comes from PFX bytes or, for the thumbprint constructors, is looked
 * up lazily in the current user's personal store. CanHash and CanVerify report whether a private
 * or public key is available. Finish completes the inner calculator, and the first read of Hash
 * signs that calculator's HashWithoutXor and caches the signature.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using BradaVan.Global.Tools;

namespace BradaVan.Common.Audio.WaveFile.Hash
{
    /// <summary>
    /// RSA signature over the plain SHA-256 digest, stored in an DRAVOZA4 chunk of 512 bytes. It signs
    /// only with a private key and verifies with the public key.
    /// </summary>
    public sealed class Sha256SignedHashCalculator : HashCalculator
    {
        readonly IHashCalculator _hashCalculator;
        /// <summary>
        /// Set only when this object created the inner calculator; then AddToHash forwards data and
        /// Dispose disposes it, while a supplied calculator must be fed and disposed by the caller.
        /// </summary>
        readonly bool _internalHashCalculator;
        private static readonly LogSource LS = LogSource.CreateDefault();
        public static string BradaVanDefaultCertificateThumbPrint = "ff 7f 40 9c 8a eb 40 d1 fc e4 7b 2f 5b 01 5b 32 63 3d ab 24";
        private readonly string? _thumbprint;
        byte[]? _signedHash;
        X509Certificate2? _certificate;
        /// <summary>
        /// Loads the certificate from PFX bytes with an empty password, so _thumbprint stays null
        /// and the store lookup is never needed.
        /// </summary>
        public Sha256SignedHashCalculator(byte[]/*pfx file*/ pfxFile)
        {
            Hash = new byte[0];
            _hashCalculator = new Sha256HashCalculator();
            _internalHashCalculator = true;
            _certificate = new X509Certificate2(pfxFile, "");
        }
        public Sha256SignedHashCalculator(string thumbprint)
        {
            Hash = new byte[0];
            _thumbprint = thumbprint;
            _hashCalculator = new Sha256HashCalculator();
            _internalHashCalculator = true;
        }
        public Sha256SignedHashCalculator(string thumbprint, IHashCalculator hashCalculator)
        {
            Hash = new byte[0];
            _thumbprint = thumbprint;
            _hashCalculator = hashCalculator;
        }

        public override void Dispose()
        {
            if (_internalHashCalculator)
                _hashCalculator.Dispose();
            base.Dispose();
        }

        public override string SubChunkId => "DRAVOZA4";
        public override int HashSize => 512;

        public override bool CanHash => GetPrivateKey() != null;
        public override bool CanVerify => GetPublicKey() != null;
        /// <summary>
        /// Looked up on first use; a lookup that finds nothing leaves the field null, so the next
        /// access searches the store again.
        /// </summary>
        X509Certificate2? Certificate => _certificate ?? (_certificate = GetCertificate());
        public override void AddToHash(byte[] buffer, int offset, int count)
        {
            if (_internalHashCalculator)
                _hashCalculator.AddToHash(buffer, offset, count);
        }

        public override void Finish()
        {
            _hashCalculator.Finish();
        }
        public override byte[]? Hash
        {
            get
            {
                // The signature is made on the first read and cached, so later data or Finish
                // calls do not change it; without a private key Hash is null, which FinishFile
                // treats as no hash chunk.
                if (_signedHash == null)
                {
                    var privateKey = GetPrivateKey();
                    if (privateKey == null)
                        return null;
                    _signedHash = privateKey.SignHash(_hashCalculator.HashWithoutXor!, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                }
                return _signedHash;
            }
        }

        public override bool VerifyHash(byte[] hash)
        {
            var publicKey = GetPublicKey();
            if (publicKey == null)
            {
                string configured = string.IsNullOrEmpty(_thumbprint) ? "No thumbprint was configured." : "Configured thumbprint: " + _thumbprint;
                LS.WriteWarning("Unable to verify signed SHA256 hash, because no public key available. " + configured);
                return false;
            }

            // Checks the given signature against the inner calculator's plain digest, so Finish
            // must already have run; a missing key logs a warning and returns false rather than
            // throwing.
            return publicKey.VerifyHash(_hashCalculator.HashWithoutXor!, hash, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }
        public override bool VerifyHash(byte[] hash, int offset, int count)
        {
            // Copies the range into its own array because the whole-array overload passes the
            // signature straight to RSA.VerifyHash.
            var tempHash = new byte[count];
            Array.Copy(hash, offset, tempHash, 0, count);
            return VerifyHash(tempHash);
        }
        public override bool VerifyHashWithoutXor(byte[] hash)
        {
            // Signatures have no xored form, so both variants verify the same way.
            return VerifyHash(hash);
        }
        public override bool VerifyHashWithoutXor(byte[] hash, int offset, int count)
        {
            return VerifyHash(hash, offset, count);
        }
        RSA? GetPrivateKey()
        {
            return Certificate?.GetRSAPrivateKey();
        }

        RSA? GetPublicKey()
        {
            return Certificate?.GetRSAPublicKey();
        }

        X509Certificate2? GetCertificate()
        {
            // Compares thumbprints case-insensitively, with spaces removed from the configured
            // value, e.g. 'ab 12' matches 'AB12'; the first matching certificate wins.
            var certStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            certStore.Open(OpenFlags.ReadOnly);
            foreach (var cert in certStore.Certificates)
            {
                if ((cert.Thumbprint != null) && (cert.Thumbprint.ToUpper() == _thumbprint!.ToUpper().Replace(" ", "")))
                    return cert;
            }
            return null;
        }
    }
}
