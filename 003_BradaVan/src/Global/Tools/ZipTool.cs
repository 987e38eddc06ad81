/*
 * Decompresses a complete GZIP buffer in memory and returns the uncompressed bytes.
 */
using System.IO;
using System.IO.Compression;

namespace BradaVan.Global.Tools
{
    public static class ZipTool
    {
        /// <summary>
        /// Un-GZIPs a whole buffer.
        /// </summary>
        public static byte[] DecompressBytes(byte[] data)
        {
            using var result = new MemoryStream();
            // Disposing the GZipStream also disposes the input MemoryStream it wraps.
            using (var gzip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                gzip.CopyTo(result);
            return result.ToArray();
        }
    }
}
