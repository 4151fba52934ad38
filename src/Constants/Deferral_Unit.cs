/*
 * Deferral time units numbered 1 to 3; Select is 0, so a default value falls on Select, not a
 * unit.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum Deferral_Unit
    {
        Select = 0,
        Day = 1,
        Hour = 2,
        Minutes = 3,
    }
}
