/*
 * On/off switch for scheduled runs; Off is 0, so it is the default.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum ScheduledExecutionModes
    {
        Off = 0,
        On = 1,
    }
}
