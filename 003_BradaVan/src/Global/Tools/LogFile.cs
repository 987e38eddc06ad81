using System;
using System.IO;
using System.Threading;

namespace BradaVan.Global.Tools;

/// <summary>
/// Holds information about a log file on disk and is responsible for writing to the disk file.
/// </summary>
internal class LogFile : IDisposable
{
    private readonly Timer _flushTimer;
    private volatile bool _isDirty;
    private DateTime _lastWriteTime;
    private FileStream _fileStream;
    private readonly object _writeLock = new object();

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="LogFile"/> class.
    /// </summary>
    internal LogFile()
    {
        // Flushing runs every 500 ms, so writes without flush reach disk in batches.
        _flushTimer = new Timer(FlushTimerCallback, null, TimeSpan.FromMilliseconds(500), TimeSpan.FromMilliseconds(500));
    }
    #endregion Constructor

    public void Dispose()
    {
	    Dispose(true);
    }

    protected void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        _flushTimer.Dispose();
        _fileStream?.Dispose();
    }

    /// <summary>
    /// Gets or sets the file size.
    /// </summary>
    /// <value>
    /// The current file size.
    /// </value>
    public long Size
    {
        get;
        set;
    }

    internal void Write(byte[] data, bool flush)
    {
        lock (_writeLock)
        {
            // The write time and the dirty flag are set under the same lock as the flush check, so
            // a line written mid-check is not marked clean.
            _lastWriteTime = DateTime.UtcNow;
            _isDirty = true;
            if (_fileStream != null)
            {
                _fileStream.Write(data, 0, data.Length);
                if (flush)
                {
                    _fileStream.Flush();
                }
            }
            // Size grows even when no stream is open, so rotation by size still advances.
            Size += data.Length;
        }
    }

    /// <summary>
    /// Opens an existing log file for appending and sets the Size property. If the file is in use by another
    /// process, then no error is thrown and false is returned.
    /// </summary>
    /// <param name="fileName">The filename to open.</param>
    /// <returns>True if opened successfully, false otherwise (file already busy).</returns>
    internal bool OpenExisting(string fileName)
    {
        try
        {
            _fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.Read);
            Size = _fileStream.Length;
            _fileStream.Seek(0, SeekOrigin.End);
        }
        catch (IOException ex)
        {
            // Sharing conflicts are detected by the Win32 sharing or lock violation code, or by the
            // English message text.
            int errorCode = ex.HResult & 0xFFFF;
            if (errorCode == 32 || errorCode == 33 || ex.Message.ToLower().Contains("another process"))
            {
                return false;
            }
            throw;
        }
        return true;
    }
    
    /// <summary>
    /// Creates a new log file. An error is thrown if the file already exists or open for writing by another process.
    /// </summary>
    /// <param name="newFileName">The filename to create.</param>
    internal void CreateNew(string newFileName)
    {
        _fileStream = new FileStream(newFileName, FileMode.CreateNew, FileAccess.Write, FileShare.Read);
    }

    private void FlushTimerCallback(object state)
    {
        lock (_writeLock)
        {
            if (!_isDirty)
            {
                return;
            }
            // Flushes only after 500 ms without writes, so bursts are flushed once at the end.
            if ((DateTime.UtcNow - _lastWriteTime).TotalMilliseconds <= 500)
            {
                return;
            }
            _fileStream?.Flush();
            _isDirty = false;
        }
    }
}
