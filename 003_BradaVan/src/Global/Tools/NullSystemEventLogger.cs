/*
 * Placeholder ISystemEventLogger whose calls always throw an "uninitialized" exception.
 */
using System;

namespace BradaVan.Global.Tools
{
    class NullSystemEventLogger : ISystemEventLogger
    {
        public void LogSystemEvent(string text) => throw new Exception("Common.Legacy was not initialized");
    }
}
