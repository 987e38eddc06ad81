using System;

namespace BradaVan.Global.ExtensionClasses
{
    public static class GuidExtensions
    {
        /// <summary>
        /// Swaps the byte order of the first three fields, so that ToByteArray gives the bytes in
        /// the order the text form shows them (network order), and back again.
        /// </summary>
        public static Guid ToBigEndian(this Guid guid)
        {
            var b = guid.ToByteArray();
            Array.Reverse(b, 0, 4);
            Array.Reverse(b, 4, 2);
            Array.Reverse(b, 6, 2);
            return new Guid(b);
        }
    }
}
