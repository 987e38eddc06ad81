/*
 * Tests the Log facility. The first test points the log directory at an app-data folder and then
 * polls for up to ten seconds until a written line shows up in a .log file there. The second test
 * calls the private GetDebugLogSources reload through reflection. It shows that a debug source
 * added at runtime stays through a reload and is gone after it is removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BradaVan.Global.Tools;
using Xunit;

namespace BradaVan.Tests.Global
{
    public class LogTests
    {
        [Fact]
        public void LogLineReachesTheLogFile()
        {
            Log.SetLogDirectoryToAppData("RadiusAppTests");
            var folder = BradaVanFolders.AppDataFileName("RadiusAppTests", "Log");
            var text = "line " + Guid.NewGuid();

            LogSource.CreateNamed("LogTests").WriteNormal(text);

            // SpinUntil checks again and again until some .log file holds the line or ten seconds
            // pass. The Guid in the text keeps lines from other runs from matching.
            Assert.True(SpinWait.SpinUntil(() => Directory.GetFiles(folder, "*.log").Any(f => Read(f).Contains(text)),
                TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void ADebugSourceAddedAtRuntimeOutlastsTheReloadUntilRemoved()
        {
            var name = "LogTests" + Guid.NewGuid();
            // the timer's reload of the configured sources, run at once
            var reload = typeof(Log).GetMethod("GetDebugLogSources", BindingFlags.NonPublic | BindingFlags.Static)!;

            Log.AddDebugSource(name);
            reload.Invoke(null, null);
            Assert.True(Log.IsDebugging(name));

            Log.RemoveDebugSource(name);
            reload.Invoke(null, null);
            Assert.False(Log.IsDebugging(name));
        }

        private static string Read(string file)
        {
            // Sharing ReadWrite and Delete lets this open succeed while another handle still has
            // the file open for writing.
            using var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            return new StreamReader(stream).ReadToEnd();
        }
    }
}
