/*
 * Distinguishes code kinds; Undefined is 0, and Classic and Universal take 1 and 2.
 */
namespace Torritix.Obviria.UserSettings.Configuration
{
    public enum CodeType
    {
        Undefined = 0,
        Classic,
        Universal,
    }
}
