/*
 * Opens a firmware package file, checks it and serves its blocks. The constructor first verifies
 * an MD5 stored in the header against the whole file. It then reads the identifier, version name
 * and record count, skips to the end of the 512-byte header, and loads one 32-byte directory entry
 * per block: an offset and length packed into a ulong, a 16-byte hash and a compression flag.
 * MasterHash is the MD5 of all block hashes in order. The file stays open for shared reading until
 * Dispose; GetBlocks seeks into it by directory index, and GetCompleteImage writes all blocks in
 * order, gunzipping flagged ones.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Linq;
using System.Text;

namespace BradaVan.Radius.Client.Common.Admin.Firmware
{
    class FirmwareProvider : IFirmwareProvider, IDisposable
    {
        // ReSharper disable once InconsistentNaming
        static readonly string IDENT_STRING_AND_VERSION = "RADIUSFWA";
        // disk format settings
        const int HEADER_SIZE   = 512;
        const int DIR_ENTRY_SIZE= 32;
        // other fields
        readonly int        _numRecords;
        readonly ulong[]    _directory;
        readonly FileStream _fs;

        // interface properies
        public FirmwareInfo FwInfo { get; } = new FirmwareInfo();

        // constructor
        internal FirmwareProvider(string fileName)
        {
            // CheckMD5 runs before the stream is opened and reads the file on its own, so a
            // damaged file is rejected before any header parsing.
            CheckMD5(fileName);
            _fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            // read header and extract part no, version must be equal to IDENT_STRING_AND_VERSION
            byte[] buffer = ReadBuffer(IDENT_STRING_AND_VERSION.Length);
            if (IDENT_STRING_AND_VERSION != Encoding.ASCII.GetString(buffer))
            {
                throw new Exception("File is corrupted (IS)");
            }
            // extract version name 
            byte[] tmp = ReadBuffer(16);
            FwInfo.VersionName = Encoding.ASCII.GetString(tmp).Trim();
            _numRecords = ReadInt();
            // Rejects counts whose directory would not fit after the header; for a 1024-byte file
            // at most (1024 - 512) / 32 = 16 records pass.
            if (_numRecords < 0 || _numRecords > (_fs.Length - HEADER_SIZE) / DIR_ENTRY_SIZE)
            {
                throw new Exception("File is corrupted (NR)");
            }
            // These 16 bytes are the MD5 field at offsets 29 to 44, after the 9 identifier, 16
            // version and 4 count bytes; the next read skips the rest of the 512-byte header.
            ReadBuffer(16);
            ReadBuffer(HEADER_SIZE - (int)_fs.Position);
            _directory = new ulong[_numRecords];
            FwInfo.Blocks = new BlockInfo[_numRecords];
            for (int i = 0; i < _numRecords; i++)
            {
                // read index
                _directory[i] = (ulong)ReadInt() << DIR_ENTRY_SIZE | (uint)ReadInt();
                tmp = ReadBuffer(16);
                // Each entry is 8 packed bytes, a 16-byte hash, one flag byte (1 means
                // gzip-compressed) and 7 padding bytes, 32 in total.
                FwInfo.Blocks[i] = new BlockInfo(tmp, _fs.ReadByte() == 1);
                ReadBuffer(7);
            }
            // Block hashes are concatenated in directory order before hashing, so MasterHash
            // changes if any block hash or their order changes.
            MemoryStream ms = new MemoryStream(_numRecords * 16);
            foreach (var b in FwInfo.Blocks)
                ms.Write(b.Hash, 0, 16); 
            ms.Position = 0;
            FwInfo.MasterHash = MD5.Create().ComputeHash(ms);
        }
        /// <summary>
        /// Checks MD in file and throws exception if wrong
        /// </summary>
        void CheckMD5(string fileName)
        {
            // The whole file is loaded into memory; bytes 29 to 44 hold the digest, which must
            // equal the MD5 of the file with those 16 bytes set to zero.
            byte[] buf = File.ReadAllBytes(fileName);
            byte[] md = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                // extract & erase md
                md[i]   = buf[29 + i];
                buf[29 + i]= 0;
            }
            if(!(MD5.Create().ComputeHash(buf).SequenceEqual(md))) 
            {
                throw new Exception("File is currupted (MD)");
            }
        }
        int ReadInt()
        {
            // Reads four bytes in the machine's byte order, little-endian on usual platforms.
            return BitConverter.ToInt32(ReadBuffer(4), 0);
        }

        byte[] ReadBuffer(int length)
        {
            var buffer = new byte[length];
            // A short read, such as one reaching end of file, is reported as corruption.
            if (_fs.Read(buffer, 0, buffer.Length) != buffer.Length)
            {
                throw new Exception("File is corrupted (RB)");
            }
            return buffer;
        }
        /// <summary>
        /// Loads image fragments and places results in blocks
        /// </summary>
        /// <param name="indexes">indexes</param>
        /// <returns>List</returns>
        public List<byte[]> GetBlocks(int[] indexes)
        {
            var blocks = new List<byte[]>();
            // Block offsets are relative to the end of the directory, not to the start of the
            // file.
            long dir = HEADER_SIZE + (long)DIR_ENTRY_SIZE * _numRecords;
            foreach (int idx in indexes)
            {
                // An out-of-range index makes the whole call return null, dropping any blocks
                // already read.
                if ((idx < 0) || (idx >= _numRecords))
                {
                    return null;
                }
                var qword = _directory[idx];
                // Example: entry 0x0000010000000200 gives offset 256 and length 512; with 2
                // records the directory ends at 512 + 64 = 576, so the block is read from byte
                // 832.
                ulong ofs = qword >>  32;
                ulong len = qword & 0xFFFFFFFF;
                long pos = dir + (long)ofs;
                // Checks that the block lies wholly inside the file and fits in an int-sized array
                // before seeking.
                if (pos > _fs.Length || (long)len > _fs.Length - pos || len > int.MaxValue)
                {
                    throw new Exception("File is corrupted (BL)");
                }
                // Each block seeks explicitly, so indexes may come in any order or repeat; the
                // shared stream position is moved. Returned data is raw, still compressed if
                // flagged.
                _fs.Position = pos; 
                byte[] buffer = ReadBuffer((int)len);
                blocks.Add(buffer);
            }
            return blocks;
        }

        /// <summary>
        /// Get complete update image
        /// </summary>
        public void GetCompleteImage(Stream s)
        {
            var idx = new List<int>();
            for (int i = 0; i < _numRecords; i++)
            {
                idx.Add(i);
            }
            // All indexes here are in range, so GetBlocks does not return null; with zero records
            // nothing is written.
            var blocks = GetBlocks(idx.ToArray());
            for (int i = 0; i < _numRecords; i++)
            {
                var buf = blocks[i];
                if (FwInfo.Blocks[i].IsCompressed)
                {
                    buf = Decompress(buf);
                }
                s.Write(buf, 0, buf.Length);
            }
        }
        /// <summary>
        /// Extrats raw data from compressed gzip block
        /// </summary>
        /// <param name="data">data</param>
        public static byte[] Decompress(byte[] data) 
        {
            if (data == null || data.Length < 4)
            {
                throw new Exception("File is corrupted (DC)");
            }
            var originalSizeArray = new byte[4];
            // A gzip stream ends with the uncompressed size modulo 2^32 as a 32-bit value, which
            // sizes the output buffer; sizes of 2 GiB or more read as negative and are rejected
            // below.
            Array.Copy(data, data.Length - 4, originalSizeArray, 0, 4);
            int   organalSize = BitConverter.ToInt32(originalSizeArray, 0);
            if (organalSize < 0)
            {
                throw new Exception("File is corrupted (DC)");
            }
            byte[] temp = new byte[organalSize];
            // Use MemoryStreams to read/write compressed data
            using (MemoryStream memoryStream = new MemoryStream(data))
            {
                using (var objgzip = new GZipStream(memoryStream, CompressionMode.Decompress))
                {
                    // Decompress into temp buffer
                    int read = 0;
                    // Loops because one Read may return fewer bytes than asked; if the stream ends
                    // early the rest of temp stays zero.
                    while (read < organalSize)
                    {
                        int n = objgzip.Read(temp, read, organalSize - read);
                        if (n == 0)
                            break;
                        read += n;
                    }
                }
            }
            return temp;
        }
        public void Dispose()
        {
            // After this, GetBlocks and GetCompleteImage can no longer read the file.
            _fs.Dispose();
        }       
    }
}
