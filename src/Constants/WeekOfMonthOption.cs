/*
 * Week within a month, numbered from zero: first is 0, fourth is 3, and last is 4.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum WeekOfMonthOption
    {
        first = 0,
        second = 1,
        third = 2,
        fourth = 3,
        last = 4,
    }
}
