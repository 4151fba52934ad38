using Torritix.Obviria.Configuration.Storage;

namespace Torritix.Obviria.Configuration.Provider
{
    /// <summary>
    /// Reads as CacheProvider does; a write goes to the storage at once and to the kept value.
    /// </summary>
    public class WriteThroughCacheViewProvider : CacheProvider
    {
        public WriteThroughCacheViewProvider(RegistryStorage storage) : base(storage)
        {
        }

        public override void Write(string group, string name, object value)
        {
            Storage.Write(group, name, value);
            base.Write(group, name, value);
        }
    }
}
