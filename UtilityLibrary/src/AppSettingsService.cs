using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UtilityLibrary
{
    /// <summary>
    /// Service to expose the application configuration, located in the App.Config file.
    /// </summary>
    public class AppSettingsService : IAppSettingsService
    {
        #region Private Members
        private ApplicationSettingsHelper _appSettingsHelper;
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the application settings found in the owner App.Config.
        /// </summary>
        public IDictionary<string, string> AppSettings { get; set; }

        /// <summary>
        /// Location where the application is running.
        /// </summary>
        public FileInfo ApplicationLocation { get; set; }
        #endregion
        /// <summary>
        /// Default Construcotr.
        /// </summary>
        public AppSettingsService()
        {
            this._appSettingsHelper = new ApplicationSettingsHelper(null);
            // The settings are read once, at construction; later changes to the configuration are
            // not picked up by this instance.
            this.AppSettings = this._appSettingsHelper.GetSectionSettings();
            // GetEntryAssembly returns null when the entry point is unmanaged, such as some test
            // hosts, and this line then throws NullReferenceException.
            this.ApplicationLocation = new FileInfo(Assembly.GetEntryAssembly().Location);
        }
    }
}
