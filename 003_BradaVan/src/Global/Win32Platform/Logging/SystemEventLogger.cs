using System;
using System.Diagnostics;
using BradaVan.Global.Tools;

namespace BradaVan.Global.Win32Platform.Logging
{
    /// <summary>
    /// Writes to the Windows application event log. Log disables itself when this throws, so every
    /// failure, and any platform without an event log, is swallowed.
    /// </summary>
    public class SystemEventLogger : ISystemEventLogger
    {
        public void LogSystemEvent(string text)
        {
            try
            {
                if (OperatingSystem.IsWindows())
                    EventLog.WriteEntry("Application", text, EventLogEntryType.Error);
            }
            catch
            {
                // no event log or no right to write it
            }
        }
    }
}
