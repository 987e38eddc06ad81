using System;
using System.Collections.Generic;
using Microsoft.Win32;
using BradaVan.Global.Tools;

namespace BradaVan.Global.Win32Platform.Logging
{
    /// <summary>
    /// Reads the enabled debug log sources: the value names under HKCU\Software\BradaVan\DLS. Gives
    /// none where the key or the registry is absent.
    /// </summary>
    public class RegistryDlsProvider : IDlsProvider
    {
        private const string KeyName = @"Software\BradaVan\DLS";

        public IEnumerable<string> GetAllDls()
        {
            try
            {
                if (OperatingSystem.IsWindows())
                {
                    using var key = Registry.CurrentUser.OpenSubKey(KeyName);
                    if (key != null)
                        return key.GetValueNames();
                }
            }
            catch
            {
                // no registry or no right to read it
            }
            return Array.Empty<string>();
        }
    }
}
