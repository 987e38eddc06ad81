using System;

namespace BradaVan.Global.Tools;

/// <summary>
/// Event args for line creation events.
/// </summary>
public class LogLineEventArgs : EventArgs
{
    /// <summary>
    /// Creates a new LogLineEventArgs instance.
    /// </summary>
    /// <param name="logType">The log line type.</param>
    /// <param name="sourceName">The log line source.</param>
    /// <param name="text">The log message text.</param>
    internal LogLineEventArgs(LogType logType, string sourceName, string text)
    {
        // Text is kept as given and may be null; Log.Write raises this event before replacing
        // null.
        Text = text;
        this.Type = logType;
        this.SourceName = sourceName;
    }

    /// <summary>
    /// Gets the log line type.
    /// </summary>
    public LogType Type { get; }

    /// <summary>
    /// Gets the log line source.
    /// </summary>
    public string SourceName { get; }

    /// <summary>
    /// Gets the log message text.
    /// </summary>
    public string Text { get; }
}
