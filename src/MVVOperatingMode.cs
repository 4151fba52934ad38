/*
 * Reads the ShowGUI registry setting, from the ADMX policy location when either ADMX layout is
 * present and from the ordinary settings location otherwise.
 */
using System;
using System.Globalization;
using Torritix.Obviria.FrameworkCore.Storage;

namespace Torritix.Obviria.UserSettings.Configuration
{
    public class MVVOperatingMode
    {
        public const string DCU_MODE_REG = @"\General\ShowGUI";

        public static bool? ShowGUI
        {
            get
            {
                string regPath;
                if (AdmxHelper.IsADMXConfigured)
                {
                    regPath = SettingsStorage.DCDM_ROOT_ADMX_REGISTRY_STORAGE_SETTINGS_LOCATION
                              + @"\ShowGUI";
                }
                else
                {
                    regPath = SettingsStorage.REGISTRY_STORAGE_SETTINGS_LOCATION + DCU_MODE_REG;
                }
                object mode = Registry.GetValue(regPath,null);
                // An absent value stays null; a present value goes through Convert.ChangeType and
                // throws if it cannot become a bool.
                bool? showGui = mode != null ? (bool) Convert.ChangeType(mode, typeof (bool), CultureInfo.CurrentCulture) : (bool?)null;
                // Only the DCDM layout turns a missing value into true; otherwise null is
                // returned.
                if (AdmxHelper.IsDCDMADMXConfigured && !showGui.HasValue)
                    return true;
                return showGui;
            }
        }
    }
}
