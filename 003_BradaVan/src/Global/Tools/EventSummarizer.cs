/*
 * Add and Flush share the count dictionary under one lock. Flush swaps out the counts so each
 * occurrence is reported once, and Dispose reports whatever is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BradaVan.Global.Tools
{
    /// <summary>
    /// Counts repeated events by text and, once per interval, reports each text seen with its
    /// count instead of every single occurrence.
    /// </summary>
    public class EventSummarizer : IDisposable
    {
        private readonly Action<string, int> _report;
        private readonly Dictionary<string, int> _counts = new Dictionary<string, int>();
        private readonly Timer _timer;

        public EventSummarizer(int interval, Action<string, int> report)
        {
            _report = report;
            // Due time and period both equal interval milliseconds, so the first report comes one
            // interval after construction.
            _timer = new Timer(_ => Flush(), null, interval, interval);
        }

        public void Add(string text)
        {
            lock (_counts)
                _counts[text] = _counts.TryGetValue(text, out var count) ? count + 1 : 1;
        }

        public void Flush()
        {
            KeyValuePair<string, int>[] counts;
            lock (_counts)
            {
                // Copying and clearing under the lock lets _report run outside it, so a slow
                // report never blocks Add.
                counts = _counts.ToArray();
                _counts.Clear();
            }
            foreach (var entry in counts)
                _report(entry.Key, entry.Value);
        }

        public void Dispose()
        {
            _timer.Dispose();
            Flush();
        }
    }
}
