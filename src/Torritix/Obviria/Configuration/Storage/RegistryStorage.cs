using Torritix.Obviria.FrameworkCore.Storage;

namespace Torritix.Obviria.Configuration.Storage
{
    /// <summary>
    /// Stores each setting as the registry value location\Group\Name
    /// </summary>
    public class RegistryStorage
    {
        private readonly string location;

        public RegistryStorage(string location)
        {
            this.location = location;
        }

        /// <summary>
        /// Returns the stored value, or null when nothing is stored
        /// </summary>
        public object Read(string group, string name)
        {
            return Registry.GetValue(location + @"\" + group + @"\" + name, null);
        }

        public void Write(string group, string name, object value)
        {
            Registry.SetValue(location + @"\" + group + @"\" + name, value);
        }
    }
}
