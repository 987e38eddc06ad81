using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using JetBrains.Annotations;
using BradaVan.Global.Diagnostics;
using BradaVan.Global.Win32Platform.Logging;

namespace BradaVan.Global.Tools;

/// <summary>
/// The Log class provides logging services.
/// </summary>
public class Log
{
    private static readonly ISystemEventLogger __systemEventLogger = new SystemEventLogger();
    private static readonly IDlsProvider __dlsProvider = new RegistryDlsProvider();
    private static readonly LogWriter LogWriter;
    private static readonly Timer SourceUpdateTimer;
    private static readonly string __systemName;
    private static readonly string __hostName;
    private static readonly int __processId;
    private static bool __inactive;
    private static string __processName;
    // Sources added at runtime, kept across the timer's reloads of the configured sources.
    private static string[] __addedDebugSources = Array.Empty<string>();

    /// <summary>
    /// Optional event handler to receive notifications when log lines are created.
    /// </summary>
    public static event EventHandler<LogLineEventArgs> LogLineCreated;

    /// <summary>
    /// Sets the log directory to the specified path under the ProgramData folder and reloads the
    /// logging configuration from that folder.
    /// </summary>
    /// <param name="productName">The name of the product for which the log files are to be contained in.</param>
    public static void SetLogDirectoryToProgramData(string productName)
    {
        var folder = BradaVanFolders.ProgramDataFileName(productName, "Log");
        Directory.CreateDirectory(folder);
        LogWriter.Config.LogFolder = folder;
        LoadConfigFromFile();
    }

    /// <summary>
    /// Sets the log directory to the specified path under the AppData folder and reloads the
    /// logging configuration from that folder.
    /// </summary>
    /// <param name="productName">The name of the product for which the log files are to be contained in.</param>
    public static void SetLogDirectoryToAppData(string productName)
    {
        var folder = BradaVanFolders.AppDataFileName(productName, "Log");
        Directory.CreateDirectory(folder);
        LogWriter.Config.LogFolder = folder;
        LoadConfigFromFile();
    }

    /// <summary>
    /// Loads the logging configuration through the log writer and applies a configured process name.
    /// </summary>
    public static void LoadConfigFromFile()
    {
        LogWriter.LoadConfigFromFile(true);
        // "default" in the config means keep the process name found at startup.
        __processName = LogWriter.Config.ProcName == "default" ? __processName : LogWriter.Config.ProcName;
    }

    /// <summary>
    /// Reports a "Starting" message for the calling class entry point.
    /// </summary>
    public static void Starting()
    {
        var className = GetCallerClassName();
        WriteNormal(className, "Starting {0}", className);
    }

    /// <summary>
    /// Reports a "Stopping" message for the calling class entry point.
    /// </summary>
    public static void Stopping()
    {
        var className = GetCallerClassName();
        WriteNormal(className, "Stopping {0}", className);
    }
    
    /// <summary>
    /// Reports a "Creating" message for the calling class entry point.
    /// </summary>
    public static void Creating()
    {
        var className = GetCallerClassName();
        WriteNormal(className, "Creating {0}", className);
    }

    /// <summary>
    /// Reports a "Disposing" message for the calling class entry point.
    /// </summary>
    public static void Disposing()
    {
        var className = GetCallerClassName();
        WriteNormal(className, "Disposing {0}", className);
    }

    private static string GetCallerClassName()
    {
        // Frame 2 skips GetCallerClassName and the public Starting/Stopping/... method, landing on
        // the code that called it; inlining can shift this.
        var declaringType = new StackFrame(2).GetMethod().DeclaringType;
        return declaringType != null ? declaringType.Name : "?";
    }

    /// <summary>
    /// Conditionally enters the debugger if the given condition is false.
    /// </summary>
    /// <param name="condition">The condition to check.</param>
    /// <param name="format">The format of the log message.</param>
    /// <param name="args">The optional parameters for the format.</param>
    [Conditional("DEBUG")]
    public static void Assert(bool condition, string format, params object[] args)
    {
        if (condition)
        {
            return;
        }

        if (Debugger.IsAttached)
        {
            Debugger.Break();
        }
    }

    /// <summary>
    /// Writes a line to the log file using the given LogType, sourceName, and text.
    /// </summary>
    /// <param name="logType">The LogType.</param>
    /// <param name="sourceName">The source name.</param>
    /// <param name="text">The string to write.</param>
    public static void Write(LogType logType, string sourceName, string text)
    {
        // Once the writer has failed, everything is dropped for the rest of the process so a
        // failing writer is not retried on every line.
        if (__inactive)
        {
            return;
        }

        // Debug lines are written only for sources enabled in DebugSources.
        if (logType == LogType.Debug && !IsDebugging(sourceName))
        {
            return;
        }

        if (logType == LogType.Error && LogWriter.Config.LogErrorToConsole)
        {
            Console.WriteLine("ERR " + text);
        }

        // Subscribers see the raw text, before null is replaced and before pipe characters are
        // swapped.
        LogLineCreated?.Invoke(null, new LogLineEventArgs(logType, sourceName, text));

        text ??= "(null)";

        if (!LogWriter.WriteText(FormatOutput(logType, sourceName, text)))
        {
            // The flag is set before the event log entry so the failure is reported once.
            __inactive = true;
            var logWriterError = LogWriter.LastError;
            WriteErrorToEventLog("Logger failed, all following log entries will be ignored!\r\n\n" + logWriterError);
        }

        if (logType == LogType.Fatal)
        {
            WriteErrorToEventLog("FATAL Error occured in log source '" + sourceName +
                                 "', see log file or database for details." +
                                 "\r\n\n Log text: " + text);
        }
    }

    private static string FormatOutput(LogType logType, string sourceName, string text)
    {
        // '|' separates fields in the log line, so it is replaced with '!' inside the text to keep
        // the field count fixed.
        text = text.Replace('|', '!');
        var timeNow = DateTime.Now;

        // Field 7 is always 0.
        return string.Format("{0}|{1:yyyy-MM-dd HH:mm:ss.fff}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|\r\n", GetTypeText(logType),
            timeNow, sourceName, text, __systemName, __hostName, __processName, 0, __processId,
            Thread.CurrentThread.ManagedThreadId);
    }


    private static string GetTypeText(LogType logType)
    {
        return logType switch
        {
            LogType.Error => "ERR",
            LogType.Debug => "DBG",
            LogType.Fatal => "FTL",
            LogType.Normal => "NOR",
            LogType.Warning => "WRN",
            _ => "???"
        };
    }

    /// <summary>
    /// Writes a Debug log line.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The text of the entry.</param>
    public static void WriteDebug(string sourceName, string text)
    {
        Write(LogType.Debug, sourceName, text);
    }

    /// <summary>
    /// Writes a Debug line using the given format and parameters.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The format string for the value.</param>
    /// <param name="parameters">The optional parameters to be formatted.</param>
    [StringFormatMethod("text")]
    public static void WriteDebug(string sourceName, string text, params object[] parameters)
    {
        Write(LogType.Debug, sourceName, string.Format(text, parameters));
    }

    /// <summary>
    /// Writes a Normal log line.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The text of the entry.</param>
    public static void WriteNormal(string sourceName, string text)
    {
        Write(LogType.Normal, sourceName, text);
    }

    /// <summary>
    /// Writes a normal log line using the given format.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The format string for the value.</param>
    /// <param name="parameters">The parameters to be formatted.</param>
    [StringFormatMethod("text")]
    public static void WriteNormal(string sourceName, string text, params object[] parameters)
    {
        Write(LogType.Normal, sourceName, string.Format(text, parameters));
    }

    /// <summary>
    /// Writes an Error log line.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The text of the entry.</param>
    public static void WriteError(string sourceName, string text)
    {
        Write(LogType.Error, sourceName, text);
    }

    /// <summary>
    /// Writes an Error log line using the given format and parameters.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The format string for the value.</param>
    /// <param name="parameters">The optional parameters to be formatted.</param>
    [StringFormatMethod("text")]
    public static void WriteError(string sourceName, string text, params object[] parameters)
    {
        Write(LogType.Error, sourceName, string.Format(text, parameters));
    }

    /// <summary>
    /// Writes a Fatal log line.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The text of the entry.</param>
    public static void WriteFatal(string sourceName, string text)
    {
        Write(LogType.Fatal, sourceName, text);
    }

    /// <summary>
    /// Writes a Fatal log line using the given format and parameters.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The format string for the value.</param>
    /// <param name="parameters">The optional parameters to be formatted.</param>
    [StringFormatMethod("text")]
    public static void WriteFatal(string sourceName, string text, params object[] parameters)
    {
        Write(LogType.Fatal, sourceName, string.Format(text, parameters));
    }

    /// <summary>
    /// Writes a Warning log line.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The text of the entry.</param>
    public static void WriteWarning(string sourceName, string text)
    {
        Write(LogType.Warning, sourceName, text);
    }

    /// <summary>
    /// Writes a Warning log line using the given format and parameters.
    /// </summary>
    /// <param name="sourceName">The source name of the entry.</param>
    /// <param name="text">The format string for the value.</param>
    /// <param name="parameters">The optional parameters to be formatted.</param>
    [StringFormatMethod("text")]
    public static void WriteWarning(string sourceName, string text, params object[] parameters)
    {
        Write(LogType.Warning, sourceName, string.Format(text, parameters));
    }

    /// <summary>
    /// Writes an exception to the log.
    /// </summary>
    /// <param name="sourceName">The source name.</param>
    /// <param name="ex">The exception to dump.</param>
    public static void WriteException(string sourceName, Exception ex)
    {
        Write(LogType.Error, sourceName, FormatException(ex));
    }

    /// <summary>
    /// Formats an exception into an easily readable string.
    /// </summary>
    /// <param name="e">The exception to format.</param>
    /// <returns>A string representing the exception.</returns>
    public static string FormatException(Exception e)
    {
        // The capacity is only an initial size hint.
        var result = new StringBuilder(4906);
        AppendException(result, e);
        result.AppendLine("==============================================================================");
        return result.ToString();
    }

    private static void AppendException(StringBuilder sb, Exception exx, int innerCount = 0)
    {
        if (innerCount > 0)
        {
            sb.AppendFormat("-=-=-=-=- INNER EXCEPTION {0} -=-=-=-=-", innerCount);
        }

        sb.AppendFormat("EXCEPTION !!! type: {0} ('{1}')\r\nStackTrace:{2}\r\n", exx.GetType().Name, exx.Message, exx.StackTrace);

        if (exx is AggregateException ax)
        {
            foreach (var x in ax.InnerExceptions)
            {
                // Inner exceptions of an aggregate are numbered consecutively; it returns early
                // because InnerException duplicates its first entry.
                AppendException(sb, x, ++innerCount);
            }
            return;
        }

        if (exx is ReflectionTypeLoadException rx)
        {
            foreach (var x in rx.LoaderExceptions)
            {
                AppendException(sb, x, ++innerCount);
            }
        }
        
        if (exx is IHasDiagnosticMetadata hdm)
        {
            var foundHighPriority = false;
            using (new SafeMetadataContext())
            {
                // Only entries of Essential priority are written; the header appears only if
                // at least one exists.
                foreach (var entry in hdm.CollectDiagnosticMetadata().ToArray().Where(m => m.Priority >= DataPointPriority.Essential))
                {
                    if (!foundHighPriority)
                    {
                        sb.Append("----- Begin Diagnostic Data -----");
                        foundHighPriority = true;
                    }
                    sb.AppendFormat("\r\n\t{0} = {1}", entry.Key, entry.Value);
                }
            }

            if (foundHighPriority)
            {
                sb.AppendLine("\r\n----- End Diagnostic Data -----");
            }
        }

        if (exx.InnerException != null)
        {
            AppendException(sb, exx.InnerException, ++innerCount);
        }
    }

    /// <summary>
    /// Catches and logs any exception that occurs when running a delegate.
    /// </summary>
    /// <param name="ls">The log source name.</param>
    /// <param name="code">The delegate to create the try/catch block around.</param>
    /// <returns>True if no exception, false if an exception occurred.</returns>
    public static bool CatchAndLog(string ls, Action code)
    {
        try
        {
            code.Invoke();
            return true;
        }
        catch (Exception ex)
        {
            WriteException(ls, ex);
        }
        return false;
    }


    /// <summary>
    /// Destroys the logging subsystem.
    /// </summary>
    public static void Destroy()
    {
        // Written before disposal so the stop message reaches the file.
        WriteNormal("Log", "Log system stopped.");
        LogWriter.Dispose();
        SourceUpdateTimer.Dispose();
        if (__inactive)
        {
            return;
        }
        __inactive = true;
        LogWriter.Shutdown();
    }

    /// <summary>
    /// Adds a debug source to the debug source list.
    /// </summary>
    /// <param name="sourceName">The source name.</param>
    public static void AddDebugSource(string sourceName)
    {
        switch (sourceName)
        {
            // A plain "*" would enable all sources, so it is refused here; only the special name
            // maps to "*".
            case "*":
                return;
            case "LOGALL_DONT_EVER_USE_THIS":
                sourceName = "*";
                break;
        }

        __addedDebugSources = __addedDebugSources.Union(new[] { sourceName }).ToArray();
        if (!DebugSources.Contains(sourceName))
        {
            // A new array replaces the old one instead of modifying it, so readers iterating
            // DebugSources on another thread keep a consistent copy.
            DebugSources = DebugSources.Concat(new[] { sourceName }).ToArray();
        }
    }

    /// <summary>
    /// Removes the given debug source from the debug source list.
    /// </summary>
    /// <param name="sourceName">The source name.</param>
    public static void RemoveDebugSource(string sourceName)
    {
        __addedDebugSources = __addedDebugSources.Where(x => x != sourceName).ToArray();
        if (DebugSources.Contains(sourceName))
        {
            var newDebugSources = DebugSources.ToList();
            newDebugSources.Remove(sourceName);
            DebugSources = newDebugSources.ToArray();
        }
    }

    /// <summary>
    /// Get the list of debug log sources that are enabled.
    /// </summary>
    public static string[] DebugSources { get; private set; }

    public static bool IsDebugging(string sourceName)
    {
        foreach (var enabledDls in DebugSources)
        {
            // A trailing '*' is a prefix match that needs at least one more character; e.g. "Net*"
            // matches "NetIO" but not "Net".
            if (enabledDls == sourceName
                || enabledDls.EndsWith("*")
                && enabledDls.Length - 1 < sourceName.Length
                && enabledDls.Substring(0, enabledDls.Length - 1) == sourceName.Remove(enabledDls.Length - 1))
            {
                return true;
            }
        }

        return false;
    }

    static Log()
    {
        // Debug sources are reloaded every 10 seconds so changes take effect without a restart.
        SourceUpdateTimer = new Timer(x =>
        {
            GetDebugLogSources();
        }, null, 10 * 1000, 10 * 1000);

        try
        {
            GetDebugLogSources();

            string procName;
            int pid;

            using (var proc = Process.GetCurrentProcess())
            {
                procName = proc.ProcessName;
                // Strips ".vshost" (7 characters) so logs go to the same file name with or without
                // the hosting process.
                if (procName.EndsWith(".vshost"))
                {
                    procName = procName.Substring(0, procName.Length - 7);
                }
                pid = proc.Id;
            }

            var config = new LogConfig
            {
                MaxFileSizeInMb = 5,
                MaxNumberOfFiles = 50,
                MaxMessagesInMemoryQueue = 10000,
                
                LogFolder = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Log"),
                FileName = procName,
                FlushEveryLine = false
            };

            __processName = procName;
            __hostName = Environment.MachineName;
            __systemName = "default";
            __processId = pid;

            LogWriter = new LogWriter(config);
            var message = "Starting Log System";
            if (DebugSources.Length > 0)
            {
                message += " - The following DLS are enabled on this computer:\r\n";
                message += string.Join("\r\n", DebugSources);
            }
            WriteNormal("Log", message);
        }
        catch (Exception ex)
        {
            // Any startup failure disables logging for the process; only the event log records
            // why.
            WriteErrorToEventLog("Unable to initialize logging: " + ex.Message);
            __inactive = true;
        }
    }

    private static void GetDebugLogSources()
    {
        try
        {
            DebugSources = __dlsProvider.GetAllDls().Union(__addedDebugSources).ToArray();
        }
        catch (Exception ex)
        {
            // When loading fails, the previous DebugSources stay in place and the exception is
            // written to a text file in the log folder when the writer exists and the folder is writable.
            DebugSources ??= Array.Empty<string>();
            try
            {
                if (LogWriter != null)
                {
                    var exceptionFile = Path.Combine(LogWriter.Config.LogFolder, "LoadLogSourcesException.txt");
                    Directory.CreateDirectory(LogWriter.Config.LogFolder);
                    File.WriteAllText(exceptionFile, ex.ToString());
                }
            }
            catch (Exception)
            {
            }
        }
    }

    internal static void WriteErrorToEventLog(string error)
    {
        __systemEventLogger.LogSystemEvent(error);
    }
}
