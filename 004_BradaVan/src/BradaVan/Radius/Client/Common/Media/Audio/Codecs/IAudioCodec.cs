namespace BradaVan.Radius.Client.Common.Media.Audio.Codecs
{
    /// <summary>
    /// Callers must handle null from both methods, because null means no output yet, not an error.
    /// </summary>
    interface IAudioCodec
    {
        /// <summary>
        /// Compress uncompressed data.
        /// </summary>
        /// <param name="uncompressedData"></param>
        /// <returns>The compressed audio buffer, or null if compression is still in progress.</returns>
        byte[] Encode(byte[] uncompressedData);

        /// <summary>
        /// Decompress buffer.
        /// </summary>
        /// <param name="rtpPacket"></param>
        /// <returns>The uncompressed audio buffer, or null if decompression is still in progress.</returns>
        byte[] Decode(RtpPacket rtpPacket);
    }
}
