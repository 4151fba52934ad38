/*
 * Waits before a reboot, in minutes, such as OneHour = 60; Never = 0 is the default.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum RebootWaitOption
    {
        Never = 0,
        FiveMinutes = 5,
        FifteenMinutes = 15,
        ThirtyMinutes = 30,
        OneHour = 60,
    }
}
