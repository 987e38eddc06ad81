/*
 * Lets any number of LogWriter instances share one static queue, which is consumed by a single
 * long-running task that writes each item through the instance that queued it. Write only
 * enqueues, so callers never wait on the disk. On the writer thread, each instance reopens the
 * newest matching file in its folder, rolls to a new timestamped file past the size limit, prunes
 * old files, and forwards each chunk to an optional LogSender. LoadConfigFromFile copies some
 * settings into the shared config and rebuilds the sender.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Global.Configuration;
using static System.IO.Path;

namespace BradaVan.Global.Tools
{
    public class LogWriter : IDisposable
    {
        internal string LastError { get; private set; }
        public LogConfig Config => _cfg;

        readonly LogConfig _cfg;
        LogSender _logSender;
        int _instanceCnt;
        LogFile _currentFile;
        string _currentFolder;
        bool _isDisposed;

        /// <summary>
        /// Shared by every instance, so the queue limit in Write counts lines from all writers
        /// together.
        /// </summary>
        static readonly BlockingCollection<LogItem> Queue = new BlockingCollection<LogItem>();
        /// <summary>
        /// Started when the type is first used. There is a single consumer, so items are written in
        /// the order they were queued.
        /// </summary>
        static readonly Task WriterTask = Task.Factory.StartNew(WriterExecute, TaskCreationOptions.LongRunning);

        //-----------------------  Static  Area  -----------------------

        static void WriterExecute()
        {
            try
            {
                Thread.CurrentThread.Name = "LogWriter";
                // Blocks while the queue is empty. The loop ends only after CompleteAdding is
                // called and the remaining items are drained.
                foreach (var item in Queue.GetConsumingEnumerable())
                {
                    try
                    {
                        item.Writer.InternalWriterExecute(item.Data);
                    }
                    catch (Exception e)
                    {
                        // One failing item is reported to the event log, and the thread pauses 5 s
                        // before the next item, which slows repeated failures.
                        Log.WriteErrorToEventLog("Error writing log line: " + e.Message);
                        Thread.Sleep(5000);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteErrorToEventLog("Logger loop was abandoned: " + e.Message);
            }
        }

        void InternalWriterExecute(byte[] data)
        {
            // Items queued before disposal are dropped.
            if (_isDisposed)
                return;

            // A file opened before the folder was changed is left for one in the new folder.
            if (_currentFile != null && _currentFolder != LogFolder)
            {
                _currentFile.Dispose();
                _currentFile = null;
            }

            // The first item after startup or a folder change tries to continue the newest
            // existing file rather than starting a new one.
            if (_currentFile == null)
            {
                _currentFolder = LogFolder;
                OpenLastFile();
            }

            // The limit is in megabytes: MaxFileSizeInMb = 10 means rolling over past 10 × 1024 ×
            // 1024 = 10,485,760 bytes.
            if (_currentFile == null || _currentFile.Size > _cfg.MaxFileSizeInMb * 1024 * 1024)
            {
                CreateNewFile();
            }

            // CreateNewFile leaves no file when creation throws, and this item is then lost.
            if (_currentFile == null)
                return;

            _currentFile.Write(data, _cfg.FlushEveryLine);
            // The sender gets the same bytes, after the file write.
            _logSender?.Send(data);
        }

        public LogWriter(LogConfig cfg)
        {
            _cfg = cfg;
            // A counter of 0 means file names carry no instance number.
            _instanceCnt = 0;
            ApplyConfig();
        }

        internal static void Shutdown()
        {
            try
            {
                Queue.CompleteAdding();
                // Waits at most 5 s for the queue to drain. Anything still queued after that isn't
                // written.
                WriterTask.Wait(5000);
            }
            catch (Exception e)
            {
                Log.WriteErrorToEventLog("Error shutting down logger: " + e.Message);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            // Set before the file is closed, so Write and the writer thread ignore later items.
            _isDisposed = true;
            if (_currentFile != null)
            {
                _currentFile.Dispose();
                _currentFile = null;
            }
        }

        void CreateNewFile()
        {
            if (_currentFile != null)
            {
                _currentFile.Dispose();
                _currentFile = null;
            }

            Directory.CreateDirectory(LogFolder);
            var instanceCounterStr = "";
            // OpenLastFile raises the counter whenever the newest file for a name can't be opened.
            // From then on this writer uses names with that number appended.
            if (_instanceCnt > 0)
                instanceCounterStr = _instanceCnt.ToString(CultureInfo.InvariantCulture);

            // Old files are pruned before the new file exists, so the new file isn't counted.
            TruncateOldFiles(instanceCounterStr);

            var dt = DateTime.Now;
            // The zero-padded fields make name order match time order, as in
            // "app_YYYY-MM-DD_hh_mm_ss.log". OpenLastFile and TruncateOldFiles both rely on this
            // when they sort by name.
            var s = $"{LogFolder}{_cfg.FileName}{instanceCounterStr}_" +
                    $"{dt.Year:0000}-{dt.Month:00}-{dt.Day:00}_" +
                    $"{dt.Hour:00}_{dt.Minute:00}_{dt.Second:00}.{_cfg.Extension}";
            _currentFile = new LogFile();
            try
            {
                _currentFile.CreateNew(s);
            }
            catch
            {
                _currentFile.Dispose();
                _currentFile = null;
            }
        }

        void TruncateOldFiles(string instance)
        {
            var filesList =
                Directory
                    .GetFiles(LogFolder, $"{_cfg.FileName}{instance}_*.{_cfg.Extension}")
                    .OrderBy(x => x)
                    .ToArray();
            // Keeps MaxNumberOfFiles + 1 old files. With MaxNumberOfFiles = 5 and 8 files, the 2
            // oldest are deleted, 6 remain, and the new file makes 7.
            var victimsCount = Math.Max(filesList.Length - _cfg.MaxNumberOfFiles - 1, 0);
            var victims = filesList.Take(victimsCount);
            foreach (var s in victims)
            {
                try
                {
                    // A file that can't be deleted stays until a later pruning pass.
                    File.Delete(s);
                }
                catch
                {
                    // ignored
                }
            }
        }

        void OpenLastFile()
        {
            var instanceCounterStr = "";
            var canUseFile = false;

            Directory.CreateDirectory(_cfg.LogFolder);
            while (!canUseFile)
            {
                var lastFileName =
                    Directory
                        .GetFiles(LogFolder, $"{_cfg.FileName}{instanceCounterStr}_*.{_cfg.Extension}")
                        .OrderByDescending(x => x)
                        .FirstOrDefault();

                // With no file for the current counter, the caller creates a new one. Any raised
                // counter is kept.
                if (lastFileName == null)
                {
                    return;
                }
                _currentFile = new LogFile();
                // When the newest file for this name can't be opened, the loop moves to the files
                // for the next instance number and stops at the first one that opens or at a
                // number with no files.
                if (!_currentFile.OpenExisting(lastFileName))
                {
                    _instanceCnt += 1;
                    instanceCounterStr = _instanceCnt.ToString(CultureInfo.InvariantCulture);
                    _currentFile.Dispose();
                    _currentFile = null;
                }
                else
                {
                    canUseFile = true;
                }
            }
        }

        public bool WriteText(string text)
        {
            // Text is encoded as UTF-8 before it is queued.
            return Write(Encoding.UTF8.GetBytes(text));
        }

        public bool WriteLine(string line)
        {
            return WriteText(line + Environment.NewLine);
        }

        /// <summary>
        /// Returns false only when the queue is over its limit; later lines are queued again once the
        /// queue is back within its limit.
        /// </summary>
        public bool Write(byte[] data)
        {
            try
            {
                // After disposal, lines are discarded but still reported as accepted.
                if (_isDisposed)
                    return true;

                // Once the queue is over the limit, lines are refused with LastError set.
                // Exceptions from Add are swallowed, and the line still counts as accepted.
                if (Queue.Count > _cfg.MaxMessagesInMemoryQueue)
                {
                    LastError = "Log Memory Queue Full.";
                    return false;
                }

                Queue.Add(new LogItem {Data = data, Writer = this});
            }
            catch
            {
                // ignored
            }
            return true;
        }

        /// <summary>
        /// Guarantees exactly one trailing separator so names can be appended directly.
        /// </summary>
        string LogFolder => _cfg.LogFolder.TrimEnd('\\', DirectorySeparatorChar) + DirectorySeparatorChar;

        public void LoadConfigFromFile(bool createIfNotExist)
        {
            // The settings file lives in the log folder, named after the log file name.
            var path = Combine(_cfg.LogFolder, _cfg.FileName + ".settings.xml");
            if (createIfNotExist && !File.Exists(path))
            {
                // A newly created settings file holds the current values, so nothing needs to be
                // applied.
                XmlConfigFile.Save(path, _cfg, false);
                return;
            }
            var newCfg = XmlConfigFile.Load(_cfg, path, false, false);

            // Only these settings are copied from the file. Folder, file name and extension keep
            // their current values.
            _cfg.MaxNumberOfFiles = newCfg.MaxNumberOfFiles;
            _cfg.MaxMessagesInMemoryQueue = newCfg.MaxMessagesInMemoryQueue;
            _cfg.MaxFileSizeInMb = newCfg.MaxFileSizeInMb;
            _cfg.FlushEveryLine = newCfg.FlushEveryLine;
            _cfg.LogErrorToConsole = newCfg.LogErrorToConsole;

            _cfg.SendToTcpServer = newCfg.SendToTcpServer;
            _cfg.TcpServerIp = newCfg.TcpServerIp;
            _cfg.TcpServerPort = newCfg.TcpServerPort;
            _cfg.ProcName = newCfg.ProcName;

            ApplyConfig();
        }

        private void ApplyConfig()
        {
            // The old sender is disposed before a new one may be made, so a writer has at most one
            // sender.
            _logSender?.Dispose();
            _logSender = null;
            if (_cfg.SendToTcpServer)
                _logSender = new LogSender(_cfg.TcpServerIp, _cfg.TcpServerPort);
        }
    }
}
