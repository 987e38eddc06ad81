/*
 * Turns a string or byte array into an MD5 digest written as 32 uppercase hex digits.
 */
using System.Security.Cryptography;
using System.Text;
using System.Linq;

namespace BradaVan.Global.Crypto
{
    public static class Md5Hasher
    {
        public static string CalculateMD5Hash(string input)
        {
            // ASCII encoding turns each non-ASCII character into '?' before hashing, so such
            // strings can share a hash.
            return CalculateMD5Hash(Encoding.ASCII.GetBytes(input));
        }

        public static string CalculateMD5Hash(byte[] inputBytes)
        {
            // step 1, calculate MD5 hash from input
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            foreach (var t in hash)
            {
                // X2 gives two uppercase hex digits per byte, e.g. 0x0A becomes "0A".
                sb.Append(t.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
