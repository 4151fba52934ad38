namespace Torritix.Obviria.UserSettings.Configuration.Constants
{
    /// <summary>
    /// Zero is ShowOnlyForSystemConfig, so an unset filter shows only updates for the selected
    /// device.
    /// </summary>
    public enum FilterApplicableModes
    {
        //gets the updates which are applicable for only selected device
       ShowOnlyForSystemConfig = 0,

        //gets the updates which are applicable for selected device and bit configuration
       ShowAllForPlatform
    }
}
