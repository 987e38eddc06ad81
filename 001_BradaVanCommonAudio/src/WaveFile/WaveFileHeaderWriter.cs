/*
 * Writes and completes WAV files on a stream. WriteHeader emits a 16-byte prefix with a zeroed
 * RIFF size, followed by a fixed byte block for the format; the caller then appends the sample
 * bytes. FinishFile appends optional extra chunks and a hash chunk, then seeks back to fill in the
 * RIFF size and the data length in the last four bytes of the format block.
 */
using System;
using System.IO;
using System.Text;
using BradaVan.Common.Audio.WaveFile.Hash;

namespace BradaVan.Common.Audio.WaveFile;

public static class WaveFileHeaderWriter
{
    /// <summary>
    /// The literal is 16 ASCII characters, hence 16 bytes, with the RIFF size as four zero bytes at
    /// offset 4; FinishFile's offsets rely on this length.
    /// </summary>
    private static readonly byte[] HeaderBytes = Encoding.Default.GetBytes("RIFF\0\0\0\0WAVEfmt ");
    public static void WriteHeader(Stream writerStream, ContentFormat format)
    {
        writerStream.Write(HeaderBytes, 0, HeaderBytes.Length);
        var formatHeader = GetFormatHeader(format);
        writerStream.Write(formatHeader, 0, formatHeader.Length);
    }

    private static byte[] GetFormatHeader(ContentFormat format)
    {
        // Only the seven listed formats have a block; any other ContentFormat, such as stereo PCM
        // or stereo GSM, throws here and in FinishFile.
        switch (format)
        {
            case ContentFormat.Audio8K16PcmMono:
                return new byte[] { 18, 0, 0, 0, 1, 0, 1, 0, 64, 31, 0, 0, 128, 62, 0, 0, 2, 0, 16, 0, 0, 0, 100, 97, 116, 97, 0, 0, 0, 0 };
            case ContentFormat.Audio16K16PcmMono:
                return new byte[] { 18, 0, 0, 0, 1, 0, 1, 0, 128, 62, 0, 0, 0, 125, 0, 0, 2, 0, 16, 0, 0, 0, 100, 97, 116, 97, 0, 0, 0, 0 };
            case ContentFormat.AudioGsmMono:
                return new byte[] { 20, 0, 0, 0, 49, 0, 1, 0, 64, 31, 0, 0, 89, 6, 0, 0, 65, 0, 0, 0, 2, 0, 64, 1, 100, 97, 116, 97, 0, 0, 0, 0 };
            case ContentFormat.AudioMuLawMono:
                return new byte[] { 18, 0, 0, 0, 7, 0, 1, 0, 64, 31, 0, 0, 64, 31, 0, 0, 1, 0, 8, 0, 0, 0, 100, 97, 116, 97, 0, 0, 0, 0 };
            case ContentFormat.AudioMuLawStereo:
                return new byte[] { 18, 0, 0, 0, 7, 0, 2, 0, 64, 31, 0, 0, 128, 62, 0, 0, 2, 0, 8, 0, 0, 0, 100, 97, 116, 97, 0, 0, 0, 0 };
            case ContentFormat.AudioALawMono:
                return new byte[] { 18, 0, 0, 0, 6, 0, 1, 0, 64, 31, 0, 0, 64, 31, 0, 0, 1, 0, 8, 0, 0, 0, 100, 97, 116, 97, 0, 0, 0, 0 };
            case ContentFormat.AudioALawStereo:
                return new byte[] { 18, 0, 0, 0, 6, 0, 2, 0, 64, 31, 0, 0, 128, 62, 0, 0, 2, 0, 8, 0, 0, 0, 100, 97, 116, 97, 0, 0, 0, 0 };
            default:
                throw new ArgumentException($"Invalid format {format}", nameof(format));
        }
    }

    /// <summary>
    /// Expects the stream positioned at its end after the samples, because chunks are written at
    /// the current position; it also needs Length and seeking.
    /// </summary>
    public static void FinishFile(Stream stream, ContentFormat contentFormat, IHashCalculator hashCalculator, byte[]? additionalChunks = null)
    {
        var formatHeaderSize = GetFormatHeader(contentFormat).Length;
        // Measured before anything is appended, so it counts only the sample bytes, e.g. a 30-byte
        // block and stream length 8046 give 8046 - 46 = 8000.
        var dataLen = (int)stream.Length - (16 + formatHeaderSize);

        // write additional chunks
        if (additionalChunks != null)
        {
            stream.Write(additionalChunks!, 0, additionalChunks!.Length);
        }

        // write hash chunk
        if (hashCalculator.CanHash && hashCalculator.Hash != null)
        {
            stream.Write(Encoding.Default.GetBytes(hashCalculator.SubChunkId), 0, 4);
            // For the signed calculator, reading Hash in the check above has already signed and
            // cached the signature, so these reads reuse it.
            byte[] hashLenBytes = BitConverter.GetBytes(hashCalculator.Hash.Length);
            stream.Write(hashLenBytes, 0, 4);
            stream.Write(hashCalculator.Hash, 0, hashCalculator.Hash.Length);
        }

        // Write RIFF length
        var riffLen = (int)stream.Length - 8;
        stream.Position = 4;
        var riffLenBytes = BitConverter.GetBytes(riffLen);

        stream.Write(riffLenBytes, 0, 4);

        // Write data length
        var dataLenOffset = 16 + formatHeaderSize - 4;
        stream.Position = dataLenOffset;
        var dataLenBytes = BitConverter.GetBytes(dataLen);

        // The stream is left positioned just after this field, not at its end.
        stream.Write(dataLenBytes, 0, 4);
    }
}
