using System;
using Microsoft.Win32;

namespace Torritix.Obviria.FrameworkCore.Storage
{
    /// <summary>
    /// Reads and writes registry keys and values named by full paths such as HKLM\SOFTWARE\Key\Value;
    /// the local machine hive may be spelled HKLM or HKEY_LOCAL_MACHINE.
    /// </summary>
    public static class Registry
    {
        /// <summary>
        /// True when the key exists
        /// </summary>
        public static bool KeyExists(string key)
        {
            using (RegistryKey opened = OpenKey(key, false))
            {
                return opened != null;
            }
        }

        /// <summary>
        /// Returns the value named by the last segment of the path, or defaultValue when the key or value is missing
        /// </summary>
        public static object GetValue(string path, object defaultValue)
        {
            int split = path.LastIndexOf('\\');
            using (RegistryKey key = OpenKey(path.Substring(0, split), false))
            {
                return key == null ? defaultValue : key.GetValue(path.Substring(split + 1), defaultValue);
            }
        }

        /// <summary>
        /// Sets the value named by the last segment of the path, creating its key when missing
        /// </summary>
        public static void SetValue(string path, object value)
        {
            int split = path.LastIndexOf('\\');
            using (RegistryKey key = OpenKey(path.Substring(0, split), true))
            {
                key.SetValue(path.Substring(split + 1), value);
            }
        }

        private static RegistryKey OpenKey(string path, bool create)
        {
            int split = path.IndexOf('\\');
            string hive = path.Substring(0, split).ToUpperInvariant();
            if (hive != "HKLM" && hive != "HKEY_LOCAL_MACHINE")
            {
                throw new ArgumentException("Unsupported registry hive: " + hive, "path");
            }
            string subKey = path.Substring(split + 1);
            return create
                ? Microsoft.Win32.Registry.LocalMachine.CreateSubKey(subKey)
                : Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKey);
        }
    }
}
