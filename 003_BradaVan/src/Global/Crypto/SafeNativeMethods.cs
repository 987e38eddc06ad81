/*
 * Declares P/Invoke bindings to the CryptoAPI for acquiring a provider context, setting a provider
 * parameter and attaching a property to a certificate context. Execute turns a false return from
 * these calls into an exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BradaVan.Global.Crypto
{
    /// <summary>
    /// The CryptoAPI calls X509Certificate2Extension makes (Windows only).
    /// </summary>
    internal static class SafeNativeMethods
    {
        internal enum CryptContextFlags : uint
        {
            None = 0,
            Silent = 0x40
        }

        internal enum CryptParameter : uint
        {
            PP_CLIENT_HWND = 1,
            KeyExchangePin = 32
        }

        internal enum CertificateProperty : uint
        {
            CryptoProviderHandle = 1
        }

        /// <summary>
        /// Throws the last Win32 error when the call returns false.
        /// </summary>
        internal static void Execute(Func<bool> call)
        {
            // GetLastWin32Error returns the code the runtime saved because the imports set
            // SetLastError = true; a false from anything else yields whatever code was saved last.
            if (!call())
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }

        /// <summary>
        /// CharSet.Unicode makes the runtime bind the W variant and marshal both strings as UTF-16.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern bool CryptAcquireContext(ref IntPtr hProv, string pszContainer, string pszProvider,
            int dwProvType, CryptContextFlags dwFlags);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool CryptSetProvParam(IntPtr hProv, CryptParameter dwParam, byte[] pbData, uint dwFlags);

        [DllImport("crypt32.dll", SetLastError = true)]
        internal static extern bool CertSetCertificateContextProperty(IntPtr pCertContext, CertificateProperty dwPropId,
            uint dwFlags, IntPtr pvData);
    }
}
