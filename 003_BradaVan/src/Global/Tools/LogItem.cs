namespace BradaVan.Global.Tools;

/// <summary>
/// Holds information about a log data packet.
/// </summary>
internal class LogItem
{
    /// <summary>
    /// Gets or sets the log entry text.
    /// </summary>
    /// <value>
    /// The log text.
    /// </value>
    internal byte[] Data;

    /// <summary>
    /// Gets or sets which instance of the log writer the log item is belonging to.
    /// </summary>
    /// <value>
    /// The log writer.
    /// </value>
    internal LogWriter Writer;
}
