using System;

namespace Torritix.Obviria.UserSettings.Configuration
{
    /// <summary>
    /// Marks a setting that the group-policy template may override
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ADMXSupportedAttribute : Attribute
    {
    }
}
