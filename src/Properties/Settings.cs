using System.Configuration;

namespace quaviVio.Properties
{
    /// <summary>
    /// Under Mono, Save writes a string setting that still holds its default value as an empty
    /// one, so after the next start DatabaseFile, for one, reads as blank. Setting every string
    /// value to itself just before saving makes Save write the value.
    /// </summary>
    internal sealed partial class Settings
    {
        public Settings()
        {
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsPropertyValue value in PropertyValues)
                {
                    if (value.Property.PropertyType == typeof(string))
                        value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
