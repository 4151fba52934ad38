/*
 * Lists hardware makers; Undefined gets 0, so it is the default, and the other two members get 1
 * and 2.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum Manufacturer
    {
        Undefined,
        Torritix,
        Alienware
    }
}
