/*
 * Deferral choices whose values are minutes, such as FourHours = 4 × 60 = 240, and Never = 0.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum DeferUpdateOption
    {
        Never = 0,
        OneHour = 60,
        FourHours = 240,
        EightHours = 480,
    }
}
