using System.Configuration;
using System.ComponentModel;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Holds settings for the PersonnelPortraitExport action.
    /// </summary>
    public class PersonnelPortraitExportSettings : ApplicationSettingsBase
    {
        private const string _configName = "Defaults";

        private const string _settingManualExportDefaults = "ManualExportDefaults";
        [UserScopedSetting]
        public PersonnelPortraitExportCommand ManualExportDefaults
        {
            // A missing or wrongly typed stored value falls back to a fresh default command, so
            // this getter never returns null.
            get { return (this[_settingManualExportDefaults] as PersonnelPortraitExportCommand) ?? Defaults; }
            set { this[_settingManualExportDefaults] = value; }
        }

        private const string _settingAutomaticExportDefaults = "AutomaticExportDefaults";
        [UserScopedSetting]
        public PersonnelPortraitExportCommand AutomaticExportDefaults
        {
            get { return (this[_settingAutomaticExportDefaults] as PersonnelPortraitExportCommand) ?? Defaults; }
            set { this[_settingAutomaticExportDefaults] = value;  }
        }
        
        public PersonnelPortraitExportCommand Defaults
        {
            get 
            {
                // A new instance on each call keeps callers from changing one shared default.
                return new PersonnelPortraitExportCommand(); ;
            }
        }

        /// <summary>
        /// Gets the default file name pattern from the DefaultValue attribute 
        /// so it can be inserted into the default file name pattern setting.
        /// </summary>
        /// <value>The default file pattern.</value>
        public static string DefaultFilePattern
        {
            get
            {
                // Takes the first DefaultValue attribute on FileNamePattern. If that property or
                // attribute is removed, this throws at runtime.
                var defaultValueAttribute = typeof(PersonnelPortraitExportCommand).GetProperty("FileNamePattern").GetCustomAttributes(typeof(DefaultValueAttribute), false)[0];
                return (defaultValueAttribute as DefaultValueAttribute).Value as string;
            }
        }
    }
}
