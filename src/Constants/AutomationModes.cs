/*
 * Levels of update automation numbered 1 to 4; no member is 0, so default(AutomationModes) matches
 * none.
 */
namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    public enum AutomationModes
    {
        ScanNotify = 1,
        ScanDownloadNotify = 2,
        ScanDownloadApplyNotify = 3,
        ScanDownloadApplyReboot = 4,
    }
}
