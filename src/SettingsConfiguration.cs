using System;
using System.Collections.Generic;
using Torritix.Obviria.Configuration;
using Torritix.Obviria.Configuration.Provider;
using Torritix.Obviria.Configuration.Storage;

namespace Torritix.Obviria.UserSettings.Configuration
{
    /// <summary>
    /// This class is used to configure the given settings class (Configuration.Settings) with the storage and cache/storage strategies.
    /// </summary>
    public class SettingsConfiguration
    {
        /// <summary>
        /// This configures the settings class to use cache only for the provider model where registry storage is the underlying source.
        /// </summary>
        public static void ConfigureSettingsCacheProvider()
        {

            // With a template configured, settings tagged with the ADMX attributes read from the
            // policy storage through linked providers; all other settings use the normal registry
            // storage.
            if (AdmxHelper.IsADMXConfigured)
            {
                Dictionary<Type, ConfigProvider> linkedConfigProviders =
                    new Dictionary<Type, ConfigProvider>()
                        {
                            {
                                typeof(ADMXSupportedAttribute),
                                new CacheProvider(SettingsStorage.ADMXSettingsRegistryStorage)
                            },
                        };
                // The DCDM provider is added only when its policy key exists; Add would throw on a
                // duplicate key, so each attribute type is added once.
                if (AdmxHelper.IsDCDMADMXConfigured)
                {
                    linkedConfigProviders.Add(typeof(DCDMRootADMXAttribute),
                                new CacheProvider(SettingsStorage.DCDMRootADMXSettingsRegistryStorage));

                }
                // Every call re-reads the registry, so a template that appears later takes effect
                // only on the next configure call.
                ConfigManager.Configure(typeof(Settings),
                    new CacheProvider(SettingsStorage.SettingsRegistryStorage), true, linkedConfigProviders);
              

            }
            else
            {
                // With no template, null means no linked providers, so every setting comes from
                // the normal registry storage.
                ConfigManager.Configure(typeof (Settings),
                    new CacheProvider(SettingsStorage.SettingsRegistryStorage), true, null);
            }
           
        }

        /// <summary>
        /// This configures the settings class to use write-through cache for the provider model where remote registry storage is the underlying source.
        /// </summary>
        public static void ConfigureSettingsWriteThroughCacheProvider()
        {
            
            // Same layout as the cache-only setup, but each provider wraps remote storage so
            // writes pass through to it.
            if (AdmxHelper.IsADMXConfigured)
            {
                Dictionary<Type, ConfigProvider> linkedConfigProviders =
                    new Dictionary<Type, ConfigProvider>()
                        {
                            {
                                typeof(ADMXSupportedAttribute),
                                new WriteThroughCacheViewProvider(SettingsStorage.RemoteADMXSettingsRegistryStorage)
                            }
                        };

                if (AdmxHelper.IsDCDMADMXConfigured)
                {
                    linkedConfigProviders.Add(typeof(DCDMRootADMXAttribute),
                                       new WriteThroughCacheViewProvider(SettingsStorage.RemoteDCDMRootADMXSettingsRegistryStorage));

                }

                ConfigManager.Configure(typeof (Settings),
                    new WriteThroughCacheViewProvider(SettingsStorage.RemoteSettingsRegistryStorage), true, linkedConfigProviders);
              

            }
            else
            {
                ConfigManager.Configure(typeof(Settings),
                    new WriteThroughCacheViewProvider(SettingsStorage.RemoteSettingsRegistryStorage), true, null);
            }
        }
    }
}
