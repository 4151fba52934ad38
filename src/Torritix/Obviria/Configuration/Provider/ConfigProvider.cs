namespace Torritix.Obviria.Configuration.Provider
{
    /// <summary>
    /// Reads and writes the value of one setting, named by its group and its name
    /// </summary>
    public abstract class ConfigProvider
    {
        /// <summary>
        /// Returns the value, or null when none is stored
        /// </summary>
        public abstract object Read(string group, string name);

        public abstract void Write(string group, string name, object value);
    }
}
