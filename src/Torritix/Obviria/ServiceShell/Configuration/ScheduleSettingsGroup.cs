using System;
using Torritix.Obviria.UserSettings.Configuration;

namespace Torritix.Obviria.ServiceShell.Configuration
{
    /// <summary>
    /// Holds a snapshot of the schedule settings
    /// </summary>
    public class ScheduleSettingsGroup
    {
        public Torritix.Obviria.UserSettings.Configuration.Constants.ScheduleModeOption ScheduleMode { get; private set; }

        public DayOfWeek DayOfWeek { get; private set; }

        public int DayOfMonth { get; private set; }

        public TimeSpan TimeOfDay { get; private set; }

        public string SettingsModifiedTime { get; private set; }

        public Torritix.Obviria.UserSettings.Configuration.Constants.WeekOfMonthOption WeekOfMonth { get; private set; }

        public Torritix.Obviria.UserSettings.Configuration.Constants.MonthlyScheduleModes MonthlyScheduleMode { get; private set; }

        public ScheduleSettingsGroup()
        {
            // Reading inside one snapshot keeps all fields consistent if settings change while
            // they are read.
            Settings.PerformWithSnapshot(() => GetSettings());
        }

        private void GetSettings()
        {
            ScheduleMode = (Torritix.Obviria.UserSettings.Configuration.Constants.ScheduleModeOption)Settings.Schedule.ScheduleMode;
            DayOfWeek = (System.DayOfWeek)Settings.Schedule.DayOfWeek;
            // Only the time of day is kept; the date part of the stored value is dropped.
            TimeOfDay = ((DateTime)Settings.Schedule.Time).TimeOfDay;
            int dayOfMonth;
            // A missing or non-numeric day falls back to 1, e.g. "abc" gives 1; a number such as
            // "0" or "40" is kept unchecked.
            if (!int.TryParse((string)Settings.Schedule.DayOfMonth, out dayOfMonth))
            {
                dayOfMonth = 1;
            }
            DayOfMonth = dayOfMonth;
            // The modified time stays a string as stored and is not parsed here.
            SettingsModifiedTime = (string)Settings.General.SettingsModifiedTime;
            WeekOfMonth = (Torritix.Obviria.UserSettings.Configuration.Constants.WeekOfMonthOption)Settings.Schedule.WeekOfMonth;
            MonthlyScheduleMode = (Torritix.Obviria.UserSettings.Configuration.Constants.MonthlyScheduleModes)Settings.Schedule.MonthlyScheduleMode;
        }
    }
}
