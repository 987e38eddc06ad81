using System;
using System.Collections.Generic;

namespace BradaVan.Global.Tools
{
    /// <summary>
    /// Process-wide store of "/key:value" or "-key" switches, held in a lazily created static
    /// instance.
    /// </summary>
    public class CommandLineArgs : Dictionary<string, string>
    {
        private static CommandLineArgs m_instance;

        /// <summary>
        /// Adds the specified argument to the list of arguments.
        /// </summary>
        public static void Add(string[] args)
        {
            foreach (var s in args)
            {
                // Arguments without a leading slash or dash are ignored.
                if (!(s.StartsWith("/") || s.StartsWith("-"))) continue;
                var f = s.Substring(1);
                // Splits at the first colon only, so "/a:b:c" gives key "a" and value "b:c".
                var l = f.IndexOf(":", StringComparison.Ordinal);

                if (l == -1)
                {
                    // A bare switch stores "y", which is what Has tests for.
                    AddArgument(f, "y");
                }
                else
                {
                    AddArgument(f.Remove(l), f.Substring(l + 1));
                }
            }
        }

        /// <summary>
        /// Gets the value of the specified argument.
        /// </summary>
        public static string Get(string key) => Get(key, "");

        /// <summary>
        /// Gets the value of the specified argument.
        /// </summary>
        public static string Get(string key, string defaultValue)
        {
            if (m_instance == null)
                return defaultValue;

            var oldValue = defaultValue;
            return m_instance.TryGetValue(key, out oldValue) ? oldValue : defaultValue;
        }
        
        /// <summary>
        /// Returns if the specified parameter exists 
        /// </summary>
        public static bool Has(string key)
        {
            if (m_instance == null)
                return false;

            string value;
            // True only for bare switches; "/x:1" exists but Has("x") returns false.
            return m_instance.TryGetValue(key, out value) && value == "y";
        }

        /// <summary>
        /// Removes a parameter from the list
        /// </summary>
        public static void RemoveParameter(string key)
        {
            if (m_instance == null)
                return;

            string oldValue;

            if (m_instance.TryGetValue(key, out oldValue))
            {
                m_instance.Remove(key);
            }
        }

        #region Private methods

        /// <summary>
        /// Adds the specified argument to the list of arguments.
        /// </summary>
        private static void AddArgument(string key, string value)
        {
            if (m_instance == null)
                m_instance = new CommandLineArgs();

            string oldValue;

            // A repeated key keeps the last value given.
            if (m_instance.TryGetValue(key, out oldValue))
            {
                m_instance.Remove(key);
            }

            m_instance.Add(key, value);
        }

        #endregion
    }
}
