/*
 * Two monthly schedule styles; DateOfMonth is 0 and is the default, and WeekDayOfMonth is 1.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum MonthlyScheduleModes
    {
        DateOfMonth,
        WeekDayOfMonth,
    }
}
