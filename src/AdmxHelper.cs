using Torritix.Obviria.FrameworkCore.Storage;

namespace Torritix.Obviria.UserSettings.Configuration
{
    /// <summary>
    /// Reports which group-policy templates are present by testing registry key existence only; key
    /// values are never read here.
    /// </summary>
    public class AdmxHelper
    {
        /// <summary>
        /// It checks Registry if ADMX is Configured and provides a boolean output
        /// </summary>
        public static bool IsADMXConfigured
        {
              get
              {
                    // True when either template applies; the DCDM check runs only if the default
                    // check is false.
                    return IsDefaultADMXConfigured || IsDCDMADMXConfigured;
              }
        }
        /// <summary>
        /// It checks Registry if DCDM ADMX is Configured and provides a boolean output
        /// </summary>
        public static bool IsDCDMADMXConfigured
        {
            get
            {
                return Registry.KeyExists(ClientInfo.REGKEY_MVV_ADMX);      
            }
        }
        /// <summary>
        /// It checks Registry if Default ADMX is Configured and provides a boolean output
        /// </summary>
        public static bool IsDefaultADMXConfigured
        {
            get
            {
                // The default template counts only when both the policy key and the client's own
                // key exist; a policy key alone is ignored.
                bool isPolicyADMX = Registry.KeyExists(ClientInfo.REGKEY_DEFAULT_ADMX);
                bool isUserADMX = Registry.KeyExists(ClientInfo.REGKEY_TORRITIX_COMMAND_UPDATE);
                return isPolicyADMX && isUserADMX;
            }
        }
    }
}
