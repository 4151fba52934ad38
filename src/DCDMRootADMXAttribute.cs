using System;

namespace Torritix.Obviria.UserSettings.Configuration
{
    /// <summary>
    /// Marks a setting that the DCDM template root may override
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DCDMRootADMXAttribute : Attribute
    {
    }
}
