/*
 * Finds, counts, adds and removes X.509 certificates in Windows certificate stores, and reads and
 * writes certificate bytes as files. Most store lookups match certificates by the common name that
 * ExtractCommonName takes from the subject; CertificateExists matches by thumbprint instead.
 * addCertToStore and StoreClientCert replace by name: they delete every certificate with the same
 * common name through removeCert before adding the new one. Several methods report failures by
 * logging or printing and then returning false or null rather than throwing.
 */
using BradaVan.Global.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;

namespace BradaVan.Global.Crypto
{
    public class CertHelper
    {
        /// <summary>
        /// Source name passed to Log.WriteException when addCertToStore fails.
        /// </summary>
        private static string ls = "CertHelper";

        /// <summary>
        /// Returns the text after CN= in the first comma-separated part of the subject name that
        /// starts with CN= once trimmed; e.g. "CN=host01, O=Example" gives "host01". If no part
        /// starts with CN=, the whole subject name is returned. The name-based lookups below
        /// compare against this value with exact, case-sensitive string equality.
        /// </summary>
        public static string ExtractCommonName(X509Certificate2 cert)
        {
            string[] parts = cert.SubjectName.Name.Split(',');
            foreach (string part in parts)
            {
                string p = part.Trim();
                if (p.StartsWith("CN="))
                    return p.Remove(0, 3);
            }

            return cert.SubjectName.Name;
        }

        /// <summary>
        /// Same parsing as ExtractCommonName, applied to the issuer name.
        /// </summary>
        public static string ExtractIssuerName(X509Certificate2 cert)
        {
            string[] parts = cert.IssuerName.Name.Split(',');
            foreach (string part in parts)
            {
                string p = part.Trim();
                if (p.StartsWith("CN="))
                    return p.Remove(0, 3);
            }

            return cert.IssuerName.Name;
        }

        /// <summary>
        /// Imports cert into the given store after deleting every certificate there with the same
        /// common name. Returns false for a null cert or when any step throws, in which case the
        /// exception is logged under ls.
        /// </summary>
        public static bool addCertToStore(X509Certificate2 cert, StoreName st, StoreLocation sl)
        {
            try
            {
                if (cert != null)
                {
                    DemandUnrestrictedCertStorePermission();
                    X509Store store = new X509Store(st, sl);
                    store.Open(OpenFlags.ReadWrite);
                    // Round-trips the certificate through a password-less PFX export and
                    // re-imports it with PersistKeySet and MachineKeySet, so a private key it
                    // carries is kept in the machine key set after the process ends.
                    cert = new X509Certificate2(cert.Export(X509ContentType.Pfx),
                    (string)
                    null,
                    X509KeyStorageFlags.PersistKeySet
                    | X509KeyStorageFlags.MachineKeySet
                    | X509KeyStorageFlags.Exportable);

                    String certName = ExtractCommonName(cert);
                    // removeCert opens its own handle on the same store and removes all matches; a
                    // failure there is printed and does not stop the add.
                    if (certExists(store, certName))
                    {
                        try
                        {
                            removeCert(certName, st, sl);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Error removing cert: " + ex.Message);
                        }
                    }

                    store.Add(cert);
                    store.Close();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.WriteException(ls, ex);
            }

            return false;
        }

        /// <summary>
        /// Writes certbuf to the path the folder helper builds from certName, overwriting any
        /// existing file because of FileMode.Create. A bad path, failed write or null buffer is
        /// logged and gives false.
        /// </summary>
        public static bool PutCertInFile(byte[] certbuf, string certName)
        {
            try
            {
                string certpath = BradaVanFolders.AppDataRiosClientFileName(certName);

                FileStream fs = new FileStream(certpath, FileMode.Create);
                fs.Write(certbuf, 0, certbuf.Length);
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteError("CertHelper.PutCertInFile", ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Reads the whole file into a buffer sized from its length and imports it as a
        /// certificate. A missing file or bytes that are not a certificate are logged and give
        /// null.
        /// </summary>
        public static X509Certificate2 GetCertFromFile(string certFile)
        {
            try
            {

                FileInfo fi = new FileInfo(certFile);
                byte[] certbuf = new byte[fi.Length];
                FileStream fs = new FileStream(certFile, FileMode.Open);
                fs.Read(certbuf, 0, certbuf.Length);
                fs.Close();

                X509Certificate2 cert = new X509Certificate2();
                cert.Import(certbuf);
                return cert;
            }
            catch (Exception ex)
            {
                Log.WriteError("CertHelper.GetCertFromFile", ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Saves the PFX bytes as cc_&lt;common name&gt;.pfx, e.g. cc_host01.pfx for CN=host01;
        /// cert only supplies the name. True means the write was attempted, since PutCertInFile
        /// logs its own failures and its result is not read here.
        /// </summary>
        public static bool SaveClientCert(X509Certificate2 cert, Byte[] pfx)
        {
            bool rc = false;
            try
            {
                if (cert != null)
                {
                    String certName = ExtractCommonName(cert);
                    string keyName = string.Format("cc_{0}.pfx", certName);
                    PutCertInFile(pfx, keyName);
                    rc = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("An Eception Occurred while adding certificate to store. ");
                Console.WriteLine(ex.ToString());
            }

            return rc;
        }

        /// <summary>
        /// Replaces the certificate in the current user's personal store by common name and adds a
        /// copy whose private key is user-protected. A null cert makes ExtractCommonName throw
        /// before the store is opened, so the catch prints it and false is returned.
        /// </summary>
        public static bool StoreClientCert(X509Certificate2 cert, string Password, System.Runtime.InteropServices.HandleRef hRef)
        {
            bool rc = false;
            try
            {
                DemandUnrestrictedCertStorePermission();
                removeCert(ExtractCommonName(cert), StoreName.My, StoreLocation.CurrentUser);

                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);

                // A non-zero window handle is passed with the store handle to
                // X509Certificate2Extension.SetWindowForStore before any key is added.
                if (hRef.Handle != IntPtr.Zero)
                {
                    X509Certificate2Extension.SetWindowForStore(store.StoreHandle, hRef);
                }

                if (cert != null)
                {
                    var scert = new X509Certificate2(cert.Export(X509ContentType.Pfx, Password), Password,
                        X509KeyStorageFlags.UserKeySet
                        // Protect the key via DPAPI. This will force a console password dialog
                        | X509KeyStorageFlags.UserProtected
                        | X509KeyStorageFlags.PersistKeySet);

                    String certName = ExtractCommonName(cert);
                    // Matches were removed just above, so this is normally false; if one is still
                    // present nothing is added and false is returned.
                    if (false == certExists(store, certName))
                    {
                        store.Add(scert);
                        rc = true;
                    }
                }

                store.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("An Eception Occurred while adding certificate to store. ");
                Console.WriteLine(ex.ToString());
            }

            return rc;
        }

        /// <summary>
        /// Scans an already opened store for a certificate whose common name equals certName;
        /// opening and closing the store are left to the caller.
        /// </summary>
        public static bool certExists(X509Store store, string certName)
        {
            var certenum = store.Certificates.GetEnumerator();
            while (certenum.MoveNext())
            {
                X509Certificate2 cert = certenum.Current;
                if (ExtractCommonName(cert) == certName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts certificates whose common name equals certName, e.g. two with CN=host01 give 2.
        /// Exceptions from opening the store reach the caller.
        /// </summary>
        public static int CountCerts(string certName, StoreName st, StoreLocation sl)
        {
            X509Store store = new X509Store(st, sl);
            store.Open(OpenFlags.ReadWrite);

            int count = 0;
            var certenum = store.Certificates.GetEnumerator();
            while (certenum.MoveNext())
            {
                X509Certificate2 cert = certenum.Current;
                if (ExtractCommonName(cert) == certName)
                {
                    count++;
                }
            }

            store.Close();
            return count;
        }

        /// <summary>
        /// Deletes every certificate with the given common name. Returns true even when nothing
        /// matched, and false only after an exception is logged.
        /// </summary>
        public static bool removeCert(string certName, StoreName st, StoreLocation sl)
        {
            try
            {
                DemandUnrestrictedCertStorePermission();
                X509Store store = new X509Store(st, sl);
                store.Open(OpenFlags.ReadWrite);
                // Matches are gathered first and removed in a second loop, so the store is not
                // changed while its certificates are being enumerated.
                List<X509Certificate2> certsToRemove = new List<X509Certificate2>();
                var certenum = store.Certificates.GetEnumerator();
                while (certenum.MoveNext())
                {
                    X509Certificate2 cert = certenum.Current;
                    if (ExtractCommonName(cert) == certName)
                    {
                        certsToRemove.Add(cert);
                    }
                }

                foreach (var cert in certsToRemove)
                {
                    store.Remove(cert);
                }
                store.Close();
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteError("SSL", string.Format("Failed to remove Certificate {0} from storage: {1}, {2} ", certName, st, sl));
                Log.WriteException("SSL", ex);
            }
            return false;
        }

        /// <summary>
        /// Thumbprint lookup that accepts a match with or without a private key.
        /// </summary>
        public static bool CertificateExists(X509Certificate2 cert, StoreName st, StoreLocation sl)
        {
            return CertificateExists(cert, st, sl, false);
        }

        /// <summary>
        /// Looks for a stored certificate with the same thumbprint as cert. With requireKey set, a
        /// match counts only if the stored copy has a private key, so a public-only copy of the
        /// same certificate then gives false.
        /// </summary>
        public static bool CertificateExists(X509Certificate2 cert, StoreName st, StoreLocation sl, bool requireKey)
        {
            X509Store store = new X509Store(st, sl);
            store.Open(OpenFlags.ReadWrite);

            var certenum = store.Certificates.GetEnumerator();
            while (certenum.MoveNext())
            {
                X509Certificate2 storecert = certenum.Current;
                var haskeymatch = requireKey ? storecert.HasPrivateKey : true;
                if (storecert.Thumbprint == cert.Thumbprint && haskeymatch)
                {
                    store.Close();
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Returns the first certificate in enumeration order whose common name equals certName, as
        /// a new X509Certificate2 built from it, or null if none matches.
        /// </summary>
        public static X509Certificate2 GetCertFromStore(string certName, StoreName st, StoreLocation sl)
        {
            X509Store store = new X509Store(st, sl);
            store.Open(OpenFlags.ReadWrite);

            X509Certificate2 foundCert = null;
            var certenum = store.Certificates.GetEnumerator();
            while (certenum.MoveNext())
            {
                X509Certificate2 cert = certenum.Current;
                if (ExtractCommonName(cert) == certName)
                {
                    foundCert = cert;
                    break;
                }
            }

            if (foundCert != null)
                return new X509Certificate2(foundCert);
            return null;
        }

        /// <summary>
        /// Loads a certificate from filePath into an already opened store; errors reach the caller,
        /// otherwise true is returned.
        /// </summary>
        private bool ImportCertFileToStore(X509Store store, string filePath)
        {
            X509Certificate2 cert = new X509Certificate2(filePath);

            store.Add(cert);

            return true;
        }

        /// <summary>
        /// Same as ImportCertFileToStore, with the certificate taken from raw bytes.
        /// </summary>
        private bool ImportCertBufferToStore(X509Store store, Byte[] certBuffer)
        {
            X509Certificate2 cert = new X509Certificate2(certBuffer);

            store.Add(cert);
            return true;
        }


        /// <summary>
        /// Console demonstration on the current user's personal store: adds three certificates read
        /// from fixed paths, lists the store, removes the first, lists again, removes the other
        /// two, then lists a third time or reports an empty store. Missing files or store errors
        /// throw to the caller.
        /// </summary>
        public static void CertStoreTest()
        {


            // Create a store object pointing to the "My" store.
            X509Store store =
               new X509Store(StoreName.My);
            // Open the store using the flags parameter to request 
            // read/write access.
            store.Open(OpenFlags.ReadWrite);

            // Create certificate objects from the certificate files.
            X509Certificate2 cert1 = new X509Certificate2("c:\\mycerts\\user1.cer");
            X509Certificate2 cert2 = new X509Certificate2("c:\\mycerts\\user2.cer");
            X509Certificate2 cert3 = new X509Certificate2("c:\\mycerts\\user3.cer");
            X509Certificate2Collection certCol = new X509Certificate2Collection();
            certCol.Add(cert2);
            certCol.Add(cert3);

            // Add the certificate to the store.
            store.Add(cert1);
            store.AddRange(certCol);

            X509Certificate2Collection storeCollection = store.Certificates;

            Console.WriteLine("Store name: {0}", store.Name);
            Console.WriteLine("Store location: {0}", store.Location);
            foreach (X509Certificate2 x509 in storeCollection)
            {
                Console.WriteLine("certificate name: {0}", x509.Subject);
            }

            // Remove the certificate and close the store.
            store.Remove(cert1);

            // Query the store and display its name and the names of the
            // certificates it contains.
            X509Certificate2Collection storeCollection2 = store.Certificates;

            Console.WriteLine("{1}Store name: {0}", store.Name,
               Environment.NewLine);
            foreach (X509Certificate2 x509 in storeCollection2)
            {
                Console.WriteLine("certificate name: {0}", x509.Subject);
            }

            store.RemoveRange(certCol);

            X509Certificate2Collection storeCollection3 = store.Certificates;
            Console.WriteLine("{1}Store name: {0}", store.Name,
               Environment.NewLine);
            if (storeCollection3.Count == 0)
            {
                Console.WriteLine("Store contains no certificates.");
            }
            else
            {
                foreach (X509Certificate2 x509 in storeCollection3)
                {
                    Console.WriteLine("certificate name: {0}", x509.Subject);
                }
            }
            store.Close();

        }

        /// <summary>
        /// Opens the given LocalMachine store read-only and returns every certificate in it,
        /// printing each common name. On an exception it prints it and returns what was gathered up
        /// to that point.
        /// </summary>
        public static X509Certificate2Collection ListLocalSystemCAs(StoreName useStore)
        {
            X509Certificate2Collection CAs = new X509Certificate2Collection();
            try
            {
                X509Store store = new X509Store(useStore, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);

                var certenum = store.Certificates.GetEnumerator();
                while (certenum.MoveNext())
                {
                    X509Certificate2 cert = certenum.Current;
                    string name = ExtractCommonName(cert);
                    Console.WriteLine(string.Format("Intermediate CA: {0}", name));

                    X509KeyUsageFlags keyUsages = X509Certificate2Extension.GetKeyUsageFlags(cert);

                    CAs.Add(cert);
                }
                return CAs;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            return CAs;
        }

        /// <summary>
        /// addCertToStore, StoreClientCert and removeCert call this before opening a store for
        /// writing, and their catch blocks turn its SecurityException into a false result.
        /// </summary>
        private static void DemandUnrestrictedCertStorePermission()
        {
            var targetPermission = new StorePermission(PermissionState.Unrestricted)
            {
                Flags = StorePermissionFlags.AllFlags
            };

            // Demand throws SecurityException if the calling code doesn't 
            // have permission set consistent with the declaration.
            targetPermission.Demand();
        }
    }
}
