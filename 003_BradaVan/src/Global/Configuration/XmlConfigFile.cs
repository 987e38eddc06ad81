/*
 * Saves and loads objects as XML using XmlSerializer. A target is either an explicit path or a
 * per-product file name built by BradaVanFolders.AppDataFileName. Failures in saving or
 * deserializing are not thrown: the message goes into the static LastError and, when requested, to
 * showFunction. Load falls back to a default-constructed instance when the file is missing or
 * unreadable.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using BradaVan.Global.Tools;

namespace BradaVan.Global.Configuration
{
    public static class XmlConfigFile
    {
        public static bool Save<T>(string productName, string fileName, T data, bool showError,
            Action<string> showFunction = null)
        {
            return Save<T>(BradaVanFolders.AppDataFileName(productName, fileName), data, showError, showFunction);
        }

        public static bool Save<T>(string path, T data, bool showError, Action<string> showFunction = null)
        {
            try
            {
                // The serializer is built for the runtime type of data, so a derived object is
                // written with its own members. A null data throws inside the try, which makes
                // Save return false.
                var ser = XmlSerializer.FromTypes(new[] { data.GetType() })[0];
                var dir = Path.GetDirectoryName(path);
                // A bare file name has no directory part, so no directory is created for it.
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                // File.Create overwrites any existing file, so a failed serialization can leave it
                // truncated.
                using (var stream = File.Create(path))
                    ser.Serialize(stream, data);
                return true;
            }
            catch (Exception ex)
            {
                // The callback runs only when showError is true and a function was supplied.
                // LastError is set on failure but never cleared on success.
                if (showError)
                    showFunction?.Invoke("Error saving: " + ex.Message);
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        ///     Loads the specified configuration type from a file.
        /// </summary>
        /// <param name="configType">The type of the configuration. This type needs to have a parameterless constructor.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="createIfNotExist">Create a default version, if the configuration file does not exist.</param>
        /// <param name="showError">if set to <c>true</c> show an error message box.</param>
        /// <param name="showFunction">Function to use for showing error, if show error is true.</param>
        public static object Load(Type configType, string fileName, bool createIfNotExist, bool showError,
            Action<string> showFunction = null)
        {
            // The type needs a parameterless constructor. This goes through the generic Load with
            // T as object, so the caller gets back either this new instance or the deserialized
            // one.
            var configObject = Activator.CreateInstance(configType);
            return Load(configObject, fileName, createIfNotExist, showError, showFunction);
        }

        public static T Load<T>(string fileName, bool createIfNotExist, bool showError,
            Action<string> showFunction = null) where T : new()
        {
            var cfg = new T();
            return Load(cfg, fileName, createIfNotExist, showError, showFunction);
        }

        public static T Load<T>(string productName, string fileName, bool createIfNotExist, bool showError,
            Action<string> showFunction = null) where T : new()
        {
            return Load<T>(BradaVanFolders.AppDataFileName(productName, fileName), createIfNotExist, showError,
                showFunction);
        }

        public static T Load<T>(T cfg, string fileName, bool createIfNotExist, bool showError,
            Action<string> showFunction = null)
        {
            // For a missing file, the default object is returned. When createIfNotExist is set, it
            // is also written out, with errors not shown, though a failed write still updates
            // LastError.
            if (!File.Exists(fileName))
            {
                if (createIfNotExist)
                    Save(fileName, cfg, false, null);
                return cfg;
            }

            try
            {
                // On success, a newly deserialized object replaces cfg, and the instance passed in
                // is not filled. On failure, the passed-in defaults are returned.
                var ser = XmlSerializer.FromTypes(new[] { cfg.GetType() })[0];

                using (var fs = File.OpenRead(fileName))
                    cfg = (T)ser.Deserialize(fs);
            }
            catch (Exception ex)
            {
                if (showError)
                    showFunction?.Invoke("Error loading data: " + ex.Message);
                LastError = ex.Message;
            }
            return cfg;
        }

        public static string LastError { get; set; }
    }
}
