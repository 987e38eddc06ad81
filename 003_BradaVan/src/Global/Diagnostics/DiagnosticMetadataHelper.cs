/*
 * Builds sequences of DiagnosticDataPoint from hashtables, key/value pairs, child metadata sources
 * and event handlers, naming grouped points as group\key. The Collect overloads are lazy LINQ
 * queries that turn each entry into a point carrying the source, the grouped key, the value and a
 * priority that defaults to Verbose. SafeMetadataContext guards nested collection: while one is
 * alive on a thread, CollectChild records each child source it visits and yields nothing for a
 * source already seen, setting EncounteredError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BradaVan.Global.Diagnostics
{
    public static class DiagnosticMetadataHelper
    {
        #region fields

        public const string GroupSeparator = @"\";
        private const string GroupKeyFormat = "{0}" + GroupSeparator + "{1}";

        /// <summary>
        /// One slot per thread, set by the SafeMetadataContext constructor and cleared by its
        /// Dispose; while it is null CollectChild makes no repeat check.
        /// </summary>
        [ThreadStatic] internal static SafeMetadataContext SafetyContext;
        #endregion fields

        #region methods

        /// <summary>
        /// A first sighting adds the source and returns false; a second returns true and sets
        /// EncounteredError. Sameness follows the HashSet's default equality for the source's type.
        /// </summary>
        private static bool IsRecursive(this IHasDiagnosticMetadata source)
        {
            if (SafetyContext == null)
                return false;
            if (SafetyContext.Sources.Contains(source))
            {
                SafetyContext.EncounteredError = true;
                return true;
            }

            SafetyContext.Sources.Add(source);
            return false;
        }

        public static IEnumerable<DiagnosticDataPoint> CollectLocal(IHasDiagnosticMetadata source, Hashtable points)
        {
            return Collect(source, null, points);
        }

        /// <summary>
        /// Keys become strings via ToString and are prefixed when name is given, e.g. name "Conn"
        /// and key "Port" give Conn\Port. A null source yields an empty sequence; values are read
        /// from the table only when the result is enumerated.
        /// </summary>
        public static IEnumerable<DiagnosticDataPoint> Collect(IHasDiagnosticMetadata source, string name, Hashtable points, DataPointPriority priority = DataPointPriority.Verbose)
        {
            return source == null
                ? Enumerable.Empty<DiagnosticDataPoint>()
                : (from key in points.Keys.Cast<object>()
                   let groupKey = name == null ? key.ToString() : string.Format(GroupKeyFormat, name, key)
                   select new { key, groupKey }).Select(a => new { a, val = points[a.key] })
                                   .Select(a => new DiagnosticDataPoint(source, a.a.groupKey, a.val, priority));
        }

        /// <summary>
        /// keyGetter turns each key into the text placed after the group name; values are used as
        /// given.
        /// </summary>
        public static IEnumerable<DiagnosticDataPoint> Collect<TKey>(IHasDiagnosticMetadata source, string name, IEnumerable<KeyValuePair<TKey, string>> points,
            Func<TKey, string> keyGetter, DataPointPriority priority = DataPointPriority.Verbose)
        {
            if (source == null)
                return Enumerable.Empty<DiagnosticDataPoint>();
            return (from pair in points
                    let pairKey = keyGetter(pair.Key)
                    let groupKey = name == null ? pairKey : string.Format(GroupKeyFormat, name, pairKey)
                select new { pair, groupKey }).Select(a => new { a, val = a.pair.Value })
                                   .Select(a => new DiagnosticDataPoint(source, a.a.groupKey, a.val, priority));
        }

        /// <summary>
        /// Like the overload above, with valueGetter converting each value to text.
        /// </summary>
        public static IEnumerable<DiagnosticDataPoint> Collect<TKey, TValue>(IHasDiagnosticMetadata source, string name, IEnumerable<KeyValuePair<TKey, TValue>> points,
            Func<TKey, string> keyGetter, Func<TValue, string> valueGetter, DataPointPriority priority = DataPointPriority.Verbose)
        {
            if (source == null)
                return Enumerable.Empty<DiagnosticDataPoint>();
            return (from pair in points
                    let pairKey = keyGetter(pair.Key)
                    let groupKey = name == null ? pairKey : string.Format(GroupKeyFormat, name, pairKey)
                select new { pair, groupKey })
                .Select(a => new { a, val = valueGetter(a.pair.Value) })
                                   .Select(a => new DiagnosticDataPoint(source, a.a.groupKey, a.val, priority));
        }

        /// <summary>
        /// Re-keys each point from the child's own metadata as name\key and keeps its priority; a
        /// null or already visited child gives no points.
        /// </summary>
        public static IEnumerable<DiagnosticDataPoint> CollectChild(string name, IHasDiagnosticMetadata source)
        {
            if (source == null || source.IsRecursive())
                return Enumerable.Empty<DiagnosticDataPoint>();

            return source.CollectDiagnosticMetadata().Select(item => new DiagnosticDataPoint(source, $"{name}{GroupSeparator}{item.Key}", item.Value, item.Priority));
        }

        /// <summary>
        /// Runs the event's handlers synchronously with fresh arguments and flattens the sequences
        /// they put into DiagnosticSources; with no handlers the result is empty.
        /// </summary>
        public static IEnumerable<DiagnosticDataPoint> Collect(this ICollectDiagnosticDataByEvent source, EventHandler<CollectDiagnosticDataEventArgs> @event)
        {
            if (@event == null)
            {
                return Enumerable.Empty<DiagnosticDataPoint>();
            }

            var eventArgs = new CollectDiagnosticDataEventArgs();
            @event.Invoke(source, eventArgs);
            return eventArgs.DiagnosticSources.SelectMany(x => x);
        }
        #endregion methods
    }

    /// <summary>
    /// Constructing one makes it the current thread's guard for CollectChild and Dispose removes
    /// it, so in a using block it spans one collection pass.
    /// </summary>
    public class SafeMetadataContext : IDisposable
    {
        public HashSet<IHasDiagnosticMetadata> Sources { get; } = new HashSet<IHasDiagnosticMetadata>();

        public SafeMetadataContext()
        {
            DiagnosticMetadataHelper.SafetyContext = this;
        }

        public bool EncounteredError { get; internal set; }

        public void Dispose()
        {
            DiagnosticMetadataHelper.SafetyContext = null;
        }
    }
}
