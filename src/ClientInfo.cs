using Torritix.Obviria.FrameworkCore.Storage;
using System;


namespace Torritix.Obviria.UserSettings.Configuration
{
    /// <summary>
    /// Identifies a Torritix brand based on the presence of registry keys
    /// </summary>
    public static class ClientInfo
    {
        /// <summary>
        /// These keys decide the brand and root key; a key's presence alone picks the brand,
        /// whatever it contains.
        /// </summary>
        private const string REGKEY_UPDATE_SERVICE = @"HKLM\SOFTWARE\Torritix\UpdateService";

        /// <summary>
        /// Registry key root for ADMX override
        /// </summary>
        public const string REGKEY_MVV_ADMX_ROOT = @"HKLM\SOFTWARE\Policies\Torritix\ClientDeviceManager";

        private const string REGKEY_DEBUG = @"HKLM\SOFTWARE\TORRITIX\UpdateService\Clients\Debug";
        private const string REGKEY_TORRITIX_UPDATE = @"HKLM\SOFTWARE\Torritix\UpdateService\Clients\Update";

        /// <summary>
        /// Registry key root for Version 4
        /// </summary>
        internal const string REGKEY_TORRITIX_COMMAND_UPDATE = @"HKLM\SOFTWARE\Torritix\UpdateService\Clients\CommandUpdate";

        /// <summary>
        /// Registry key for ADMX
        /// </summary>
        public const string REGKEY_DEFAULT_ADMX = @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Torritix\UpdateService\Clients\CommandUpdate";

        /// <summary>
        /// Registry key for MVV ADMX
        /// </summary>
        public const string REGKEY_MVV_ADMX = REGKEY_MVV_ADMX_ROOT + @"\UpdateModule\UpdateService\Clients\CommandUpdate";

        /// <summary>
        /// Returns the name of the current brand
        /// </summary>
        public static BrandType Brand
        {
            get
            {
                // Order matters: when both client keys exist, the Update brand wins over
                // CommandUpdate.
                if (Registry.KeyExists(REGKEY_TORRITIX_UPDATE))
                    return BrandType.TorritixUpdate;
                if (Registry.KeyExists(REGKEY_TORRITIX_COMMAND_UPDATE))
                    return BrandType.TorritixCommandUpdate;
                // With neither key present the brand falls back to UpdateService, so this getter
                // never returns Debug or Undefined.
                return BrandType.UpdateService;
            }
        }

        /// <summary>
        /// Relative path for files stored in the brand path
        /// </summary>
        public static string RelativePath
        {
            get
            {
                switch (Brand)
                {
                    // Debug and Undefined are never produced by Brand above, but are mapped so any
                    // brand value gets a folder name.
                    case BrandType.Debug:
                        return "Debug";
                    case BrandType.Undefined:
                    case BrandType.UpdateService:
                        return "Default";
                    case BrandType.TorritixUpdate:
                        return "Update";
                    case BrandType.TorritixCommandUpdate:
                        return "CommandUpdate";
                    default:
                        // Reached only by a BrandType value not listed here, so a newly added
                        // brand must be added to this switch.
                        throw new ArgumentOutOfRangeException("Brand");
                }
            }
        }

        /// <summary>
        /// Returns the path to the root key for the current brand
        /// </summary>
        public static string RootKey
        {
            get
            {
                // Unlike RelativePath, Undefined has no case here and throws.
                switch (Brand)
                {
                    case BrandType.Debug:
                        return REGKEY_DEBUG;
                    case BrandType.UpdateService:
                        return REGKEY_UPDATE_SERVICE;
                    case BrandType.TorritixUpdate:
                        return REGKEY_TORRITIX_UPDATE;
                    case BrandType.TorritixCommandUpdate:
                        return REGKEY_TORRITIX_COMMAND_UPDATE;
                    default:
                        throw new ArgumentOutOfRangeException("Brand");
                }
            }
        }

        /// <summary>
        /// Returns the path to the root ADMX key
        /// </summary>
        public static string RootADMXKey
        {
            // When both templates are configured, the DCDM policy path takes precedence over the
            // default one.
            get { return AdmxHelper.IsDCDMADMXConfigured ? REGKEY_MVV_ADMX : REGKEY_DEFAULT_ADMX; }
        }
    }
}
