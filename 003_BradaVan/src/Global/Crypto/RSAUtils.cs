/*
 * Encrypts and decrypts byte arrays with RSA using key parameters supplied by the caller, creating
 * a fresh RSACryptoServiceProvider for each call, plus a round-trip console check.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BradaVan.Global.Crypto
{
    public class RSAUtils
    {
        /// <summary>
        /// Generates a key pair, encrypts a UTF-16 string with the public part and decrypts it with
        /// the private part, both with PKCS#1 v1.5 padding. If encryption fails, RSAEncrypt returns
        /// null and the Decrypt call then throws ArgumentNullException, which prints "Encryption
        /// failed."
        /// </summary>
        public static void TestRSACrypt()
        {
            try
            {
                UnicodeEncoding ByteConverter = new UnicodeEncoding();
                byte[] dataToEncrypt = ByteConverter.GetBytes("Data to Encrypt");
                byte[] encryptedData;
                byte[] decryptedData;

                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    encryptedData = RSAEncrypt(dataToEncrypt, RSA.ExportParameters(false), false);
                    decryptedData = RSADecrypt(encryptedData, RSA.ExportParameters(true), false);
                    Console.WriteLine("Decrypted plaintext: {0}", ByteConverter.GetString(decryptedData));
                }
            }

            catch (ArgumentNullException)
            {
                Console.WriteLine("Encryption failed.");
            }

        }

        /// <summary>
        /// Only public parameters are needed. A CryptographicException, such as data too long for
        /// the key, prints its message and yields null.
        /// </summary>
        public static byte[] RSAEncrypt(byte[] DataToEncrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                byte[] encryptedData;

                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    RSA.ImportParameters(RSAKeyInfo);
                    encryptedData = RSA.Encrypt(DataToEncrypt, DoOAEPPadding);
                }
                return encryptedData;
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// RSAKeyInfo must include the private parameters; on a CryptographicException the full
        /// exception is printed and null is returned.
        /// </summary>
        public static byte[] RSADecrypt(byte[] DataToDecrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                byte[] decryptedData;
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    RSA.ImportParameters(RSAKeyInfo);
                    decryptedData = RSA.Decrypt(DataToDecrypt, DoOAEPPadding);
                }
                return decryptedData;
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }


    }
}
