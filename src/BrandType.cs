/*
 * Names build and debug variants; Debug is -1, and members after Undefined count up as 1, 2, 3.
 */
namespace Torritix.Obviria.UserSettings.Configuration
{
    public enum BrandType
    {
        Debug = -1,
        Undefined = 0,
        UpdateService,
        TorritixUpdate,
        TorritixCommandUpdate,
    }
}
