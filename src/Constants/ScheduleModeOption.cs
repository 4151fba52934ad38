/*
 * Schedule modes numbered 0 to 4; ManualUpdates is 0, so it is the default value.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum ScheduleModeOption
    {
        ManualUpdates = 0,
        Auto = 1,
        Daily = 2,
        Weekly = 3,
        Monthly = 4,
    }
}
