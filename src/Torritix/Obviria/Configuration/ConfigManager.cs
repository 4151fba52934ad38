using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Torritix.Obviria.Configuration.Provider;

namespace Torritix.Obviria.Configuration
{
    /// <summary>
    /// Holds, for each settings class, the provider its settings are read and written through
    /// </summary>
    public static class ConfigManager
    {
        private class Configuration
        {
            public ConfigProvider Provider;
            public Dictionary<Type, ConfigProvider> LinkedProviders;
        }

        private static readonly Dictionary<Type, Configuration> configurations = new Dictionary<Type, Configuration>();

        /// <summary>
        /// Configures the settings class; without replace, a class already configured keeps its configuration.
        /// A setting carrying an attribute whose type is a key of linkedProviders goes through that provider.
        /// </summary>
        public static void Configure(Type settingsType, ConfigProvider provider, bool replace = false,
            Dictionary<Type, ConfigProvider> linkedProviders = null)
        {
            lock (configurations)
            {
                if (replace || !configurations.ContainsKey(settingsType))
                {
                    configurations[settingsType] = new Configuration { Provider = provider, LinkedProviders = linkedProviders };
                }
            }
        }

        /// <summary>
        /// Returns the stored value converted to the setting's type, or the type's default when nothing is stored
        /// </summary>
        public static object GetValue(Type settingsType, PropertyInfo setting)
        {
            object value = ProviderFor(settingsType, setting).Read(setting.DeclaringType.Name, setting.Name);
            if (value == null)
            {
                return setting.PropertyType.IsValueType ? Activator.CreateInstance(setting.PropertyType) : null;
            }
            return Convert.ChangeType(value, setting.PropertyType, CultureInfo.CurrentCulture);
        }

        public static void SetValue(Type settingsType, PropertyInfo setting, object value)
        {
            ProviderFor(settingsType, setting).Write(setting.DeclaringType.Name, setting.Name, value);
        }

        private static ConfigProvider ProviderFor(Type settingsType, PropertyInfo setting)
        {
            Configuration configuration;
            lock (configurations)
            {
                if (!configurations.TryGetValue(settingsType, out configuration))
                {
                    throw new InvalidOperationException(settingsType.FullName + " has not been configured");
                }
            }
            if (configuration.LinkedProviders != null)
            {
                foreach (KeyValuePair<Type, ConfigProvider> linked in configuration.LinkedProviders)
                {
                    if (setting.IsDefined(linked.Key, false))
                    {
                        return linked.Value;
                    }
                }
            }
            return configuration.Provider;
        }
    }
}
