/*
 * Binds a fixed source name to the static Log API so callers don't pass it on every call.
 * Instances come only from the factory methods. CreateNamed takes the name directly, while
 * CreateDefault takes the name of the class whose code called the factory, found from the call
 * stack. Description and Categories are only stored here.
 */
using System;
using System.Diagnostics;
using JetBrains.Annotations;

namespace BradaVan.Global.Tools
{
    public class LogSource
    {
        public string SourceName { get; private set; }
        public string Description { get; private set; }
        public string[] Categories { get; private set; }

        /// <summary>
        /// Each CreateDefault overload calls GetClassName itself rather than chaining to another
        /// overload, since chaining would add a stack frame and name the wrong caller.
        /// </summary>
        public static LogSource CreateDefault() => new LogSource { SourceName = GetClassName() };
        public static LogSource CreateDefault(string description) => new LogSource { SourceName = GetClassName(), Description = description };
        public static LogSource CreateDefault(string description, string category) => new LogSource { SourceName = GetClassName(), Description = description, Categories = new[] { category } };
        public static LogSource CreateDefault(string description, string[] categories) => new LogSource { SourceName = GetClassName(), Description = description, Categories = categories };
        public static LogSource CreateNamed(string name) => new LogSource { SourceName = name };
        public static LogSource CreateNamed(string name, string description) => new LogSource { SourceName = name, Description = description };
        public static LogSource CreateNamed(string name, string description, string category) => new LogSource { SourceName = name, Description = description, Categories = new[] { category } };
        public static LogSource CreateNamed(string name, string description, string[] categories) => new LogSource { SourceName = name, Description = description, Categories = categories };

        /// <summary>
        /// The summarizer writes under this source's name at the given log type.
        /// </summary>
        public LogSummarizer CreateLogSummarizer(int intervalMs, LogType logType) =>
            new LogSummarizer(intervalMs, SourceName, logType);

        public bool CatchAndLog(Action action) => Log.CatchAndLog(SourceName, action);

        /// <summary>
        /// Tells JetBrains analyzers that text is a format string to be checked against parms.
        /// </summary>
        [StringFormatMethod("text")]
        public void WriteIfDebugging(string text, params object[] parms)
        {
            // When debugging is off for this source, nothing is passed to Log at all.
            if (Log.IsDebugging(SourceName))
            {
                Log.WriteDebug(SourceName, text, parms);
            }
        }
        public void WriteDebug(string text) => Log.WriteDebug(SourceName, text);
        [StringFormatMethod("text")]
        public void WriteDebug(string text, params object[] parms) => Log.WriteDebug(SourceName, text, parms);
        public void WriteNormal(string text) => Log.WriteNormal(SourceName, text);
        [StringFormatMethod("text")]
        public void WriteNormal(string text, params object[] parms) => Log.WriteNormal(SourceName, text, parms);
        public void WriteError(string text) => Log.WriteError(SourceName, text);
        [StringFormatMethod("text")]
        public void WriteError(string text, params object[] parms) => Log.WriteError(SourceName, text, parms);
        public void WriteWarning(string text) => Log.WriteWarning(SourceName, text);
        [StringFormatMethod("text")]
        public void WriteWarning(string text, params object[] parms) => Log.WriteWarning(SourceName, text, parms);
        public void WriteException(Exception ex) => Log.WriteException(SourceName, ex);
        /// <summary>
        /// These write "Starting &lt;SourceName&gt;" and similar lines at normal level.
        /// </summary>
        public void Starting() => WriteNormal("Starting {0}", SourceName);
        public void Stopping() => WriteNormal("Stopping {0}", SourceName);
        public void Creating() => WriteNormal("Creating {0}", SourceName);
        public void Disposing() => WriteNormal("Disposing {0}", SourceName);
        public bool IsDebugging() => Log.IsDebugging(SourceName);

        /// <summary>
        /// Private, so only the factories can create instances, and the properties can't be set
        /// from outside.
        /// </summary>
        private LogSource() { }

        /// <summary>
        /// Frame 0 is this method, frame 1 the CreateDefault overload, and frame 2 its caller. A
        /// static field initializer in ChangeTracker&lt;T&gt; therefore yields "ChangeTracker`1".
        /// "?" is returned when the method has no declaring type.
        /// </summary>
        static string GetClassName() => new StackFrame(2).GetMethod().DeclaringType?.Name ?? "?";
    }
}
