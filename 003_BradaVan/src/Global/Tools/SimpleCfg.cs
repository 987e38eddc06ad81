/*
 * Keeps a key/value configuration file in a static dictionary: Init loads it once, the getters
 * read from memory, and Set, Get with a default for a missing key, and a successful ChangeName
 * write the whole file back through Save. Blank lines, comment lines and lines without a separator
 * are stored as placeholders under keys #0, #1 and so on, and each entry keeps its line number, so
 * Save restores them in place. SimpleCfgSsiObject exposes the loaded state for debug inspection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BradaVan.Common.Ssi;

namespace BradaVan.Global.Tools{
    public static class SimpleCfg{
        #region Internal Members

        private static readonly LogSource LS = LogSource.CreateDefault();
        private static readonly ConcurrentDictionary<string, SimpleCfgEntry> Data = new ConcurrentDictionary<string, SimpleCfgEntry>();
        private static readonly object Lock = new object();

        #endregion

        #region Debug State Info Feature

        public class SimpleCfgSsiObject : ISsiObject{
            public Guid SsiObjectId{ get; } = Guid.NewGuid();

            public string DisplayName => "Config File";

            public void FillSsiNode(ISsiNode node){
                node.AddAttribute("File Name", () => { return __fileName; });
                node.AddAttribute("Is initialized", () => __isInitialized);

                // Entries are listed in file order; IsNonValue tests the stored value, so entries
                // whose value is empty or starts with # or ; are hidden too, while a placeholder
                // for a line without a separator still shows under its #n key.
                foreach (var entry in Data.Values.OrderBy(x => x.OriginalPosition).Where(x => !IsNonValue(x.Value))){
                    node.AddAttribute(entry.Key, () => entry.Value);
                }
            }
        }

        #endregion

        #region Initialization & Deinitialization

        private static bool __isInitialized;
        private static string __fileName;

        public static void Init(string fileName){
            lock (Lock){
                // Only the first call loads; later calls, even with another file name, return at
                // once until DeInit resets the flag.
                if (__isInitialized){
                    return;
                }

                __fileName = fileName;
                try{
                    if (File.Exists(fileName)){
                        Log.WriteDebug("SimpleCfg", Path.GetFileName(fileName) + " is already existing");
                        var lines = File.ReadAllLines(fileName).Select(x => x.Trim());
                        var nonValCounter = 0;
                        var counter = 0;
                        foreach (var line in lines){
                            counter++;
                            var nonVal = IsNonValue(line);
                            // The first ':' or '=' splits the line, so "a = b:c" gives key a and
                            // value b:c.
                            var i = line.IndexOfAny(new[]{
                                ':', '='
                            });
                            if (i <= -1){
                                nonVal = true;
                            }

                            string key;
                            if (nonVal){
                                key = $"#{nonValCounter++}";
                                Data.TryAdd(key, new SimpleCfgEntry{
                                    OriginalPosition = counter,
                                    Value = line,
                                    Key = key
                                });
                            } else{
                                key = line.Substring(0, i).Trim();
                                if (key != ""){
                                    var val = line.Substring(i + 1).Trim();
                                    // For a repeated key the first line wins and the later line is
                                    // not stored, so the next Save leaves it out.
                                    if (Data.ContainsKey(key)){
                                        LS.WriteWarning("Parameter '" + key + "' exists more than once in '" + fileName + "'");
                                    } else if (!Data.TryAdd(key, new SimpleCfgEntry{
                                        OriginalPosition = counter,
                                        Value = val,
                                        Key = key
                                    })){
                                        throw new IOException("Error loading file '" + fileName + "'");
                                    }
                                }
                            }
                        }
                    } else{
                        Log.WriteDebug("SimpleCfg", Path.GetFileName(fileName) + " does not exist");
                    }
                } catch (Exception ex){
                    LS.WriteException(ex);
                    throw;
                }

                __isInitialized = true;
            }
        }

        private static bool IsNonValue(string line){
            return string.IsNullOrEmpty(line) || line.StartsWith("#") || line.StartsWith(";");
        }

        public static void DeInit(){
            lock (Lock){
                Data.Clear();
                __isInitialized = false;
            }
        }

        #endregion

        #region Getters & Setters

        public static int NumItems => Data.Count;

        public static string Get(string id, string @default = null){
            if (Data.TryGetValue(id, out var value)){
                return value.Value;
            }

            // A missing key without a default returns an empty string and is not stored; with a
            // default, the default goes through Set and is written to the file, e.g. Get("Port",
            // "80") adds Port = 80 after the file's lines.
            if (@default == null){
                return "";
            }

            Set(id, @default);
            return @default;
        }

        public static int GetInt(string id, int @default){
            return int.TryParse(Get(id, @default.ToString()), out var result) ? result : @default;
        }

        public static float GetFloat(string id, float @default){
            // Invariant culture with AllowThousands, so "1,234.5" reads as 1234.5 whatever the
            // machine's culture.
            return float.TryParse(Get(id, @default.ToString(CultureInfo.InvariantCulture)), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var result) ? result : @default;
        }

        public static bool GetBool(string id, bool @default){
            return bool.TryParse(Get(id, @default.ToString(CultureInfo.InvariantCulture)), out var result) ? result : @default;
        }

        public static void Set(string key, string value){
            // New keys get position 999999 so they are written after all loaded lines; among
            // several new keys the order follows the dictionary's enumeration.
            if (!Data.TryGetValue(key, out var cfgEntry)){
                cfgEntry = new SimpleCfgEntry{
                    OriginalPosition = 999999,
                    Key = key
                };
            }

            cfgEntry.Value = value;
            SimpleCfgEntry dummy;
            Data.TryRemove(key, out dummy);
            if (!Data.TryAdd(key, cfgEntry)){
                throw new IOException("Unable to save change for configuration parameter '" + key + "'");
            }

            // Each change rewrites the whole file; before Init has set a file name,
            // File.WriteAllLines receives null and throws.
            Save();
        }

        public static void ChangeName(string oldName, string newName){
            // An unknown oldName does nothing; the entry keeps its OriginalPosition, so the
            // renamed line stays where it was.
            if (Data.TryGetValue(oldName, out var cfgEntry)){
                cfgEntry.Key = newName;
                SimpleCfgEntry dummy;
                Data.TryRemove(oldName, out dummy);
                if (!Data.TryAdd(newName, cfgEntry)){
                    throw new IOException("Unable to rename configuration parameter '" + oldName + "' to '" + newName + "'");
                }

                Save();
            }
        }

        public static IDictionary<string, string> GetAll(){
            var ret = new Dictionary<string, string>();

            foreach (var kvp in Data){
                ret.Add(kvp.Key, kvp.Value.Value);
            }

            return ret;
        }

        private static void Save(){
            // Placeholders are written back verbatim; other entries become the key padded to 40
            // characters, " = " and the value, so a line read as "Port:80" is written as Port, 36
            // spaces, " = 80".
            var result = Data.Values.OrderBy(x => x.OriginalPosition).Select(x => { return x.Key.StartsWith("#") ? x.Value : $"{x.Key,-40} = {x.Value}"; });
            lock (Lock){
                File.WriteAllLines(__fileName, result);
            }
        }

        #endregion

        #region Internal Types

        /// <summary>
        /// Key is held in the entry as well so Save can work from Data.Values alone;
        /// OriginalPosition is a 1-based line number or 999999 for keys added later.
        /// </summary>
        private class SimpleCfgEntry{
            internal string Key{ get; set; }
            internal string Value{ get; set; }
            internal int OriginalPosition{ get; set; }
        }

        #endregion
    }
}
