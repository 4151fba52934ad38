/*
 * Exposes each setting as a static property. Its accessors pass their nested class, and their own
 * name through CallerMemberName, to Get or Set. Those look up the matching PropertyInfo and hand
 * it to ConfigManager, which chooses the provider from the property's attributes and converts the
 * stored value. Every access holds syncRoot.
 */
using System;
using System.Runtime.CompilerServices;
using Torritix.Obviria.Configuration;

namespace Torritix.Obviria.UserSettings.Configuration
{
    /// <summary>
    /// The user's settings, read and written through the provider that ConfigManager holds for this class
    /// </summary>
    public static class Settings
    {
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Runs the action holding the lock that every read and write takes
        /// </summary>
        public static void PerformWithSnapshot(Action action)
        {
            // Monitor locks are reentrant, so the action may itself read or write settings, and
            // other threads wait until the whole group of calls is done.
            lock (syncRoot)
            {
                action();
            }
        }

        /// <summary>
        /// Must be called from a property declared on group, because name is that property's name;
        /// the registry value becomes Group\Name, for example Schedule\ScheduleMode, so renaming a
        /// property moves where it is stored.
        /// </summary>
        private static T Get<T>(Type group, [CallerMemberName] string name = null)
        {
            lock (syncRoot)
            {
                // When nothing is stored, GetValue returns the type's default, so an int setting
                // reads 0 and a string setting reads null.
                return (T)ConfigManager.GetValue(typeof(Settings), group.GetProperty(name));
            }
        }

        private static void Set(Type group, object value, [CallerMemberName] string name = null)
        {
            lock (syncRoot)
            {
                ConfigManager.SetValue(typeof(Settings), group.GetProperty(name), value);
            }
        }

        public static class Schedule
        {
            [ADMXSupported]
            public static int ScheduleMode
            {
                get { return Get<int>(typeof(Schedule)); }
                set { Set(typeof(Schedule), value); }
            }

            [ADMXSupported]
            public static int DayOfWeek
            {
                get { return Get<int>(typeof(Schedule)); }
                set { Set(typeof(Schedule), value); }
            }

            /// <summary>
            /// The tests store Time as text, which Convert.ChangeType parses with the current
            /// culture into a DateTime.
            /// </summary>
            [ADMXSupported]
            public static DateTime Time
            {
                get { return Get<DateTime>(typeof(Schedule)); }
                set { Set(typeof(Schedule), value); }
            }

            [ADMXSupported]
            public static string DayOfMonth
            {
                get { return Get<string>(typeof(Schedule)); }
                set { Set(typeof(Schedule), value); }
            }

            [ADMXSupported]
            public static int WeekOfMonth
            {
                get { return Get<int>(typeof(Schedule)); }
                set { Set(typeof(Schedule), value); }
            }

            [ADMXSupported]
            public static int MonthlyScheduleMode
            {
                get { return Get<int>(typeof(Schedule)); }
                set { Set(typeof(Schedule), value); }
            }
        }

        public static class General
        {
            /// <summary>
            /// This attribute can route the setting to a separate provider, for example one reading
            /// the DCDM root key directly.
            /// </summary>
            [DCDMRootADMX]
            public static string SettingsModifiedTime
            {
                get { return Get<string>(typeof(General)); }
                set { Set(typeof(General), value); }
            }
        }
    }
}
