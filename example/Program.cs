/*
 * Prints the brand, client registry root, group-policy template state and GUI mode worked out from
 * the registry. It then sets up the user settings with the default configuration and prints one
 * schedule snapshot. The setup has to come first, because ConfigManager throws
 * InvalidOperationException when Settings is read before any configuration exists.
 */
using System;
using Torritix.Obviria.ServiceShell.Configuration;
using Torritix.Obviria.UserSettings.Configuration;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("Brand: " + ClientInfo.Brand);
            Console.WriteLine("RelativePath: " + ClientInfo.RelativePath);
            Console.WriteLine("RootKey: " + ClientInfo.RootKey);
            Console.WriteLine("IsDefaultADMXConfigured: " + AdmxHelper.IsDefaultADMXConfigured);
            Console.WriteLine("IsDCDMADMXConfigured: " + AdmxHelper.IsDCDMADMXConfigured);
            Console.WriteLine("IsADMXConfigured: " + AdmxHelper.IsADMXConfigured);
            Console.WriteLine("RootADMXKey: " + ClientInfo.RootADMXKey);
            // ShowGUI is nullable and is null when no value is stored anywhere, so it prints a
            // placeholder instead.
            Console.WriteLine("ShowGUI: " + (MVVOperatingMode.ShowGUI?.ToString() ?? "(not set)"));

            ConfigureUserSettings.Default();
            // The snapshot reads the settings as it is built, so later changes to Settings do not
            // show in these lines.
            ScheduleSettingsGroup schedule = new ScheduleSettingsGroup();
            Console.WriteLine("ScheduleMode: " + schedule.ScheduleMode);
            Console.WriteLine("DayOfWeek: " + schedule.DayOfWeek);
            Console.WriteLine("DayOfMonth: " + schedule.DayOfMonth);
            Console.WriteLine("TimeOfDay: " + schedule.TimeOfDay);
            Console.WriteLine("WeekOfMonth: " + schedule.WeekOfMonth);
            Console.WriteLine("MonthlyScheduleMode: " + schedule.MonthlyScheduleMode);
            Console.WriteLine("SettingsModifiedTime: " + schedule.SettingsModifiedTime);
        }
    }
}
