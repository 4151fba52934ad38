/*
 * Serves reads from a dictionary keyed "group\name", filling it from Storage on the first read of
 * each setting. A write replaces only the dictionary entry. Subclasses use the protected Storage
 * to also save to the registry.
 */
using System.Collections.Generic;
using Torritix.Obviria.Configuration.Storage;

namespace Torritix.Obviria.Configuration.Provider
{
    /// <summary>
    /// Reads each setting from the storage once and keeps it; a write changes only the kept value.
    /// </summary>
    public class CacheProvider : ConfigProvider
    {
        private readonly Dictionary<string, object> cache = new Dictionary<string, object>();

        protected RegistryStorage Storage { get; private set; }

        public CacheProvider(RegistryStorage storage)
        {
            Storage = storage;
        }

        public override object Read(string group, string name)
        {
            object value;
            string key = group + @"\" + name;
            if (!cache.TryGetValue(key, out value))
            {
                value = Storage.Read(group, name);
                // A null result is kept as well, so a missing value is read from the registry once
                // and not again.
                cache[key] = value;
            }
            return value;
        }

        public override void Write(string group, string name, object value)
        {
            cache[group + @"\" + name] = value;
        }
    }
}
