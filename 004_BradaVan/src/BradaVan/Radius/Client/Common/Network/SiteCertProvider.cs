/*
 * Chooses and checks the X.509 client certificates offered when this client opens a TLS connection
 * to a site. Certificates come from the current user's personal (My) store, and StorageMode
 * decides whether any certificate with a private key will do or whether it must also pass
 * UseForSmartCardLogin; the file-system mode yields no certificate. GetClientCert picks the
 * certificate whose common name equals SSLClientCertName, and both SetClientCertificates and the
 * TLS selection callback go through it. GetCryptoStoreCerts instead lists every usable certificate
 * and can keep only those chained to a CA named in the static AcceptedCAs list. Site, StorageMode
 * and SSLClientCertName should be set before these calls.
 */
using System;
using BradaVan.Global.Tools;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using BradaVan.Global.Crypto;
using System.Windows;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BradaVan.Radius.Client.Common.Network
{
    public class SiteCertProvider
    {
        public class RadiusSite
        {
            /// <summary>
            /// Certificate bytes of the site's CA; when non-null, SetClientCertificates adds them
            /// ahead of the client certificate.
            /// </summary>
            public byte[] CACertData { get; internal set; }
            /// <summary>
            /// Compared with the TLS target host in SSLClient_LocalCertCallback, where a mismatch
            /// is only logged. It must be non-null there, since CompareTo is called on it.
            /// </summary>
            public string SiteIP { get; internal set; }
        }

        private HandleRef winOSPromptParent;
        public HandleRef OSPromptParentWindow
        {
            get { return winOSPromptParent; }
            set { winOSPromptParent = value; }
        }

        string ls = "SiteCertProvider";
        public SiteCertProvider(RadiusSite s, CertStorageMode sm)
        {
            this.Site = s;
            this.StorageMode = sm;
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate2Collection MyCertificates = new X509Certificate2Collection();

        public RadiusSite Site { get; set; }
        public CertStorageMode StorageMode { get; set; }
        public X509Certificate2Collection ClientCertificates { get; set; }
        /// <summary>
        /// Static, so one list is shared by every instance. Entries are common-name prefixes
        /// matched against upper-cased names, and a null list makes IsAcceptableCA reject every CA.
        /// </summary>
        public static string[] AcceptedCAs { get; set; }

        /// <summary>
        /// Common name of the wanted client certificate, matched by exact, case-sensitive equality;
        /// while it is null no certificate can match, because ExtractCommonName never returns null.
        /// </summary>
        public string SSLClientCertName { get; set; }
        /// <summary>
        /// Rebuilds ClientCertificates from scratch: the site's CA certificate first when present,
        /// then the selected client certificate when one is found. The collection can therefore end
        /// with zero, one or two entries.
        /// </summary>
        public void SetClientCertificates()
        {
            ClientCertificates = new X509Certificate2Collection();

            if (Site.CACertData != null)
                ClientCertificates.Add(new X509Certificate2(Site.CACertData));

            var cert = GetClientCert();
            if (cert != null)
                ClientCertificates.Add(cert);
        }

        public enum CertStorageMode
        {
            UseFileSystem,
            UseCryptoStore,
            RequireSmartCard,
        }

        /// <summary>
        /// Lists every usable store certificate without the CA-prefix filter; the smart-card test
        /// still applies when StorageMode is RequireSmartCard.
        /// </summary>
        public X509CertificateCollection GetClientCertificates()
        {
            return GetCryptoStoreCerts(false);
        }

        /// <summary>
        /// Shaped as a LocalCertificateSelectionCallback, but its answer always comes from
        /// GetClientCert, whatever certificates and issuers the handshake offers. A null return
        /// means no client certificate is offered.
        /// </summary>
        public X509Certificate SSLClient_LocalCertCallback(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            Log.WriteDebug(ls, string.Format("SSLClient_LocalCertCallback searching for {0} certs in {1}.", targetHost, StorageMode));

            if (Site.SiteIP.CompareTo(targetHost) != 0)
            {
                Log.WriteWarning("RIOSSiteClient_Auth", string.Format("SSL IP mismatch config: {0}  callback: {1} (just a warning, will not cause verification failure.) ", Site.SiteIP, targetHost));
            }

            X509Certificate2 c = GetClientCert();

            if (c != null)
            {
                Log.WriteDebug(ls, "SSLClient_LocalCertCallback, Returning Cert : " + c.ToString());
                Log.WriteDebug(ls, "SSLClient_LocalCertCallback, With Hash : " + c.GetCertHashString());
            }
            else
            {
                Log.WriteDebug(ls, "SSLClient_LocalCertCallback, Returning null");
            }

            return c;
        }

        /// <summary>
        /// Dispatches on StorageMode. File-system mode shows a modal error box and returns null,
        /// the crypto-store mode looks the certificate up by name, and the smart-card mode adds the
        /// UseForSmartCardLogin test. Any other enum value falls through to null.
        /// </summary>
        public X509Certificate2 GetClientCert()
        {
            X509Certificate2 ret = null;

            switch (StorageMode)
            {
                case CertStorageMode.UseFileSystem:
                    MessageBox.Show("FileSystem based certificated storage is no longer supported", "Error");
                    return null;

                case CertStorageMode.UseCryptoStore:
                    ret = GetCryptoStoreClientCert(false);
                    break;

                case CertStorageMode.RequireSmartCard:
                    ret = GetCryptoStoreClientCert(true);
                    break;
            }

            return ret;
        }


        /// <summary>
        /// Walks CurrentUser\My in store order and returns the first certificate that has a private
        /// key, passes UseForSmartCardLogin when RequireSC is set, and has a common name equal to
        /// SSLClientCertName. If nothing matches, or any exception is thrown while opening or
        /// reading the store, the result is null and the exception is logged only at debug level.
        /// </summary>
        internal X509Certificate2 GetCryptoStoreClientCert(bool RequireSC)
        {
            X509Certificate2Collection MyCertificates = new X509Certificate2Collection();

            try
            {
                X509Store CAPIstore = new X509Store(StoreName.My, StoreLocation.CurrentUser);

                CAPIstore.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 cert in CAPIstore.Certificates)
                {
                    string cName = ExtractCommonName(cert);
                    if (!cert.HasPrivateKey)
                    {
                        Log.WriteDebug(ls, string.Format("Ignoring Cert without a PrivateKey - Cert : {0}", cName));
                        continue;
                    }

                    MyCertificates.Add(cert);
                    // In smart-card mode a certificate that fails the test is skipped before the
                    // name comparison, so a matching name alone is not enough.
                    if (RequireSC)
                    {
                        if (!cert.UseForSmartCardLogin())
                            continue;
                    }
                    else
                        Log.WriteDebug(ls, string.Format("CAPI Store Cert: {0}", cName));

                    if (cName == SSLClientCertName)
                        return cert;
                }

                return null;
            }
            catch (Exception e)
            {
                Log.WriteDebug(ls, e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Filters CurrentUser\My through up to four tests in this order: a private key is present,
        /// key usage includes DigitalSignature, the smart-card test passes when StorageMode is
        /// RequireSmartCard, and CheckClientCert passes when RestrictCA is set. An exception stops
        /// the walk and the certificates collected so far are returned, so the result can be
        /// partial but is never null.
        /// </summary>
        internal X509Certificate2Collection GetCryptoStoreCerts(bool RestrictCA)
        {
            X509Certificate2Collection result = new X509Certificate2Collection();
            X509Certificate2 lastUsedCert = null;

            try
            {
                X509Store CAPIstore = new X509Store(StoreName.My, StoreLocation.CurrentUser);

                CAPIstore.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 cert in CAPIstore.Certificates)
                {
                    lastUsedCert = cert;
                    string certCommonName = ExtractCommonName(cert);
                    Log.WriteDebug(ls, string.Format("Checking Cert: {0}", certCommonName));

                    if (!cert.HasPrivateKey)
                    {
                        Log.WriteDebug(ls, string.Format("Ignoring Cert without a PrivateKey - Cert : {0}", certCommonName));
                        continue;
                    }

                    var keyUsage = cert.GetKeyUsageFlags();

                    if (!keyUsage.HasFlag(X509KeyUsageFlags.DigitalSignature))
                    {
                        continue;
                    }

                    // lastUsedCert was set to cert at the top of this iteration, so this test
                    // applies to the current certificate.
                    if (StorageMode == CertStorageMode.RequireSmartCard && !lastUsedCert.UseForSmartCardLogin())
                    {
                        continue;
                    }
                    if (RestrictCA)
                    {
                        if (!CheckClientCert(cert))
                        {
                            continue;
                        }
                    }
                    else
                        Log.WriteDebug(ls, string.Format("CAPI Store Cert: {0}", certCommonName));

                    result.Add(cert);
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.WriteException(ls, ex);
            }
            return result;
        }

        /// <summary>
        /// Prefix test: with AcceptedCAs = { "EXAMPLE CA" }, the name "EXAMPLE CA 2" is accepted
        /// and "OTHER CA" is not. Entries must be upper-case to match, because CheckClientCert
        /// upper-cases the name before calling this.
        /// </summary>
        private bool IsAcceptableCA(string caName)
        {
            if (AcceptedCAs == null)
                return false;

            foreach (string acceptedCA in AcceptedCAs)
            {
                if (caName.StartsWith(acceptedCA))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the chain for cert without revocation checks and with some time-validity and
        /// revocation-unknown errors ignored, then decides on the names of the elements that were
        /// built. Walking from the leaf towards the root, only elements whose key usage includes
        /// KeyCertSign are considered. The first such element whose upper-cased common name starts
        /// with an AcceptedCAs entry makes the result true, and the leaf itself counts if it
        /// carries KeyCertSign.
        /// </summary>
        public bool CheckClientCert(X509Certificate2 cert)
        {
            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreCtlNotTimeValid | X509VerificationFlags.IgnoreEndRevocationUnknown | X509VerificationFlags.IgnoreCertificateAuthorityRevocationUnknown;

            chain.Build(cert);
            bool result = false;

            for (int i = 0; i < chain.ChainElements.Count; i++)
            {
                X509ChainElement element = chain.ChainElements[i];

                string innerCAstring = string.Format("     Chain[{0}] = {1} ", i, element.Certificate.SubjectName.Name);
                Log.WriteDebug(ls, innerCAstring);                

                var keyUsage = element.Certificate.GetKeyUsageFlags();
                if (!keyUsage.HasFlag(X509KeyUsageFlags.KeyCertSign))
                {
                    continue;
                }

                string commonName = ExtractCommonName(element.Certificate);
                result = IsAcceptableCA(commonName.ToUpper());
                if (result) 
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the text after "CN=" in the first comma-separated part of the subject that
        /// starts with it; for example, "CN=client01, O=Example" gives "client01". With no such
        /// part the whole subject name is returned, so the result is never null.
        /// </summary>
        public static string ExtractCommonName(X509Certificate2 cert)
        {
            string[] fields = cert.SubjectName.Name.Split(new Char[] { ',' });
            foreach (string segment in fields)
            {
                string trimmedSegment = segment.Trim();
                if (trimmedSegment.StartsWith("CN="))
                {
                    return (trimmedSegment.Remove(0, 3));
                }
            }
            return (cert.SubjectName.Name);
        }

        /// <summary>
        /// Same parsing as the certificate overload, applied to a distinguished-name string; a
        /// string without a CN part comes back unchanged.
        /// </summary>
        public static string ExtractCommonName(string CNName)
        {
            string[] fields = CNName.Split(new Char[] { ',' });
            foreach (string segment in fields)
            {
                string trimmedSegment = segment.Trim();
                if (trimmedSegment.StartsWith("CN="))
                {
                    return (trimmedSegment.Remove(0, 3));
                }
            }
            return (CNName);
        }

        /// <summary>
        /// Answers false at once in file-system mode, without the error box GetClientCert would
        /// show. Otherwise it looks up SSLClientCertName in the store without the smart-card test,
        /// whatever the StorageMode.
        /// </summary>
        public bool HaveClientCert(string clientCert)
        {
            X509Certificate2 cert = null;

            if (StorageMode == CertStorageMode.UseFileSystem)
                return false;

            cert = GetCryptoStoreClientCert(false);

            return (cert != null);
        }

        /// <summary>
        /// Signs the SHA-256 hash of p's bytes in the system default encoding. Returns null on any
        /// failure, such as a certificate without an RSA private key.
        /// </summary>
        internal byte[] SignString(X509Certificate2 c, string p)
        {
            try
            {
                RSA rsaprv = c.GetRSAPrivateKey();
                System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(p));
                // Uses PKCS #1 v1.5 padding over SHA-256, so a verifier needs the same padding,
                // hash and text encoding to check the signature.
                return rsaprv.SignData(ms, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }
            catch (Exception ex)
            {
                Log.WriteException("SignString", ex);
            }
            return null;
        }
    }
}
