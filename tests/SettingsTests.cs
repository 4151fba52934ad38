/*
 * Each test first deletes the Torritix keys under HKLM, then builds registry state. It checks
 * which brand and policy template are chosen and how each settings configuration reads, overrides
 * and saves values.
 */
using System;
using Torritix.Obviria.FrameworkCore.Storage;
using Torritix.Obviria.ServiceShell.Configuration;
using Torritix.Obviria.UserSettings.Configuration;
using Xunit;

// The registry and ConfigManager are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class SettingsTests
    {
        private const string Clients = @"HKLM\SOFTWARE\Torritix\UpdateService\Clients\";
        /// <summary>
        /// Uses the long hive spelling so both forms accepted by Registry are exercised.
        /// </summary>
        private const string DefaultAdmx = @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Torritix\UpdateService\Clients\CommandUpdate";
        private const string DcdmRoot = @"HKLM\SOFTWARE\Policies\Torritix\ClientDeviceManager";
        private const string DcdmAdmx = DcdmRoot + @"\UpdateModule\UpdateService\Clients\CommandUpdate";
        private const string ServiceSettings = @"HKLM\SOFTWARE\Torritix\UpdateService\Settings";
        private const string CommandUpdateSettings = Clients + @"CommandUpdate\Settings";

        public SettingsTests()
        {
            // False means a missing tree is ignored, so the first run on a clean machine does not
            // throw.
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Torritix", false);
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Torritix", false);
        }

        private static void CreateKey(string path)
        {
            // Drops the hive prefix, because LocalMachine.CreateSubKey takes a path relative to
            // the hive; Dispose closes the handle.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(path.Substring(path.IndexOf('\\') + 1)).Dispose();
        }

        /// <summary>
        /// With no client keys the service root is used; a CommandUpdate key switches the brand,
        /// and an Update key wins even while CommandUpdate exists.
        /// </summary>
        [Fact]
        public void BrandFollowsClientKeysWithUpdateFirst()
        {
            Assert.Equal(BrandType.UpdateService, ClientInfo.Brand);
            Assert.Equal("Default", ClientInfo.RelativePath);
            Assert.Equal(@"HKLM\SOFTWARE\Torritix\UpdateService", ClientInfo.RootKey);

            CreateKey(Clients + "CommandUpdate");
            Assert.Equal(BrandType.TorritixCommandUpdate, ClientInfo.Brand);
            Assert.Equal("CommandUpdate", ClientInfo.RelativePath);
            Assert.Equal(Clients + "CommandUpdate", ClientInfo.RootKey);

            CreateKey(Clients + "Update");
            Assert.Equal(BrandType.TorritixUpdate, ClientInfo.Brand);
            Assert.Equal("Update", ClientInfo.RelativePath);
            Assert.Equal(Clients + "Update", ClientInfo.RootKey);
        }

        /// <summary>
        /// The template key counts only once the CommandUpdate client key exists; after that, a
        /// DCDM template key takes over RootADMXKey.
        /// </summary>
        [Fact]
        public void DefaultTemplateNeedsBothKeysAndDcdmTemplateWins()
        {
            CreateKey(DefaultAdmx);
            Assert.False(AdmxHelper.IsDefaultADMXConfigured);
            Assert.False(AdmxHelper.IsADMXConfigured);

            CreateKey(Clients + "CommandUpdate");
            Assert.True(AdmxHelper.IsDefaultADMXConfigured);
            Assert.True(AdmxHelper.IsADMXConfigured);
            Assert.False(AdmxHelper.IsDCDMADMXConfigured);
            Assert.Equal(DefaultAdmx, ClientInfo.RootADMXKey);

            CreateKey(DcdmAdmx);
            Assert.True(AdmxHelper.IsDCDMADMXConfigured);
            Assert.Equal(@"HKLM\SOFTWARE\Policies\Torritix\ClientDeviceManager\UpdateModule\UpdateService\Clients\CommandUpdate",
                ClientInfo.RootADMXKey);
        }

        /// <summary>
        /// Expected order: not set gives null, the service setting "False" gives false, a DCDM
        /// template gives true, and a DCDM root value of 0 gives false again.
        /// </summary>
        [Fact]
        public void ShowGuiReadsSettingsOrDcdmPolicy()
        {
            Assert.Null(MVVOperatingMode.ShowGUI);

            Registry.SetValue(ServiceSettings + @"\General\ShowGUI", "False");
            Assert.False(MVVOperatingMode.ShowGUI);

            CreateKey(DcdmAdmx);
            Assert.True(MVVOperatingMode.ShowGUI);

            Registry.SetValue(DcdmRoot + @"\ShowGUI", 0);
            Assert.False(MVVOperatingMode.ShowGUI);
        }

        /// <summary>
        /// A fresh AppDomain has its own static state, so ConfigManager starts with Settings
        /// unconfigured there; the registry is shared, so the write is checked after the domain is
        /// unloaded.
        /// </summary>
        [Fact]
        public void DefaultReadsAndSavesRegistryDirectlyInFreshDomain()
        {
            Registry.SetValue(ServiceSettings + @"\Schedule\ScheduleMode", 3);
            AppDomain domain = AppDomain.CreateDomain("Default", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(RunDefault);
                Assert.Equal(true, domain.GetData("unconfigured"));
                Assert.Equal(3, domain.GetData("mode"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            Assert.Equal("12", Registry.GetValue(ServiceSettings + @"\Schedule\DayOfMonth", null));
        }

        /// <summary>
        /// Runs inside the other domain, so results are passed back through SetData rather than
        /// returned.
        /// </summary>
        private static void RunDefault()
        {
            try
            {
                // Expected to throw before Default has configured Settings.
                AppDomain.CurrentDomain.SetData("mode", Settings.Schedule.ScheduleMode);
            }
            catch (InvalidOperationException)
            {
                AppDomain.CurrentDomain.SetData("unconfigured", true);
            }
            ConfigureUserSettings.Default();
            AppDomain.CurrentDomain.SetData("mode", Settings.Schedule.ScheduleMode);
            Settings.Schedule.DayOfMonth = "12";
        }

        /// <summary>
        /// A write through the cache provider changes the value read back, but the registry still
        /// holds 2.
        /// </summary>
        [Fact]
        public void CacheProviderKeepsWritesOutOfRegistry()
        {
            Registry.SetValue(ServiceSettings + @"\Schedule\ScheduleMode", 2);
            SettingsConfiguration.ConfigureSettingsCacheProvider();
            Assert.Equal(2, Settings.Schedule.ScheduleMode);

            Settings.Schedule.ScheduleMode = 4;
            Assert.Equal(4, Settings.Schedule.ScheduleMode);
            Assert.Equal(2, Registry.GetValue(ServiceSettings + @"\Schedule\ScheduleMode", null));
        }

        /// <summary>
        /// ScheduleMode is ADMX-marked, so the default template's 3 beats the client setting 1.
        /// SettingsModifiedTime stays "normal" until a DCDM template exists; then it reads "policy"
        /// from the DCDM root.
        /// </summary>
        [Fact]
        public void PolicyValuesOverrideMarkedSettings()
        {
            CreateKey(Clients + "CommandUpdate");
            Registry.SetValue(CommandUpdateSettings + @"\Schedule\ScheduleMode", 1);
            Registry.SetValue(CommandUpdateSettings + @"\General\SettingsModifiedTime", "normal");
            Registry.SetValue(DefaultAdmx + @"\Schedule\ScheduleMode", 3);
            Registry.SetValue(DcdmRoot + @"\General\SettingsModifiedTime", "policy");

            SettingsConfiguration.ConfigureSettingsCacheProvider();
            Assert.Equal(3, Settings.Schedule.ScheduleMode);
            Assert.Equal("normal", Settings.General.SettingsModifiedTime);

            Registry.SetValue(DcdmAdmx + @"\Schedule\ScheduleMode", 4);
            // Configuring again builds new providers, so the cached 3 from the first configuration
            // is not reused.
            SettingsConfiguration.ConfigureSettingsWriteThroughCacheProvider();
            Assert.Equal(4, Settings.Schedule.ScheduleMode);
            Assert.Equal("policy", Settings.General.SettingsModifiedTime);
            // DayOfWeek is stored nowhere, so it reads the int default.
            Assert.Equal(0, Settings.Schedule.DayOfWeek);
        }

        [Fact]
        public void WriteThroughProviderWritesRegistryAtOnce()
        {
            SettingsConfiguration.ConfigureSettingsWriteThroughCacheProvider();
            Settings.Schedule.DayOfMonth = "9";
            Assert.Equal("9", Registry.GetValue(ServiceSettings + @"\Schedule\DayOfMonth", null));
            Assert.Equal("9", Settings.Schedule.DayOfMonth);
        }

        [Fact]
        public void ScheduleSettingsGroupTakesSnapshotOfSettings()
        {
            Registry.SetValue(ServiceSettings + @"\Schedule\ScheduleMode", 4);
            Registry.SetValue(ServiceSettings + @"\Schedule\DayOfWeek", 2);
            // Written with the current culture, so it parses back in the same culture.
            Registry.SetValue(ServiceSettings + @"\Schedule\Time", new DateTime(2026, 1, 1, 6, 30, 0).ToString());
            Registry.SetValue(ServiceSettings + @"\Schedule\DayOfMonth", "15");
            Registry.SetValue(ServiceSettings + @"\Schedule\WeekOfMonth", 4);
            Registry.SetValue(ServiceSettings + @"\Schedule\MonthlyScheduleMode", 1);
            Registry.SetValue(ServiceSettings + @"\General\SettingsModifiedTime", "2026-12-01");
            SettingsConfiguration.ConfigureSettingsCacheProvider();

            ScheduleSettingsGroup group = new ScheduleSettingsGroup();
            // Stored 4 maps to Monthly, 2 to Tuesday, 6:30 to TimeOfDay, "15" to 15, 4 to last,
            // and 1 to WeekDayOfMonth.
            Assert.Equal(Torritix.Obviria.UserSettings.Configuration.Constants.ScheduleModeOption.Monthly, group.ScheduleMode);
            Assert.Equal(DayOfWeek.Tuesday, group.DayOfWeek);
            Assert.Equal(new TimeSpan(6, 30, 0), group.TimeOfDay);
            Assert.Equal(15, group.DayOfMonth);
            Assert.Equal(Torritix.Obviria.UserSettings.Configuration.Constants.WeekOfMonthOption.last, group.WeekOfMonth);
            Assert.Equal(Torritix.Obviria.UserSettings.Configuration.Constants.MonthlyScheduleModes.WeekDayOfMonth, group.MonthlyScheduleMode);
            Assert.Equal("2026-12-01", group.SettingsModifiedTime);

            // The cache keeps "abc" in memory, and the new snapshot, unable to parse it, gives
            // DayOfMonth 1.
            Settings.Schedule.DayOfMonth = "abc";
            Assert.Equal(1, new ScheduleSettingsGroup().DayOfMonth);
        }
    }
}
