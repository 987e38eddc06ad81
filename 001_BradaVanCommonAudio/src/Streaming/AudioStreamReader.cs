/*
 * Parses a RIFF/WAVE stream and pushes its audio to sinks as 16-bit stereo at 16 kHz. Read walks
 * the stream in order: the RIFF header, the fmt chunk, chunks up to data (loading any MNZS
 * ranges), the data in BufferSize blocks, and then the trailing chunks, where it looks for a CKOK
 * checksum flag. Each block is cut to whole block-align units, with the partial tail carried into
 * the next block. It is then decoded from A-law, mu-law or GSM when needed, duplicated to stereo
 * if mono, and upsampled if 8 kHz. Every read lands at the start of the shared _buffer, so each
 * parsed value must be taken out before the next read. Dispose sets _terminated, which ends the
 * loops and stops further sink calls.
 */
using BradaVan.Common.Audio.Codecs;
using BradaVan.Common.Audio.Codecs.Gsm;
using BradaVan.Common.Audio.Codecs.XLaw;
using BradaVan.Common.Audio.Effects.Resampling;
using BradaVan.Global.Tools;
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace BradaVan.Common.Audio.Streaming
{
    public class AudioStreamReader : IDisposable
    {
        private static readonly LogSource LS = LogSource.CreateNamed("AudioPlayback/AudioStreamReader");

        void Trc(string str, params object[] paras)
        {
            LS.WriteDebug(str,paras);
        }

        /// <summary>
        /// Size of _buffer, which is allocated on each Read. It is also the data block size and the
        /// upper limit for fmt and MNZS chunks, so set it before calling Read.
        /// </summary>
        public int BufferSize { get; set; } = 65536;

        /// <summary>
        /// Format tags compared with the first field of the fmt chunk. Any other tag passes through
        /// without decoding.
        /// </summary>
        const ushort WAVE_TYPE_ALAW = 6;
        const ushort WAVE_TYPE_MULAW = 7;
        const ushort WAVE_TYPE_GSM = 49;

        byte[] _buffer;
        Stream _stream;
        AudioStreamMetadata _audioMetaData;
        bool _is8kOnTheWire;
        uint _blockAlign;
        ushort _waveFormat;
        IAudioEventSink[] _audioEventDestinations;

        /// <summary>
        /// _remainder holds the trailing bytes that did not fill a whole block-align unit, and
        /// _remainderSize gives their count. They are prepended to the next block.
        /// </summary>
        int _remainderSize;
        byte[] _remainder;
        GSMConverter _codec;
        bool? _checksumResult;
        private readonly IUpsampler _upsampler = new NAudioUpsampler();

        /// <summary>
        /// Volatile so the read loops see a Dispose made on another thread.
        /// </summary>
        volatile bool _terminated;
        uint _sampleRate;

        /// <summary>
        /// Runs on the caller's thread until the stream is consumed or Dispose is called. Header
        /// and chunk errors throw InvalidDataException before any sink is notified, and a stream
        /// that ends too early throws from ReadFromStream.
        /// </summary>
        public void Read(Stream stream, IAudioEventSink[] audioEventDestinations)
        {
            Trc("Read to {0} audioEventDestinations...", audioEventDestinations.Length);

            _remainder = new byte[130];
            _terminated = false;
            _stream = stream;
            _buffer = new byte[BufferSize];
            _audioEventDestinations = audioEventDestinations;

            VerifyHeader();
            ReadFormatSubChunk();
            uint dataSize = SeekToStartOfData();
            // SeekToStartOfData either throws, returns the data size, or returns 0 after a Dispose
            // broke its loop. This check covers the last case before sinks are told the stream
            // started.
            if (_terminated)
            {
                return;
            }

            foreach (var dest in _audioEventDestinations)
            {
                dest.AudioStreamStart(_audioMetaData);
            }
            // The GSM decoder must exist before ReadAllSamples, because AlignSamplesAndMakeStereo
            // calls it for every block.
            if (_waveFormat == WAVE_TYPE_GSM)
            {
                _codec = new GSMConverter();
                _codec.Start(false, _audioMetaData.NumChannels == 2, 65536); // 65536 from testing, GSM frame length
            }

            try
            {
                if (_terminated)
                {
                    return;
                }
                // A false result means Dispose interrupted the data, so both the checksum scan and
                // AudioStreamStop are skipped.
                if (!ReadAllSamples(dataSize))
                {
                    return;
                }
                ReadChecksumResult();
            }
            finally
            {
                // Stops the GSM decoder even when reading throws or returns early. The null check
                // covers the case where Dispose has already released it.
                if (_waveFormat == WAVE_TYPE_GSM)
                {
                    _codec?.Stop();
                }
            }
            if (!_terminated)
            {
                foreach (var dest in _audioEventDestinations)
                {
                    dest.AudioStreamStop();
                }
            }
        }

        /// <summary>
        /// Reads the chunks after data until the stream ends, looking for a one-byte CKOK chunk: 0
        /// sets the result to false, 1 sets it to true, and any other value leaves it unchanged.
        /// Other chunks are skipped. Errors are logged and swallowed, and sinks still receive the
        /// result, which is null when no CKOK was seen.
        /// </summary>
        private void ReadChecksumResult()
        {
            uint chunkSize;
            string fourCC;
            Trc("Checking for CKOK result...");
            try
            {
                while (ReadWaveSubChunkHeader(out fourCC, out chunkSize))
                {
                    if ((fourCC == "CKOK") && (chunkSize == 1))
                    {
                        ReadFromStream(1);
                        switch (_buffer[0])
                        {
                            case 0:
                                Trc("Found: CKOK = BAD");
                                _checksumResult = false;
                                break;
                            case 1:
                                Trc("Found: CKOK = GOOD");
                                _checksumResult = true;
                                break;
                        }
                    }
                    else
                    {
                        Skip(chunkSize);
                    }
                }
                if (!_checksumResult.HasValue)
                {
                    Trc("CKOK chunk was not found.");
                }
            }
            catch (Exception e)
            {
                LS.WriteError("unexpected wave stream footer.");
                LS.WriteException(e);
            }
            if (!_terminated)
            {
                foreach (var dest in _audioEventDestinations)
                {
                    dest.ShowChecksumResult(_checksumResult);
                }
            }
        }

        /// <summary>
        /// Sets _terminated first so the reading thread's loops stop and make no more sink calls.
        /// The sinks are replaced with an empty array rather than null, so a loop already past its
        /// check does nothing. Exceptions during cleanup are swallowed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _terminated = true;
                _stream.Dispose();
                _audioEventDestinations = new IAudioEventSink[0]; // non-null, zero-length array
                if (_codec != null)
                {
                    _codec.Dispose();
                    _codec = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Bytes 0–3 must be "RIFF" and bytes 8–11 "WAVE"; the size field in bytes 4–7 is not
        /// checked.
        /// </summary>
        void VerifyHeader()
        {
            Trc("Verifying RIFF header");

            ReadFromStream(12); // first 12 bytes (ChunkId/ChunkSize as well as "WAVE")

            string chunkId = Encoding.Default.GetString(_buffer, 0, 4);
            if (chunkId != "RIFF")
            {
                throw new InvalidDataException("Not a RIFF file");
            }
            string format = Encoding.Default.GetString(_buffer, 8, 4);
            if (format != "WAVE")
            {
                throw new InvalidDataException("Not a WAVE file");
            }
        }
        /// <summary>
        /// Reads dataSize bytes as full blocks plus one shorter block. For example, 150000 bytes
        /// with BufferSize 65536 gives 2 blocks and an 18928-byte remainder. Returns false as soon
        /// as a Dispose is seen between blocks.
        /// </summary>
        private bool ReadAllSamples(uint dataSize)
        {
            Trc("ReadAllSamples() dataSize={0}", dataSize);

            uint blocks = (uint)(dataSize / BufferSize);
            uint remainder = (uint)(dataSize % BufferSize);
            Trc("Reading in {0} blocks of {1} bytes", blocks, BufferSize);
            if (remainder > 0)
            {
                Trc("Then reading a remainder of {0} bytes", remainder);
            }

            for (int block = 0; block < blocks; block++)
            {
                if (_terminated) return false;
                ReadAndSend(BufferSize);
            }
            if (_terminated) return false;
            if (remainder > 0)
            {
                ReadAndSend((int)remainder);
            }
            return !_terminated;
        }

        /// <summary>
        /// Reads exactly bytesToRead bytes into _buffer and turns them into stereo samples. For 8
        /// kHz input it doubles the rate, then hands the same array to every sink.
        /// </summary>
        private void ReadAndSend(int bytesToRead)
        {

            Trc("ReadAndSend() bytesToRead={0}", bytesToRead);

            ReadFromStream(bytesToRead);
            var outBuffer = AlignSamplesAndMakeStereo(_buffer, 0, bytesToRead);
            if (_sampleRate == 8000)
            {
                outBuffer = _upsampler.UpsampleStereoFrom8to16khz(outBuffer, 0, outBuffer.Length);
            }
            if (!_terminated)
            {
                foreach (var dest in _audioEventDestinations)
                {
                    dest.AudioStreamData(outBuffer);
                }
            }
        }

        /// <summary>
        /// Converts only whole block-align units. With a block align of 4, a call with 65535 bytes
        /// keeps 3 bytes back and converts 65532. A following call with 10 bytes becomes 13 with
        /// those 3 prepended, keeps 1 back and converts 12.
        /// </summary>
        private byte[] AlignSamplesAndMakeStereo(byte[] buffer, int offset, int size)
        {
            Trc("Aligning data to {0} bytes. Current remainder = {1}", _blockAlign, _remainderSize);
            int origSize = size;
            if (_remainderSize > 0)
            {
                size += _remainderSize;
                var prebuf = new byte[size];
                Buffer.BlockCopy(buffer, offset, prebuf, _remainderSize, origSize);
                Array.Copy(_remainder, 0, prebuf, 0, _remainderSize);
                buffer = prebuf;
                offset = 0;
            }

            _remainderSize = (int)(size % _blockAlign);
            int readyForAlaw = size - _remainderSize;
            // Saves the trailing partial unit for the next call; with no remainder this copies
            // nothing.
            Array.Copy(buffer, offset + size - _remainderSize, _remainder, 0, _remainderSize);
            if (_remainderSize > 0)
            {
                Trc("New remainder={0}", _remainderSize);
            }

            switch (_waveFormat)
            {
                case WAVE_TYPE_ALAW:
                    {
                        Trc("expanding ALAW");
                        var alawBuffer = new byte[readyForAlaw];
                        Array.Copy(buffer, alawBuffer, readyForAlaw);
                        // Decoding turns each 8-bit code into a 16-bit sample, so the byte count
                        // doubles. The mu-law case below works the same way.
                        ALaw.Decode(alawBuffer, out buffer);
                        readyForAlaw *= 2;
                        offset = 0;
                        break;
                    }
                case WAVE_TYPE_MULAW:
                    {
                        Trc("expanding MULAW");
                        var mulawBuffer = new byte[readyForAlaw];
                        Array.Copy(buffer, mulawBuffer, readyForAlaw);
                        MuLawDecoder.Decode(mulawBuffer, out buffer);
                        readyForAlaw *= 2;
                        offset = 0;
                        break;
                    }
                case WAVE_TYPE_GSM:
                    {
                        Trc("decompressing GSM");
                        buffer = _codec.Convert(buffer, offset, readyForAlaw);
                        readyForAlaw = buffer.Length;
                        offset = 0;
                        break;
                    }
            }

            byte[] outBuffer;

            // Two mono samples s0 s1 (4 bytes) become 8 bytes laid out as s0 s0 s1 s1, left and
            // right.
            if (_audioMetaData.NumChannels == 1)
            {
                // mono so double to make stereo
                outBuffer = new byte[readyForAlaw * 2];
                for (int n = 0; n < readyForAlaw / 2; n++)
                {
                    // add to both channels
                    outBuffer[n * 4] = buffer[offset + n * 2];
                    outBuffer[n * 4 + 1] = buffer[offset + n * 2 + 1];
                    outBuffer[n * 4 + 2] = buffer[offset + n * 2];
                    outBuffer[n * 4 + 3] = buffer[offset + n * 2 + 1];
                }
            }
            else
            {
                outBuffer = new byte[readyForAlaw];
                Array.Copy(buffer, offset, outBuffer, 0, readyForAlaw);
            }
            return outBuffer;
        }

        /// <summary>
        /// Scans chunk headers after fmt until it reaches the data chunk, then returns that chunk's
        /// size with the stream at its first byte. Sinks first receive an empty range set, which an
        /// MNZS chunk replaces. A missing data chunk throws.
        /// </summary>
        uint SeekToStartOfData()
        {
            Trc("SeekToStartOfData()");
            if (!_terminated)
            {
                foreach (var dest in _audioEventDestinations)
                {
                    dest.SetMinimizationRanges(new MinimizationRanges());
                }
            }
            string fourCC;
            while (true)
            {
                uint chunkSize;
                if (!ReadWaveSubChunkHeader(out fourCC, out chunkSize))
                {
                    throw new InvalidDataException("data sub chunk not found in WAVE file");
                }

                if (fourCC == "MNZS")
                {
                    if (chunkSize > _buffer.Length)
                    {
                        throw new InvalidDataException("minimization sub chunk too large in WAVE file");
                    }
                    var buf = new byte[chunkSize];
                    ReadFromStream((int)chunkSize);
                    Array.Copy(_buffer, buf, chunkSize);
                    var minimizationRanges = new MinimizationRanges();
                    // Each 8-byte entry holds a start and an end offset as two UInt32 values. Both
                    // are divided by wire bytes per sample × 160 × channels. At 8 kHz mono the
                    // divisor is 1 × 160 × 1 = 160, so offset 16000 becomes 100; for stereo at
                    // other rates it is 2 × 160 × 2 = 640.
                    if (buf.Length % 8 == 0)
                    {
                        for (int n = 0; n < buf.Length / 8; n++)
                        {
                            var startOffset = BitConverter.ToUInt32(buf, n * 8);
                            var endOffset = BitConverter.ToUInt32(buf, n * 8 + 4);
                            uint bytesPerSampleOnWire = (uint)(_is8kOnTheWire ? 1 : 2);
                            minimizationRanges.Add(new MinimizationRange
                            {
                                StartPos = startOffset / (bytesPerSampleOnWire * 160 * (uint)_audioMetaData.NumChannels),
                                EndPos = endOffset / (bytesPerSampleOnWire * 160 * (uint)_audioMetaData.NumChannels),
                            });
                        }
                        Trc("Num. Minimizations = {0} - Notifying audioEventDestinations...", minimizationRanges.Count);
                        if (!_terminated)
                        {
                            foreach (var dest in _audioEventDestinations)
                            {
                                dest.SetMinimizationRanges(minimizationRanges);
                            }
                        }
                        // The chunk body has already been read, so the Skip below must not run.
                        continue;
                    }
                }
                else if (fourCC == "data")
                {
                    // For GSM, 6500 bytes mono gives 6500 / 65 = 100, × 640 = 64000, / 2 = 32000
                    // samples. Other formats use chunk size / block align, e.g. 64000 / 4 = 16000.
                    // The count is doubled at 8 kHz because ReadAndSend upsamples to 16 kHz.
                    if (_waveFormat == WAVE_TYPE_GSM)
                    {
                        _audioMetaData.NumSamples = (int)((chunkSize / 65) * 640 / (2 * _audioMetaData.NumChannels));
                    }
                    else
                    {
                        _audioMetaData.NumSamples = (int)(chunkSize / _blockAlign);
                    }
                    if (_sampleRate == 8000)
                    {
                        _audioMetaData.NumSamples *= 2;
                    }
                    Trc("NumSamples = {0}", _audioMetaData.NumSamples);
                    return chunkSize; // chunk size
                }
                // Chunks not handled above are skipped by their declared size. A Dispose during
                // the scan ends the loop, and the method returns 0.
                Skip(chunkSize);
                if (_terminated)
                {
                    break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Skips chunks until "fmt ", throwing if the stream ends or data comes first. It then
        /// reads the format tag, channel count, sample rate, byte rate and block align from fixed
        /// offsets in the fmt body.
        /// </summary>
        void ReadFormatSubChunk()
        {
            Trc("ReadFormatSubChunk(): Going forward to 'fmt '...");

            string fourCC;
            uint chunkSize;
            while (true)
            {
                if (!ReadWaveSubChunkHeader(out fourCC, out chunkSize))
                {
                    throw new InvalidDataException("format sub chunk not found in WAVE file");
                }
                if (fourCC == "data")
                {
                    throw new InvalidDataException("data sub chunk is not preceeded by a fmt sub chunk in WAVE file");
                }
                if (fourCC == "fmt ")
                {
                    break;
                }
                Skip(chunkSize);
            }

            // The lower bound keeps the fields read below inside the chunk, and the upper bound
            // keeps the chunk within _buffer.
            if (chunkSize < 16 || chunkSize > _buffer.Length)
            {
                throw new InvalidDataException("invalid fmt sub chunk size in WAVE file");
            }
            ReadFromStream((int)chunkSize);
            _waveFormat = BitConverter.ToUInt16(_buffer, 0);
            uint numChannels = BitConverter.ToUInt16(_buffer, 2);
            _sampleRate = BitConverter.ToUInt32(_buffer, 4);
            uint byteRate = BitConverter.ToUInt32(_buffer, 8);
            _blockAlign = BitConverter.ToUInt16(_buffer, 12);
            uint bitsPerSample = BitConverter.ToUInt16(_buffer, 16);

            if (numChannels < 1 || numChannels > 2)
            {
                throw new InvalidDataException("unsupported channel count in WAVE file");
            }
            // A zero block align would cause a division by zero in AlignSamplesAndMakeStereo and
            // SeekToStartOfData.
            if (_blockAlign == 0)
            {
                throw new InvalidDataException("invalid block align in WAVE file");
            }
            if (_blockAlign > _remainder.Length)
            {
                _remainder = new byte[_blockAlign];
            }

            Trc("fmt found");
            Trc("Format={0}", _waveFormat);
            Trc("NumChannels={0}", numChannels);
            Trc("SampleRate={0}", _sampleRate);
            Trc("ByteRate={0}", byteRate);
            Trc("BitsPerSampe={0}", bitsPerSample);

            // BytesPerSecond describes the output rather than the wire. The factor 3 − channels
            // doubles it for mono, which becomes stereo, and the 8 kHz case doubles it again for
            // upsampling. For example, 8 kHz 16-bit mono with byte rate 16000 gives 16000 × 2 × 2
            // = 64000.
            _audioMetaData = new AudioStreamMetadata()
            {
                NumChannels = (int)numChannels,
                BytesPerSecond = (int)byteRate * (3 - (int)numChannels)
            };
            _is8kOnTheWire = _sampleRate == 8000;
            // only stereo is supported
            if (_is8kOnTheWire)
            {
                _audioMetaData.BytesPerSecond *= 2;
            }
        }

        /// <summary>
        /// Seeks when the stream allows it. Otherwise it reads and discards through _buffer, e.g.
        /// 150000 bytes as two 65536-byte reads and one 18928-byte read, which overwrites _buffer.
        /// </summary>
        void Skip(uint bytesToSkip)
        {
            Trc("Skipping {0} bytes forward", bytesToSkip);
            if (_stream.CanSeek)
            {
                _stream.Seek(bytesToSkip, SeekOrigin.Current);
            }
            else
            {
                int loops = (int)(bytesToSkip / _buffer.Length);
                for (int n = 0; n < loops; n++)
                {
                    ReadFromStream(_buffer.Length);
                }
                long remainder = bytesToSkip % _buffer.Length;
                if (remainder > 0)
                {
                    ReadFromStream((int)remainder);
                }
            }
        }
        /// <summary>
        /// Loops because Stream.Read can return fewer bytes than requested; the bytes always land
        /// at _buffer[0]. A zero-byte read means end of stream. The method then throws, or returns
        /// false when throwIfEmpty is false, possibly after some bytes have already arrived.
        /// </summary>
        bool ReadFromStream(int bytesToRead, bool throwIfEmpty = true)
        {
            Trc("ReadFromStream() bytesToRead={0} throwIfEmpty={1}", bytesToRead, throwIfEmpty);

            // for convenience of implementation, this class 
            // makes sure we don't get more data than the caller asks for
            int totalRead = 0;
            while (totalRead < bytesToRead)
            {
                var bytesRemaining = bytesToRead - totalRead;
                int read = _stream.Read(_buffer, totalRead, bytesRemaining);
                totalRead += read;
                if (read == 0)
                {
                    if (throwIfEmpty)
                    {
                        throw new Exception("No data");
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads a 4-character id and a UInt32 size. It returns false at end of stream instead of
        /// throwing, which is how ReadChecksumResult detects the end and the other scans detect a
        /// missing chunk.
        /// </summary>
        bool ReadWaveSubChunkHeader(out string id, out uint size)
        {
            Trc("Reading next subchunk header...");

            id = "";
            size = 0;
            if (!ReadFromStream(8, false))
            {
                return false;
            }
            id = Encoding.Default.GetString(_buffer, 0, 4);
            size = BitConverter.ToUInt32(_buffer, 4);
            Trc("found fourcc={0} size={1}", id, size);
            return true;

        }
    }
}
