using System;
using System.Configuration;
using System.Diagnostics;
using System.Text;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// A window's or view's own settings (its position, saved arguments and dynamic views), kept
    /// in a section of the user's configuration file named after the window.
    /// </summary>
    public class UserConfigurationData
    {
        private readonly Configuration _configuration;

        /// <summary>
        /// The settings section; a new one when the file holds none yet.
        /// </summary>
        public UserConfigControlSection userData;

        public UserConfigurationData(string sectionName)
        {
            string name = SectionName(sectionName);
            try
            {
                _configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                userData = _configuration.GetSection(name) as UserConfigControlSection;
                if (userData == null)
                {
                    userData = new UserConfigControlSection();
                    _configuration.Sections.Add(name, userData);
                }
            }
            catch (Exception ex)
            {
                // no user configuration here (or an unreadable one): the settings live in memory only
                Trace.WriteLine(string.Format("User configuration '{0}' not read: {1}", name, ex.Message));
                _configuration = null;
                userData = new UserConfigControlSection();
            }
            EnsureElements();
        }

        /// <summary>
        /// Writes the user's configuration file with this section.
        /// </summary>
        public void SaveConfigFile(string sectionName)
        {
            if (_configuration == null)
            {
                return;
            }
            try
            {
                EnsureElements();
                userData.SectionInformation.ForceSave = true;
                _configuration.Save(ConfigurationSaveMode.Modified);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("User configuration '{0}' not saved: {1}", SectionName(sectionName), ex.Message));
            }
        }

        private void EnsureElements()
        {
            // the section requires both elements; a new section gets empty ones
            if (userData.elementOne == null)
            {
                userData.elementOne = new UserConfigControlElement();
            }
            if (userData.elementTwo == null)
            {
                userData.elementTwo = new UserConfigControlElement();
            }
        }

        /// <summary>
        /// A valid section name from the window's name (which may hold spaces, commas or colons).
        /// </summary>
        private static string SectionName(string name)
        {
            var result = new StringBuilder();
            foreach (char c in name ?? string.Empty)
            {
                result.Append(char.IsLetterOrDigit(c) || c == '.' || c == '_' ? c : '_');
            }
            if (result.Length == 0 || !char.IsLetter(result[0]))
            {
                result.Insert(0, '_');
            }
            return result.ToString();
        }
    }
}
