/*
 * Hands out increasing sequence numbers and stores the latest one in a file under the product's
 * app-data folder. The constructor loads the stored value, and each Next call increments it
 * atomically. The new value is then written from a background task, with a lock so writes never
 * overlap.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Common.Ssi;

namespace BradaVan.Global.Tools
{
    public class CallSeqSource : ISsiObject
    {
        public Guid SsiObjectId { get; } = Guid.NewGuid();

        public string DisplayName => "Call Seq Source";

        long _lastCallSeq;
        readonly string _lastCallNumberFileName;

        readonly object _writeLock;

        public void FillSsiNode(ISsiNode node)
        {
            // Attributes are passed as lambdas over the fields rather than as values taken now.
            node.AddAttribute("Next Number", () => _lastCallSeq + 1);
            node.AddAttribute("File Name", () => _lastCallNumberFileName);
        }

        public CallSeqSource(string productName, string fileName)
        {
            _lastCallSeq = 0;
            _lastCallNumberFileName = BradaVanFolders.AppDataFileName(productName, fileName);
            _writeLock = new object();

            if (File.Exists(_lastCallNumberFileName))
            {
                var content = File.ReadAllBytes(_lastCallNumberFileName);
                // A missing file, or one shorter than four bytes, leaves the sequence at 0, so the
                // first Next returns 1. Only the first four bytes are read.
                if (content.Length >= sizeof (int))
                    _lastCallSeq = BitConverter.ToInt32(content, 0);
            }
        }

        public long Next()
        {
            // The atomic increment gives concurrent callers distinct values without taking the
            // write lock.
            var next = Interlocked.Increment(ref _lastCallSeq);

            // Next returns without waiting for the file write.
            Task.Factory.StartNew(() =>
            {
                lock (_writeLock)
                {
                    for (var i = 0; i < 3; i++)
                    {
                        try
                        {
                            // OpenOrCreate doesn't truncate, so the write overwrites the file's
                            // leading bytes in place.
                            using (var file = new FileStream(_lastCallNumberFileName, FileMode.OpenOrCreate, FileAccess.Write))
                            {
                                // Only the first sizeof(uint) = 4 bytes of the 8-byte long are
                                // written, which matches the four-byte ToInt32 read in the
                                // constructor.
                                file.Write(BitConverter.GetBytes(next), 0, sizeof(uint));
                                file.Flush();
                            }
                        }
                        catch
                        {
                            // A write attempt that throws waits 500 ms before the next attempt.
                            Thread.Sleep(500);
                        }
                    }
                }
            });

            return next;
        }
    }
}
