/*
 * Binds the Settings type in ConfigManager to a FirstReadLastWriteSelector over
 * SettingsRegistryStorage, through one call in Default.
 */
using Torritix.Obviria.Configuration;
using Torritix.Obviria.Configuration.Selector;
using Torritix.Obviria.Configuration.Storage;

namespace Torritix.Obviria.UserSettings.Configuration
{
    public static class ConfigureUserSettings
    {
        /// <summary>
        /// Configure settings with registry rather then config file
        /// </summary>
        public static void Default()
        {
            #region Configure Settings

            // The selector gets a single storage, passed by the named storage argument.
            ConfigManager.Configure(typeof(Settings), new FirstReadLastWriteSelector(
                storage: SettingsStorage.SettingsRegistryStorage
            ));

            #endregion
        }
    }
}
