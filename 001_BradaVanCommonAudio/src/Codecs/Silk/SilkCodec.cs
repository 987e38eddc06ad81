/*
 * Wraps a native SILK decoder library: the constructor reserves a native decoder slot whose id
 * every later call passes back, and Dispose releases it. TryDecode decodes one packet into a
 * shared output buffer and copies out only the bytes produced, updating success and failure
 * counters that the Ssi node shows. TryDecodeStream parses a "#!SILK\n" container: after the tag,
 * each record is a two-byte big-endian length, four bytes that are skipped, then the payload.
 * Decoded PCM is written to the output between a WAV header for 16 kHz 16-bit mono and the final
 * header update.
 */
using BradaVan.Common.Ssi;
using System.Runtime.InteropServices;
using BradaVan.Common.Audio.WaveFile;
using BradaVan.Common.Audio.WaveFile.Hash;
using BradaVan.Global.ExtensionClasses;
using BradaVan.Global.FileIO;
using BradaVan.Global.Tools;
using System;
using System.IO;

namespace BradaVan.Common.Audio.Codecs.Silk;

public class SilkCodec : ISsiObject, IDisposable
{
    public string DisplayName => "SILK Codec";
    public Guid SsiObjectId { get; } = Guid.NewGuid();

    private static readonly LogSource LS = LogSource.CreateDefault();

    #region DLLImports

    [DllImport("Silk.dll")]
    public static extern int get_num_available_decoders();

    [DllImport("Silk.dll")]
    public static extern int get_max_decoders();

    [DllImport("Silk.dll")]
    public static extern int allocate_decoder(int apiSampleRate, int frameSize, int framesPerPacket);

    [DllImport("Silk.dll")]
    public static extern int free_decoder(int id);


    /// <summary>
    /// decode() frames from an array of 1 or more encoded SILK frames
    /// </summary>
    /// <param name="id">ID of the normal channel you're generating samples for</param>
    /// <param name="input">Pointer to input payload, up to "framesPerPacket" frames. All frames must have identical frameSize</param>
    /// <param name="inputSize">number of bytes in input</param>
    /// <param name="output">output payload (decoded PCM data)</param>
    /// <param name="outputSize">maximum space in output</param>
    /// <returns>Number of samples (_NOT_ bytes) decoded, or -1 on error</returns>
    [DllImport("Silk.dll")]
    public static extern int decode(int id, byte[] input, int inputSize, byte[] output, int outputSize);

    #endregion
    /// <summary>
    /// Allocation happens here, so a failed allocation leaves a negative id that TryDecode checks
    /// before calling the native decoder.
    /// </summary>
    public SilkCodec()
    {
        _id = Allocate();
        _output = new byte[16000];
    }

    #region Ssi

    /// <summary>
    /// The attributes are lambdas, so the counters and native slot usage are read when the node is
    /// queried, not when it is filled.
    /// </summary>
    public void FillSsiNode(ISsiNode node)
    {
        node.AddAttribute("Codec ID", () => _id);
        node.AddAttribute("Resources Available", () => $"{get_num_available_decoders()}/{get_max_decoders()}");
        node.AddAttribute("Num. Frames Decoded", () => _numFramesDecoded);
        node.AddAttribute("Num. Frames Failed", () => _numFramesFailedToDecode);  
        node.AddAction("TestAllocate", TestAllocate);      
    }

    #endregion

    /// <summary>
    /// Allocates another native decoder on demand from the Ssi action; the returned id is not
    /// stored.
    /// </summary>
    private void TestAllocate()
    {
        this.Allocate();
    }

    /// <summary>
    /// Arguments follow the native signature: API sample rate 16000, frame size 3200, up to 5
    /// frames per packet.
    /// </summary>
    private int Allocate()
    {
        return allocate_decoder(16000, 3200, 5);
    }

    public bool TryDecode(byte[] encodedBuffer, out byte[] samples)
    {
        if (_id < 0)
        {
            LS.WriteWarning("No functioning SILK codec available");
            samples = Array.Empty<byte>();
            return false;
        }

        CheckDisposed();
        // The native call returns a sample count, not a byte count, and writes into the reused
        // _output buffer, so concurrent calls on one instance share it.
        var numOutputSamples = decode(_id, encodedBuffer, encodedBuffer.Length, _output, _output.Length);
        if (numOutputSamples <= 0)
        {
            LS.WriteError("SILK error (no samples returned)");
            samples = Array.Empty<byte>();
            _numFramesFailedToDecode.Increment();
            return false;
        }

        // Samples are 16-bit, so 320 samples become 640 bytes; the copy keeps later decodes from
        // overwriting returned data.
        samples = _output.GetSubset(0, numOutputSamples*2);
        _numFramesDecoded.Increment();
        return true;
    }

    public bool TryDecodeFile(string inputFileName, string outputFileName)
    {
        using var inputStream = System.IO.File.OpenRead(inputFileName);
        using var outputStream = System.IO.File.Create(outputFileName);
        return TryDecodeStream(inputStream, outputStream);
    }

    public bool TryDecodeStream(Stream inputStream, Stream outputStream)
    {
        var header = new[] { (byte)'#', (byte)'!', (byte)'S', (byte)'I', (byte)'L', (byte)'K', (byte)'\n' };
        var buffer = new byte[8192];
        if (inputStream.Read(buffer, 0, header.Length) != header.Length)
        {
            return false;
        }

        if (!header.UnsafeCompare(buffer.GetSubset(0, header.Length)))
        {
            return false;
        }

        WaveFileHeaderWriter.WriteHeader(outputStream, ContentFormat.Audio16K16PcmMono);
        do
        {
            // Big-endian length: bytes 0x01, 0x40 give 256 + 64 = 320; ReadByte returns -1 at end
            // of stream, which makes the sum negative when the first byte is missing.
            var packetLength = (inputStream.ReadByte() * 256) + inputStream.ReadByte();
            if (packetLength < 0 || packetLength > 8192)
            {
                return false;
            }

            // These four bytes are read into the buffer and then overwritten by the payload, so
            // they are skipped.
            if (inputStream.Read(buffer, 0, 4) != 4)
            {
                return false;
            }

            if (inputStream.Read(buffer, 0, packetLength) != packetLength)
            {
                return false;
            }

            // A packet that fails to decode is dropped and the loop continues, so one bad packet
            // does not abort the file.
            if (this.TryDecode(buffer.GetSubset(0, packetLength), out var decoded))
            {
                outputStream.Write(decoded, 0, decoded.Length);
            }
        } while (!inputStream.AtEof());

        // Completes the WAV header once the total PCM length is known.
        WaveFileHeaderWriter.FinishFile(outputStream, ContentFormat.Audio16K16PcmMono, new NullHashCalculator(), null);
        return true;
    }

    /// <summary>
    /// Calls CheckDisposed first, so a second Dispose throws ObjectDisposedException instead of
    /// freeing the id again.
    /// </summary>
    public void Dispose()
    {
        CheckDisposed();
        free_decoder(_id);
        _disposed = true;
    }

    private void CheckDisposed()
    {
        if (_disposed)
        {
            throw new ObjectDisposedException(nameof(SilkCodec));
        }
    }

    private readonly int _id;
    private volatile bool _disposed;
    private long _numFramesDecoded;
    private long _numFramesFailedToDecode;
    /// <summary>
    /// Holds 16000 bytes, which limits one decode to 8000 16-bit samples.
    /// </summary>
    private readonly byte[] _output;
}
