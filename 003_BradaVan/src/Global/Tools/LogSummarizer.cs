/*
 * Hooks EventSummarizer so each reported text and count becomes one log line.
 */
namespace BradaVan.Global.Tools
{
    public class LogSummarizer : EventSummarizer
    {
        public LogSummarizer(int interval, string debugLogSource, LogType logType) : base(interval,
            (t, c) => Log.Write(logType, debugLogSource, $"{t} count={c}")) { }
    }
}
