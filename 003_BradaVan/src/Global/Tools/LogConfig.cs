using System.Xml.Serialization;

namespace BradaVan.Global.Tools;

/// <summary>
/// The LogConfig class provides the configuration parameters for how logging should be performed.
/// </summary>
public class LogConfig
{
    /// <summary>
    /// The folder is set by code, not read from the serialized config file.
    /// </summary>
    [XmlIgnore] 
    public string LogFolder;

    /// <summary>
    /// Determines whether or not the Flush() method should be used after each entry.
    /// </summary>
    public bool FlushEveryLine;

    /// <summary>
    /// Maximum number of log lines kept in memory.
    /// </summary>
    public int MaxMessagesInMemoryQueue = 100000;

    /// <summary>
    /// Maximum size in MB of each log page.
    /// </summary>
    public int MaxFileSizeInMb = 1;

    /// <summary>
    /// The maximum number of log files to keep. The older log files will get removed first.
    /// </summary>
    public int MaxNumberOfFiles = 10;

    /// <summary>
    /// Should messages logged as Error also be printed to the console
    /// </summary>
    public bool LogErrorToConsole;

    /// <summary>
    /// The IP address of the TCP Port we should connect to to send the log entries to
    /// </summary>
    public string TcpServerIp = "127.0.0.1";
           
    /// <summary>
    /// The port of the TCP damon to send the log entries to
    /// </summary>
    public int TcpServerPort = 9999;

    /// <summary>
    /// The TCP Port and IP Address should be used to send the log entries to
    /// </summary>
    public bool SendToTcpServer;

    /// <summary>
    /// Gets or sets the name of the process doing the logging.
    /// This is set by LoadConfigFromFile() to override the value specified by Log.cs.
    /// </summary>
    public string ProcName = "default";

    /// <summary>
    /// Gets or sets the file name to use, without extension.
    /// </summary>
    [XmlIgnore]
    public string FileName = "";

    /// <summary>
    /// Gets or sets the file extension.
    /// </summary>
    [XmlIgnore]
    public string Extension = "log";
}
