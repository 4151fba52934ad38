using Torritix.Obviria.Configuration.Provider;
using Torritix.Obviria.Configuration.Storage;

namespace Torritix.Obviria.Configuration.Selector
{
    /// <summary>
    /// Reads from the first storage that holds a value and writes to the last, with no cache
    /// </summary>
    public class FirstReadLastWriteSelector : ConfigProvider
    {
        private readonly RegistryStorage[] storage;

        public FirstReadLastWriteSelector(params RegistryStorage[] storage)
        {
            this.storage = storage;
        }

        public override object Read(string group, string name)
        {
            foreach (RegistryStorage each in storage)
            {
                object value = each.Read(group, name);
                if (value != null)
                {
                    return value;
                }
            }
            return null;
        }

        public override void Write(string group, string name, object value)
        {
            storage[storage.Length - 1].Write(group, name, value);
        }
    }
}
