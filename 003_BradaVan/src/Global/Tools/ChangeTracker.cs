/*
 * Detects changes to an object by polling. It keeps a deep copy made by binary serialization, and
 * on each timer tick it compares the live object with that copy through reflection. The first
 * difference found becomes a path string raised through Changed. The copy is then replaced with a
 * fresh snapshot, so later ticks compare against the new state. Ticks run on timer threads, so a
 * thread-static ancestor list guards against reference cycles within one comparison pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Timers;
using BradaVan.Global.Tools;
using Timer = System.Timers.Timer;

namespace BradaVan.Global.Tools
{
    public class ChangeTracker<T> : IDisposable
    {
        readonly T _object;
        T _clone;
        readonly Timer _timer;
        // Reference-type objects on the current comparison path, per thread.
        [ThreadStatic] static List<object> _ancestors;

        static readonly LogSource LS = LogSource.CreateDefault();

        public event EventHandler<string> Changed;

        public ChangeTracker(T trackedObject, int scanIntervalMs = 3000)
        {
            _object = trackedObject;
            // The baseline snapshot is taken at construction. The first comparison happens one
            // interval later, 3000 ms by default.
            _clone = DeepClone(trackedObject);
            _timer = new Timer(scanIntervalMs);
            _timer.Elapsed += _timer_Elapsed;
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer?.Dispose();
        }

        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A new list is made every tick because Compare returns early on a difference without
            // popping its ancestors. The field is thread-static because successive ticks may run
            // on different threads.
            _ancestors = new List<object>();
            var result = Compare(_object, _clone);
            if (result != null) ChangeDetected(result);
        }

        void ChangeDetected(string result)
        {
            // The snapshot is retaken before handlers run, so the same difference isn't reported
            // again on the next tick.
            _clone = DeepClone(_object);
            Changed?.Invoke(this, result);
        }

        /// <summary>
        /// T must be serializable by BinaryFormatter. On any failure the exception is logged and
        /// the original instance itself is returned.
        /// </summary>
        static T DeepClone(T obj)
        {
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    var binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Serialize(memoryStream, obj);
                    memoryStream.Position = 0;
                    return (T)binaryFormatter.Deserialize(memoryStream);
                }
            }
            catch (Exception ex)
            {
                LS.WriteException(ex);
                return obj;
            }
        }

        /// <summary>
        /// Recursively compares primitives and strings by value, arrays by length and element,
        /// enumerables in order, and other objects by every instance field and, for reference types,
        /// every instance property.
        /// </summary>
        string Compare(object obj1, object obj2, string path = "")  // returns null when all is well
        {
            if (obj1 == null && obj2 == null) return null;
            if (obj1 == null) return path + ": first object is null";
            if (obj2 == null) return path + ": second object is null";
            // This message carries no path, unlike the others.
            if (obj1.GetType() != obj2.GetType())
                return "different types: " + obj1.GetType() + " and " + obj2.GetType();
            var objType = obj1.GetType();
            // The root path is the type's short name, so a field difference reads like
            // "Settings._port: '80' != '81'".
            if (path == "") path = objType.Name;
            // Enums, decimal and DateTime aren't primitive, so they go through the field-by-field
            // branch below instead.
            if (objType.IsPrimitive || typeof(string) == objType)
                return !Equals(obj1, obj2) ? path + ": '" + obj1 + "' != '" + obj2 + "'" : null;
            else if (objType.IsArray)
            {
                var array1 = (Array)obj1;
                var array2 = (Array)obj2;
                if (array1.Length != array2.Length)
                    return path + ": array size differs (" + array1.Length + " vs " + array2.Length + ")";
                var enumerator1 = array1.GetEnumerator();
                int i = 0;
                while (enumerator1.MoveNext())
                {
                    // Elements share the array's path. The failing index is appended on the way
                    // out: "Settings._ports: '80' != '81' (Index 1)".
                    var msg = Compare(enumerator1.Current, array2.GetValue(i), path);
                    if (msg != null) return msg + " (Index " + i + ")";
                    i++;
                }
            }
            else if (typeof(System.Collections.IEnumerable).IsAssignableFrom(objType))
            {
                // Non-array enumerables such as lists and dictionaries are compared pairwise in
                // enumeration order. Whichever side runs out first gives a size difference.
                var enumerableToCopy = (System.Collections.IEnumerable)obj1;
                var result = (System.Collections.IEnumerable)obj2;
                var e1 = enumerableToCopy.GetEnumerator();
                var e2 = result.GetEnumerator();
                while (e1.MoveNext())
                {
                    if (!e2.MoveNext()) return path + ": enumerable size differs";
                    var msg = Compare(e1.Current, e2.Current, path);
                    if (msg != null) return msg;
                }
                if (e2.MoveNext()) return path + ": enumerable size differs";
            }
            else
            {
                // An object already on the current path counts as equal, which ends the recursion
                // on back-references such as a child pointing to its parent.
                if (_ancestors.Exists(o => ReferenceEquals(o, obj1))) return null;
                _ancestors.Add(obj1);
                // Value types compare fields only. Reference types compare every instance property
                // first and then every field, both public and non-public.
                if (!objType.IsValueType)
                foreach (PropertyInfo pi in objType.GetProperties(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    // Indexer properties need arguments, so GetValue throws
                    // TargetParameterCountException for them and they are skipped.
                    try
                    {
                        var vOld = pi.GetValue(obj1);
                        var vCur = pi.GetValue(obj2);
                        var itemPath = (path.Length == 0 ? "" : path + ".") + pi.Name;
                        var result = Compare(vOld, vCur, itemPath);
                        if (result != null) return result;
                    }
                    catch (TargetParameterCountException)
                    {
                    }
                }
                foreach (FieldInfo fi in objType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    var vOld = fi.GetValue(obj1);
                    var vCur = fi.GetValue(obj2);
                    var itemPath = (path.Length == 0 ? "" : path + ".") + fi.Name;
                    var result = Compare(vOld, vCur, itemPath);
                    if (result != null) return result;
                }
                // The object is popped only when no difference was found, keeping the list equal
                // to the current path.
                _ancestors.RemoveAt(_ancestors.Count - 1);
            }
            return null;
        }
    }
}
