/*
 * Extension helpers for X509Certificate2, in two groups. SetPinForPrivateKey and
 * SetWindowForCertificate open a native CryptoAPI provider context on the certificate's private
 * key container, then set a PIN or a parent window on it. The remaining methods scan the
 * certificate's extensions by OID to read the subject key identifier, basic constraints or key
 * usage flags, or to test for an enhanced key usage. Each native call goes through
 * SafeNativeMethods.Execute.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

// ReSharper disable InconsistentNaming

namespace BradaVan.Global.Crypto
{
    /// <summary>
    ///     http://stackoverflow.com/questions/4075115/net-x509certificate2-hasprivatekey-but-privatekey-null
    /// </summary>
    public static class X509Certificate2Extension
    {
        /// <summary>
        /// The private key must be an RSACryptoServiceProvider, or the cast throws
        /// InvalidCastException. The three native steps are ordered: acquire a context on the same
        /// container, provider and type without UI; set the key exchange PIN on it; then attach
        /// that handle to the certificate. Later private-key use through this certificate then goes
        /// through the context that holds the PIN.
        /// </summary>
        public static void SetPinForPrivateKey(this X509Certificate2 certificate, string pin)
        {
            if (certificate == null)
                throw new ArgumentNullException("certificate");

            var rsa = (RSACryptoServiceProvider)certificate.PrivateKey;
            var providerHandle = IntPtr.Zero;
            // The PIN is encoded as ASCII, so any non-ASCII character becomes '?'.
            var pinBuffer = System.Text.Encoding.ASCII.GetBytes(pin);

            SafeNativeMethods.Execute(
                () => SafeNativeMethods.CryptAcquireContext(
                    ref providerHandle,
                    rsa.CspKeyContainerInfo.KeyContainerName,
                    rsa.CspKeyContainerInfo.ProviderName,
                    rsa.CspKeyContainerInfo.ProviderType,
                    SafeNativeMethods.CryptContextFlags.Silent));


            SafeNativeMethods.Execute(
                () => SafeNativeMethods.CryptSetProvParam(
                    providerHandle,
                    SafeNativeMethods.CryptParameter.KeyExchangePin,
                    pinBuffer,
                    0));


            SafeNativeMethods.Execute(
                () => SafeNativeMethods.CertSetCertificateContextProperty(
                    certificate.Handle,
                    SafeNativeMethods.CertificateProperty.CryptoProviderHandle,
                    0,
                    providerHandle));
        }

        /// <summary>
        /// Opens the key container like SetPinForPrivateKey, but with no flags, so the provider may
        /// show UI. It then sets the client window parameter, so any dialogs are tied to hWnd. The
        /// handle is not attached to the certificate here.
        /// </summary>
        public static void SetWindowForCertificate(this X509Certificate2 certificate, HandleRef hWnd)
        {
            if (certificate == null)
                throw new ArgumentNullException("certificate");

            var rsa = (RSACryptoServiceProvider)certificate.PrivateKey;
            var providerHandle = IntPtr.Zero;

            SafeNativeMethods.Execute(
                () => SafeNativeMethods.CryptAcquireContext(
                    ref providerHandle,
                    rsa.CspKeyContainerInfo.KeyContainerName,
                    rsa.CspKeyContainerInfo.ProviderName,
                    rsa.CspKeyContainerInfo.ProviderType,
                    SafeNativeMethods.CryptContextFlags.None));

            // The window handle is narrowed to 32 bits, and its four bytes, in machine byte order,
            // form the parameter buffer.
            var bHwnd = BitConverter.GetBytes(hWnd.Handle.ToInt32());

            SafeNativeMethods.Execute(
                () => SafeNativeMethods.CryptSetProvParam(
                    providerHandle,
                    SafeNativeMethods.CryptParameter.PP_CLIENT_HWND,
                    bHwnd,
                    0));
        }

        /// <summary>
        /// Sets the same window parameter on a provider handle the caller already owns and
        /// supplies.
        /// </summary>
        public static void SetWindowForStore(IntPtr providerHandle, HandleRef hWnd)
        {
            var bHwnd = BitConverter.GetBytes(hWnd.Handle.ToInt32());

            SafeNativeMethods.Execute(
                () => SafeNativeMethods.CryptSetProvParam(
                    providerHandle,
                    SafeNativeMethods.CryptParameter.PP_CLIENT_HWND,
                    bHwnd,
                    0));
        }

        public static string GetSubjectKeyId(this X509Certificate2 certificate)
        {
            // Returns the identifier of the first extension with this OID, or null when there is
            // none.
            foreach (var x509Extension in certificate.Extensions)
            {
                if (x509Extension.Oid.Value == "2.5.29.14")
                {
                    return ((X509SubjectKeyIdentifierExtension)x509Extension).SubjectKeyIdentifier;
                }
            }
            return null;
        }

        public static X509BasicConstraintsExtension GetEnhancedKeyUsage(
            this X509Certificate2 certificate)
        {
            // Writes each enhanced key usage of the certificate to the console as a friendly name
            // followed by its dotted OID.
            foreach (var x509Extension in certificate.Extensions)
            {
                if (x509Extension.Oid.Value == "2.5.29.37")
                {
                    foreach (var x509Ext in ((X509EnhancedKeyUsageExtension)x509Extension).EnhancedKeyUsages)
                    {
                        var oid = (Oid)x509Ext;
                        Console.WriteLine(oid.FriendlyName + "(" + oid.Value + ")");
                    }
                }
            }
            return null;
        }

        public static X509BasicConstraintsExtension GetBasicConstraints(
            this X509Certificate2 certificate)
        {
            // Returns the first extension carrying either of the two OIDs, or null when neither is
            // present.
            foreach (var x509Extension in certificate.Extensions)
            {
                if (x509Extension.Oid.Value == "2.5.29.19" || x509Extension.Oid.Value == "2.5.29.10")
                {
                    return (X509BasicConstraintsExtension)x509Extension;
                }
            }
            return null;
        }

        public static void DumpKeyUsage(this X509Certificate2 certificate)
        {
            foreach (var x509Extension in certificate.Extensions)
            {
                if (x509Extension.Oid.Value == "2.5.29.37")
                {
                    foreach (var strUse in ((X509EnhancedKeyUsageExtension)x509Extension).EnhancedKeyUsages)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Writes the subject name to the console, then returns true on the first enhanced key
        /// usage whose dotted OID string equals keyUseOid exactly. It returns false when nothing
        /// matches or the certificate has no enhanced key usage extension.
        /// </summary>
        public static bool HasExtendedKeyUsage(this X509Certificate2 certificate, string keyUseOid)
        {
            Console.WriteLine("Showing Extensions for " + certificate.SubjectName.Name);
            const bool keyUse = false;
            foreach (var x509Extension in certificate.Extensions)
            {
                if (x509Extension.Oid.Value == "2.5.29.37")
                {
                    foreach (var strUse in ((X509EnhancedKeyUsageExtension)x509Extension).EnhancedKeyUsages)
                    {
                        if (strUse.Value == keyUseOid)
                        {
                            return true;
                        }
                    }
                }
            }

            return keyUse;
        }

        /// <summary>
        ///     Is the certificate valid for smart card login?
        ///     <see href="https://technet.microsoft.com/en-us/library/cc772393.aspx">Guidelines for enabling smart card logon with third-party certification authorities</see>
        /// </summary>
        /// <param name="certificate"></param>
        /// <returns></returns>
        public static bool UseForSmartCardLogin(this X509Certificate2 certificate)
        {
            // Through HasExtendedKeyUsage, each of these usage checks also writes the subject line
            // to the console.
            return HasExtendedKeyUsage(certificate, "1.3.6.1.4.1.311.20.2.2");
        }

        /// <summary>
        ///     Is the certificate valid for client authentication?
        ///     <see href="https://msdn.microsoft.com/en-us/library/cc770624.aspx">Details on X.509 Certificates</see>
        /// </summary>
        /// <param name="certificate"></param>
        /// <returns></returns>
        public static bool UseForClientAuthentication(this X509Certificate2 certificate)
        {
            return HasExtendedKeyUsage(certificate, "1.3.6.1.5.5.7.3.2");
        }

        /// <summary>
        ///     Is the certificate valid for secure email?
        ///     <see href="https://msdn.microsoft.com/en-us/library/cc770624.aspx">Details on X.509 Certificates</see>
        /// </summary>
        /// <param name="certificate"></param>
        /// <returns></returns>
        public static bool UseForSecureEmail(this X509Certificate2 certificate)
        {
            return HasExtendedKeyUsage(certificate, "1.3.6.1.5.5.7.3.4");
        }

        /// <summary>
        /// Returns the flags of the first key usage extension. None is returned both when that
        /// extension is missing and when it sets no flags.
        /// </summary>
        public static X509KeyUsageFlags GetKeyUsageFlags(
            this X509Certificate2 certificate)
        {
            foreach (var x509Extension in certificate.Extensions)
            {
                if (x509Extension.Oid.Value == "2.5.29.15")
                {
                    return ((X509KeyUsageExtension)x509Extension).KeyUsages;
                }
            }

            return X509KeyUsageFlags.None;
        }
    }
}
