using System;
using System.Linq;
using System.ServiceModel;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// A service that reads licenses and determines whether a given feature
    /// is licensed.
    /// </summary>
    [FactoryServiceInterface("TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService", "CurrentLicenseProvider")]
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Internal)]
    public interface ILicenseProvider
    {
        /// <summary>
        /// Indicates if this license provider is enabled
        /// </summary>
        bool Enabled
        {
            // Every member here accepts internal callers only, per the interface-level attribute.
            // Initialize is the only member that overrides this to accept external callers, so
            // adding an external-facing member needs its own attribute.
            get;
        }

        /// <summary>
        /// Forces this license provider to be initialized.
        /// </summary>
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.External)]
        void Initialize();

        /// <summary>
        /// An indicator of whether or not the license provider has been
        /// initialized.  Returns True if Initialize has been called.
        /// </summary>
        bool Initialized
        {
            // Initialized reports that Initialize has been called, not that it succeeded. Enabled
            // is a separate flag, so a provider can be initialized and still report Enabled as
            // false.
            get;
        }

        /// <summary>
        /// Determines if a given feature is licensed.
        /// </summary>
        /// <param name="featureName">The name of the feature</param>
        /// <param name="version">The version of the feature</param>
        /// <returns>True if the feature is licensed, false otherwise.</returns>
        bool IsFeatureLicensed(string featureName, string version);

        /// <summary>
        /// Determines if the feature described by a ServerComponentDescription
        /// is licensed.
        /// </summary>
        /// <param name="description">Description of the feature to check.</param>
        /// <returns>True if the described feature is licensed, false otherwise.</returns>
        bool IsFeatureLicensed(ServerComponentDescription description);

        /// <summary>
        /// Determines if a given client is considred legal to connect.
        /// </summary>
        /// <param name="clientInfo">Information about the client</param>
        /// <returns>True if the client is licensed, false otherwise.</returns>
        bool IsClientLicensed(ClientInfo clientInfo);

        /// <summary>
        /// Retrieves a metered value based on a given name and version.
        /// Returns true if the capability is metered, and the value is set to the
        /// metered result.
        /// Returns false if the capability is not metered, the value is undefined
        /// and should not be used.
        /// </summary>
        /// <param name="featureName">License feature</param>
        /// <param name="version">Version of the feature</param>
        /// <param name="MeteredValue">Value the feature was metered for</param>
        /// <returns>True if this feature is metered, false otherwise</returns>
        bool GetMeteredValue(string featureName, string version, out int MeteredValue);

        /// <summary>
        /// Retrieves a metered value based on a given name and version.
        /// If the feature is not metered, the value returned is undefined.
        /// </summary>
        /// <param name="featureName">License feature</param>
        /// <param name="version">Version of the feature</param>
        /// <returns>The value the feature was metered for.</returns>
        int GetMeteredValue(string featureName, string version);

        /// <summary>
        /// Retrieves a metered value based on a given guid and version.
        /// If the feature is not metered, the value returned is undefined.
        /// </summary>
        /// <param name="guid">Type guid to match clients with</param>
        /// <param name="version">Version of the feature</param>
        int GetMeteredValue(Guid guid, string version);

        /// <summary>
        /// Determines the overallstatus of the system.
        /// </summary>
        /// <returns>True if the system status is OK, false otherwise</returns>
        bool IsSystemLicensed();

        /// <summary>
        /// Determines if any of the counts on the set licenses have been modified.
        /// </summary>
        /// <returns>True if any license have been tampered, false otherwise.</returns>
        bool CheckLicenseCountsForTamper();

        /// <summary>
        /// Retrieves information about the licensed users of a feature.
        /// </summary>
        /// <param name="featureName">License feature</param>
        /// <param name="version">Version of the feature</param>
        /// <param name="UserInfo">String representation of licensed users</param>
        /// <returns>True if information is available, false otherwise</returns>
        bool GetUserInfo(string featureName, string version, out string UserInfo);

        /// <summary>
        /// Determines if a given feature is scheduled to expire.
        /// </summary>
        /// <param name="featureName">License feature</param>
        /// <param name="version">Version of the feature</param>
        /// <returns>True if the feature is up for expiration, false otherwise.</returns>
        bool WillFeatureExpire(string featureName, string version);

        /// <summary>
        /// Retrieves the server identifier used for licensing
        /// </summary>
        /// <returns>Identifier of the system running licensing.</returns>
        string GetServerID();

        /// <summary>
        /// Executes a given function, with the given parameters and the license.
        /// </summary>
        /// <param name="function">Value of function to be called</param>
        /// <param name="args">Arguments to be passed to the function</param>
        /// <returns>Result of the function</returns>
        object GetLicenseValue(string function, object[] args);

        /// <summary>
        /// Shuts down this license provider.
        /// </summary>
        void Shutdown();

        #region Device Licensing

         /// <summary>
        /// Determine whether or not a device of given type can be added based upon licenses status.
        /// </summary>
        /// <param name="featureName">License feature</param>
        /// <param name="version">Version of the feature</param>
        /// <param name="type">Device type</param>
        /// <returns>True if the device can be added, false otherwise.</returns>
        bool CanAddDevice(string featureName, string version, string type);

        #endregion

        #region Client Licensing

        /// <summary>
        /// Determines if a new client add is licensed.
        /// </summary>
        /// <param name="guid">Type guid of the new client</param>
        /// <param name="version">Version of the new client</param>
        /// <returns>True if the new client can be added, false otherwise</returns>
        bool CanAddClient(Guid guid, Version version);

        /// <summary>
        /// Handles removing a client from the metering listings
        /// </summary>
        /// <param name="guid">Guid of the client to remove</param>
        void RemoveClient(Guid guid);

        /// <summary>
        /// Reset licensing client count with given array of current sets
        /// </summary>
        /// <param name="guids">Guids of the current clients</param>
        void ResetClientCounts(Guid[] guids);

        #endregion

    }//ILicenseProvider
}
