/*
 * Keeps the channels feature preferences in memory and saves them to a JSON file in the
 * application data folder whenever they drift from the last saved copy. The constructor loads the
 * file, or starts from defaults, and keeps a second, independent snapshot of what is on disk. A
 * dispatcher timer compares the live object with that snapshot by reflection and calls Save when
 * they differ. Save writes the file and refreshes the snapshot through a JSON round trip. Callers
 * edit Preferences in place and need not call Save themselves.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Threading;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Main.Configuration.Generic;
using BradaVan.Radius.Client.Main.Profiles;
using Newtonsoft.Json;

namespace BradaVan.Radius.Client.Main.Channels;

/// <summary>
/// Plain data object serialised to the preferences file; its properties and fields are what Compare
/// walks.
/// </summary>
public class ChannelsFeaturePreferences
{
    public bool ShowControlHeadWindowsTopMost { get; set; }

    public List<ChannelEditorPreferences> ChannelEditorPreferences = new List<ChannelEditorPreferences>();

    public Profile Profile { get; } = new Profile();

    public long PttSelectedChannelId;
}

public class ChannelsPreferences : IDisposable
{
    private ChannelsFeaturePreferences? _lastSavedPreferences;
    private readonly JsonConfigFile<ChannelsFeaturePreferences> _file;
    private readonly string _fileName = BradaVanFolders.AppDataFileName("RadiusApp", "channelsFeaturePreferences.json");
    private readonly DispatcherTimer _timer;

    public ChannelsPreferences()
    {
        _file = new JsonConfigFile<ChannelsFeaturePreferences>(_fileName);
        if (_file.Read(out var pref, migrate: false))
        {
            Preferences = pref;

            // Reads the file a second time so the snapshot is a separate instance; sharing pref
            // would make every later edit invisible to Compare.
            _file.Read(out _lastSavedPreferences, migrate: false);
        }
        else
        {
            // With no readable file, _lastSavedPreferences stays null, so Compare reports the
            // second object as null and the first tick writes these defaults.
            Preferences = new ChannelsFeaturePreferences();
        }

        // Fires every two seconds at application-idle priority on the creating thread's
        // dispatcher, and saves only when Compare finds a difference.
        _timer = new DispatcherTimer(new TimeSpan(0, 0, 2), DispatcherPriority.ApplicationIdle,
            (s, e) =>
            {
                if (Compare(Preferences, _lastSavedPreferences) != null)
                {
                    Save();
                }
            }, Dispatcher.CurrentDispatcher);
    }

    public void Save()
    {
        _file.Write(Preferences);

        CopyPreferences();
    }

    public ChannelsFeaturePreferences Preferences { get; }

    /// <summary>
    /// Returns null when both graphs are equal, otherwise a message naming the first difference by
    /// path; for example a PttSelectedChannelId of 5 against 7 yields
    /// "ChannelsFeaturePreferences.PttSelectedChannelId: '5' != '7'".
    /// </summary>
    private string? Compare(object? obj1, object? obj2, string path = "")
    {
        if (obj1 == null && obj2 == null) return null;
        if (obj1 == null) return path + ": first object is null";
        if (obj2 == null) return path + ": second object is null";

        if (!obj1.GetType().Equals(obj2.GetType()))
        {
            return "different types: " + obj1.GetType() + " and " + obj2.GetType();
        }

        Type type = obj1.GetType();
        if (path == "")
        {
            path = type.Name;
        }

        // Primitives and strings are compared by Equals; strings are caught here before the
        // IEnumerable branch would compare them character by character.
        if (type.IsPrimitive || typeof(string).Equals(type))
        {
            if (!obj1.Equals(obj2))
            {
                return path + ": '" + obj1 + "' != '" + obj2 + "'";
            }
        }
        else if (type.IsArray)
        {
            var arr1 = obj1 as Array;
            var arr2 = obj2 as Array;
            if (arr1!.Length != arr2!.Length)
            {
                return path + ": array size differs (" + arr1.Length + " vs " + arr2.Length + ")";
            }

            var iter = arr1.GetEnumerator();
            int index = 0;
            while (iter.MoveNext())
            {
                var subResult = Compare(iter.Current, arr2.GetValue(index), path);
                if (subResult != null)
                {
                    return subResult + " (Index " + index + ")";
                }

                index++;
            }
        }
        else if (typeof(System.Collections.IEnumerable).IsAssignableFrom(type))
        {
            var col1 = obj1 as System.Collections.IEnumerable;
            var col2 = obj2 as System.Collections.IEnumerable;
            var iter1 = col1!.GetEnumerator();
            var iter2 = col2!.GetEnumerator();

            int index = 0;
            // Walks both sequences in step; a second sequence that is shorter or longer is
            // reported as a size difference and is not compared further.
            while (iter1.MoveNext())
            {
                if (!iter2.MoveNext())
                {
                    return path + ": enumerable size differs";
                }

                var subResult = Compare(iter1.Current, iter2.Current, path);
                if (subResult != null)
                {
                    return subResult;
                }

                index++;
            }

            if (iter2.MoveNext())
            {
                return path + ": enumerable size differs";
            }
        }
        else
        {
            // Other types are compared member by member, public and non-public, properties first
            // and then fields, stopping at the first difference.
            foreach (var pi in type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                // Indexed properties throw TargetParameterCountException from GetValue and are
                // skipped.
                try
                {
                    var value1 = pi.GetValue(obj1);
                    var value2 = pi.GetValue(obj2);
                    var subpath = (path.Length == 0 ? "" : (path + ".")) + pi.Name;
                    var subResult = Compare(value1, value2, subpath);
                    if (subResult != null)
                    {
                        return subResult;
                    }
                }
                catch (TargetParameterCountException)
                {
                }
            }

            foreach (var fi in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var value1 = fi.GetValue(obj1);
                var value2 = fi.GetValue(obj2);
                var subpath = (path.Length == 0 ? "" : (path + ".")) + fi.Name;
                var subResult = Compare(value1, value2, subpath);
                if (subResult != null)
                {
                    return subResult;
                }
            }
        }

        return null;
    }

    private void CopyPreferences()
    {
        // Makes a deep copy by serialising and deserialising, so later edits to Preferences do not
        // change the snapshot.
        _lastSavedPreferences = JsonConvert.DeserializeObject<ChannelsFeaturePreferences>(JsonConvert.SerializeObject(Preferences));
    }

    public void Dispose()
    {
        _timer.Stop();
    }
}
