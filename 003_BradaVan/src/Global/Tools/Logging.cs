/*
 * Defines log severities from Debug up to Fatal, and a logger that takes system event text.
 */
using System.Diagnostics;

using BradaVan.Global.Tools;

namespace BradaVan.Global.Tools
{
    public enum LogType
    {
        Debug,
        Normal,
        Warning,
        Error,
        Fatal
    }

    public interface ISystemEventLogger
    {
        void LogSystemEvent(string text);
    }
}
