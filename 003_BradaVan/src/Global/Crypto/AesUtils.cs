using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BradaVan.Global.Crypto
{
    public class AesUtils
    {
        /// <summary>
        /// Key must be 16, 24 or 32 bytes and IV 16 bytes, or the Aes setters throw. With the
        /// default PKCS7 padding the output is rounded up to the next 16 bytes, so 20 bytes of
        /// input give 32.
        /// </summary>
        public static byte[] EncryptStringToBytes_Aes(byte[] plainText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("IV");
            byte[] encrypted;

            // Create an Aes object
            // with the specified key and IV.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                aesAlg.Mode = CipherMode.CBC;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for encryption.
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // Disposing the writer closes the CryptoStream, which writes the final
                        // padded block. That is why ToArray runs after this block; a MemoryStream
                        // still allows ToArray once closed.
                        using (var writer = new BinaryWriter(csEncrypt))
                        {
                            writer.Write(plainText, 0, plainText.Length);
                        }

                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;

        }

        public static byte[] DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length <= 0)
                throw new ArgumentNullException("cipherText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("IV");

            // Create an Aes object
            // with the specified key and IV.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                aesAlg.Mode = CipherMode.CBC;

                // Create a decryptor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                using (MemoryStream msPlain = new MemoryStream())
                {
                    using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                    {
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            int c;
                            // ReadByte returns -1 at the end, and padding is stripped on the last
                            // block. A wrong key, a wrong IV or damaged data normally throws
                            // CryptographicException here.
                            while ((c = csDecrypt.ReadByte()) > -1)
                            {
                                msPlain.WriteByte((byte)(c & 0xFF));
                            }
                        }
                    }
                    return msPlain.ToArray();
                }
            }
        }

        /// <summary>
        /// Get AES KEY from passwd, use SHA256 (32 byte)
        /// </summary>
        /// <param name="passwd"></param>
        /// <returns></returns>
        static public byte[] GetKeyFromPassword(string passwd)
        {
            Byte[] passwdbuf = Encoding.UTF8.GetBytes(passwd);
            SHA256CryptoServiceProvider md = new SHA256CryptoServiceProvider();
            Byte[] hashKey = md.ComputeHash(passwdbuf);

            // A SHA-256 digest is always 32 bytes, so the whole hash becomes an AES-256 key. A
            // null password throws in GetBytes.
            byte[] key = new byte[32];

            Array.Copy(hashKey, 0, key, 0, 32);
            return key;
        }

    }
}
