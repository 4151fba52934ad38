using Torritix.Obviria.FrameworkCore.Storage;

namespace Torritix.Obviria.Configuration.Storage
{
    /// <summary>
    /// Stores each setting as the registry value location\Group\Name
    /// </summary>
    public class RegistryStorage
    {
        public string Location { get; private set; }

        public RegistryStorage(string location)
        {
            Location = location;
        }

        /// <summary>
        /// Returns the stored value, or null when nothing is stored
        /// </summary>
        public object Read(string group, string name)
        {
            return Registry.GetValue(Location + @"\" + group + @"\" + name, null);
        }

        public void Write(string group, string name, object value)
        {
            Registry.SetValue(Location + @"\" + group + @"\" + name, value);
        }
    }
}
