/*
 * Captures the schedule settings once, at construction, inside Settings.PerformWithSnapshot so
 * every property is read from the same snapshot; the values then stay fixed because their setters
 * are private.
 */
using System;
using Torritix.Obviria.UserSettings.Configuration;
using Torritix.Obviria.UserSettings.Configuration.Constants;

namespace Torritix.Obviria.ServiceShell.Configuration
{
    /// <summary>
    /// Holds a snapshot of the schedule settings
    /// </summary>
    public class ScheduleSettingsGroup
    {
        public ScheduleModeOption ScheduleMode { get; private set; }

        public DayOfWeek DayOfWeek { get; private set; }

        public int DayOfMonth { get; private set; }

        public TimeSpan TimeOfDay { get; private set; }

        public string SettingsModifiedTime { get; private set; }

        public WeekOfMonthOption WeekOfMonth { get; private set; }

        public MonthlyScheduleModes MonthlyScheduleMode { get; private set; }

        public ScheduleSettingsGroup()
        {
            Settings.PerformWithSnapshot(() => GetSettings());
        }

        private void GetSettings()
        {
            // The casts to enums do no range check, so a stored number outside an enum's members
            // is kept as that raw number.
            ScheduleMode = (ScheduleModeOption)Settings.Schedule.ScheduleMode;
            DayOfWeek = (DayOfWeek)Settings.Schedule.DayOfWeek;
            TimeOfDay = Settings.Schedule.Time.TimeOfDay;
            int dayOfMonth;
            // DayOfMonth is stored as a string; anything that does not parse as an integer, such
            // as an empty value, falls back to day 1.
            if (!int.TryParse(Settings.Schedule.DayOfMonth, out dayOfMonth))
            {
                dayOfMonth = 1;
            }
            DayOfMonth = dayOfMonth;
            SettingsModifiedTime = Settings.General.SettingsModifiedTime;
            WeekOfMonth = (WeekOfMonthOption)Settings.Schedule.WeekOfMonth;
            MonthlyScheduleMode = (MonthlyScheduleModes)Settings.Schedule.MonthlyScheduleMode;
        }
    }
}
