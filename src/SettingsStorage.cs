using Torritix.Obviria.Configuration.Storage;

namespace Torritix.Obviria.UserSettings.Configuration
{
    /// <summary>
    /// The registry locations of the settings, worked out anew on each use from the brand and templates of that moment
    /// </summary>
    public static class SettingsStorage
    {
        public static string REGISTRY_STORAGE_SETTINGS_LOCATION
        {
            get { return ClientInfo.RootKey + @"\Settings"; }
        }

        public static string DCDM_ROOT_ADMX_REGISTRY_STORAGE_SETTINGS_LOCATION
        {
            get { return ClientInfo.REGKEY_MVV_ADMX_ROOT; }
        }

        public static RegistryStorage SettingsRegistryStorage
        {
            get { return new RegistryStorage(REGISTRY_STORAGE_SETTINGS_LOCATION); }
        }

        public static RegistryStorage ADMXSettingsRegistryStorage
        {
            get { return new RegistryStorage(ClientInfo.RootADMXKey); }
        }

        public static RegistryStorage DCDMRootADMXSettingsRegistryStorage
        {
            get { return new RegistryStorage(DCDM_ROOT_ADMX_REGISTRY_STORAGE_SETTINGS_LOCATION); }
        }

        // No code names another machine and Mono has no remote registry, so the Remote storages
        // address the same keys as their local twins.
        public static RegistryStorage RemoteSettingsRegistryStorage
        {
            get { return SettingsRegistryStorage; }
        }

        public static RegistryStorage RemoteADMXSettingsRegistryStorage
        {
            get { return ADMXSettingsRegistryStorage; }
        }

        public static RegistryStorage RemoteDCDMRootADMXSettingsRegistryStorage
        {
            get { return DCDMRootADMXSettingsRegistryStorage; }
        }
    }
}
