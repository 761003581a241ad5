using System.Collections.Generic;
using System.IO;

namespace UtilityLibrary
{
    /// <summary>
    /// Settings read from the file named by ApplicationLocation into a string dictionary.
    /// </summary>
    public interface IAppSettingsService
    {
        /// <summary>
        /// The file name o the appsettings file
        /// </summary>
        /// <remarks>
        /// The <para/>FileInfo.DirectoryName is the directory where the application is running.
        /// The <paran/>FileInfo.Name is the file name of the settings file.
        /// </remarks>
        FileInfo ApplicationLocation { get; set; }

        /// <summary>
        /// The app settings dictionary
        /// </summary>
        IDictionary<string, string> AppSettings { get; set; }
    }
}
