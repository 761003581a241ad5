using System;
using System.Windows;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// IRenvenorLicenseViewer
    /// </summary>
    public interface IRenvenorLicenseViewer
    {
        /// <summary>
        /// LicenseUpdated EventHandler
        /// </summary>
        event EventHandler LicenseUpdated;

        /// <summary>
        /// Control name
        /// </summary>
        string ControlName { get; }

        /// <summary>
        /// Control Description
        /// </summary>
        string ControlDescription { get; }

        /// <summary>
        /// Control Current Version
        /// </summary>
        Version ControlVersion { get; }
    
        /// <summary>
        ///  Returns True if a valid CrossFire license is installed.
        /// </summary>
        /// <param name="version"></param>
        bool IsCrossFireLicensed(string version);

        /// <summary>
        /// Updates user interface due to new license.
        /// </summary>
        void UpdateUIForNewLicense();

        /// <summary>
        /// Returns current license type as string
        /// </summary>
        string GetLicenseType { get; }

        /// <summary>
        /// Validate License 
        /// </summary>
        /// <param name="licenseFileNameAndPath"></param>
        /// <param name="bShowMessages"></param>
        int ValidateLicense(string licenseFileNameAndPath, bool bShowMessages);

        /// <summary>
        /// System Serial Number
        /// </summary>
        string SystemSerialNumber { get; }
        
        /// <summary>
        /// System SSA Expiration Date 
        /// </summary>
        string SSAExpirationDate { get; }
        
        /// <summary>
        /// License File Extension
        /// </summary>
        string LicenseFileExtension { get; }

        /// <summary>
        /// String that describes what the customer is licensed to do
        /// </summary>
        /// <returns></returns>
        string ToString();
    }
}
