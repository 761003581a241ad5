namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Extensions;

    /// <summary>
    /// A helper class for using the CCURE system in a multiversion environment
    /// </summary>
    public class MultiVersionEnvironmentHelper
    {
        private const string OLD_CLIENT_FOLDER = "CCURE Client MV";

        /// <summary>
        /// Determines whether the current client is newer than the server to which it is connected
        /// </summary>
        /// <returns>True if the client version is newer than the server version, otherwise false</returns>
        public static bool IsClientNewerThanServer()
        {
            // These parameterless overloads always use the server this client connected to, not
            // the master application server.
            return IsClientNewerThanServer(ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri);
        }

        /// <summary>
        /// Determines whether the current client is older than the server to which it is connected
        /// </summary>
        /// <returns>True if the client version is older than the server version, otherwise false</returns>
        public static bool IsClientOlderThanServer()
        {
            return IsClientOlderThanServer(ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri);
        }

        /// <summary>
        /// Determines whether the current client matches the server to which it is connected
        /// </summary>
        /// <returns>True if the client version matches the server version, otherwise false</returns>
        public static bool DoesClientMatchServer()
        {
            return DoesClientMatchServer(ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri);
        }

        /// <summary>
        /// Determines whether the current client an admin workstation
        /// </summary>
        /// <returns>True if the client is an admin workstation, otherwise false</returns>
        public static bool IsClientAdministrator()
        {
            // This identifies the workstation kind only by the executable file name, compared
            // case-insensitively. Renaming the executable changes the result.
            return Application.ExecutablePath.ToLower().EndsWith("lannedex.nextgen.client.adminworkstation.exe");
        }

        /// <summary>
        /// Determines whether the current client an monitoring station
        /// </summary>
        /// <returns>True if the client is an monitoring station, otherwise false</returns>
        public static bool IsClientMonitoringStation()
        {
            return Application.ExecutablePath.ToLower().EndsWith("lannedex.nextgen.client.monitoringstation.exe");
        }

        /// <summary>
        /// Gets a value indicating whether the current environment is multiversioned
        /// </summary>
        public static bool IsMultiVersionedEnvironment
        {
            get { return ApplicationServerClient.Instance.IsMultiVersionedEnvironment; }
        }

        /// <summary>
        /// Gets a value indicating whether the current server is the master application server
        /// </summary>
        public static bool IsMAS
        {
            get { return ApplicationServerClient.IsMaster; }
        }

        /// <summary>
        /// Gets a confirmation message to show during app startup
        /// </summary>
        public static string OnAppStartupMessage
        {
            get { return Properties.Resources.MultiVersion_OnAppStartupMessage; }
        }

        /// <summary>
        /// Performs the server version check / client version check at the application server startup
        /// </summary>
        /// <param name="isGlobalOperator">Value indicating whether the operator is global</param>
        /// <param name="isClientCompatibleOperator">Value indicating whether the operator logged in to
        /// the client partition compatible with the client.</param>
        public static void OnAppStartup(bool isGlobalOperator, bool isClientCompatibleOperator)
        {
            // check this only if we are in a multiversioned environment
            // and perform the client / server version check upon login
            if (ApplicationServerClient.Instance.IsMultiVersionedEnvironment)
            {
                Version clientSDKVersion = null;
                Version serverSDKVersion = null;
                // The out arguments are passed in the order the callee defines. Changing the order
                // here changes which version is treated as the client's.
                GetClientServerVersions(ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri, out serverSDKVersion, out clientSDKVersion);
                bool isClientNewerThanServer = false;
                // If either version could not be read, matches is false and
                // isClientNewerThanServer stays false. A failed lookup therefore leads to the
                // incompatible-client exception, not the upgraded-server one.
                bool matches = DoVersionsMatch(serverSDKVersion, clientSDKVersion);
                if (!matches)
                {
                    isClientNewerThanServer = IsClientNewerThanServer(serverSDKVersion, clientSDKVersion);
                }

                // On the master application server a mismatched but not newer client may still log
                // in, unless it is the admin workstation or a local operator outside a compatible
                // partition. On any other server every mismatch throws.
                if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    // if the versions don't match, SDK client won't be allowed to connect to a server
                    // of another version
                    if (!matches)
                    {
                        if (isClientNewerThanServer)
                        {
                            throw new Exception(Properties.Resources.MultiVersion_UpgradedServer);
                        }
                        else
                        {
                            // currently, shift workstations, selfservice workstation and monitoring stations
                            // are allowed to run in MAS EMV, earlier it was also allowed for personnel workstation;
                            // this functionality might change in the future, so to spot it down, we have added it.
                            if (MultiVersionEnvironmentHelper.IsClientAdministrator())
                            {
                                throw new Exception(Properties.Resources.MultiVersion_UpgradedServerIncompatibleClient);
                            }
                            else if (!isGlobalOperator && !isClientCompatibleOperator)
                            {
                                // if it is not an admin workstation, and user is a local operator
                                throw new Exception(Properties.Resources.MultiVersion_UpgradedServerIncompatibleClient);
                            }
                        }
                    }
                }
                else if (!matches)
                {
                    if (isClientNewerThanServer)
                    {
                        throw new Exception(Properties.Resources.MultiVersion_UpgradedServer);
                    }
                    else
                    {
                        throw new Exception(Properties.Resources.MultiVersion_UpgradedServerIncompatibleClient);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the current client is newer than the server with specified URI
        /// </summary>
        /// <param name="applicationServerUri">Server URI</param>
        /// <returns>True if the client version is newer than the server version, otherwise false</returns>
        public static bool IsClientNewerThanServer(Uri applicationServerUri)
        {
            Version clientSDKVersion = null;
            Version serverSDKVersion = null;

            // The comparison runs only after the versions were read, so a lookup failure always
            // returns false and never throws.
            return GetClientServerVersions(applicationServerUri, out serverSDKVersion, out clientSDKVersion) &&
                IsClientNewerThanServer(serverSDKVersion, clientSDKVersion);
        }

        /// <summary>
        /// Determines whether the current client is older than the server with specified URI
        /// </summary>
        /// <param name="applicationServerUri">Server URI</param>
        /// <returns>True if the client version is older than the server version, otherwise false</returns>
        public static bool IsClientOlderThanServer(Uri applicationServerUri)
        {
            Version clientSDKVersion = null;
            Version serverSDKVersion = null;

            return GetClientServerVersions(applicationServerUri, out serverSDKVersion, out clientSDKVersion) &&
                IsClientOlderThanServer(serverSDKVersion, clientSDKVersion);
        }

        /// <summary>
        /// Determines whether the current client matches the server with specified URI
        /// </summary>
        /// <param name="applicationServerUri">Server URI</param>
        /// <returns>True if the client version matches the server version, otherwise false</returns>
        public static bool DoesClientMatchServer(Uri applicationServerUri)
        {
            Version clientSDKVersion = null;
            Version serverSDKVersion = null;

            return GetClientServerVersions(applicationServerUri, out serverSDKVersion, out clientSDKVersion) &&
                DoVersionsMatch(serverSDKVersion, clientSDKVersion);
        }

        /// <summary>
        /// Check if the given data service object is compatible with this client
        /// </summary>
        /// <param name="dataServiceObject">The data service object</param>
        /// <returns>True if the client version is compatible with this object, false otherwise</returns>
        public static bool IsClientCompatibleObject(ObjectKey dataServiceObject)
        {
            // The default is true. In a single-version environment, or when no responsible server
            // or version can be found, the object is considered compatible.
            bool isClientCompatibleObject = true;
            if (!MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                // no more checks in place for single version environment
                return isClientCompatibleObject;
            }

            CoreApplicationServer responsibleAppServer = null;
            // Partition id -1 is handled as a separate case because it cannot be mapped to a
            // responsible server.
            int partitionId = dataServiceObject.ExtractPartitionId();
            if (partitionId == -1)
            {
                // When first partition is uninitialized, extractID will return -1
                // We should check by the type name to identify ADS/MAS object generated by this client.
                if (dataServiceObject.ClassType.FullName == "LanneDex.CrossFire.Common.Objects.ApplicationServer")
                {
                    responsibleAppServer = ClientServerConnection.Instance.FindObject(dataServiceObject) as CoreApplicationServer;
                }
            }
            else
            {
                responsibleAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);
            }
            
            if (responsibleAppServer != null)
            {
                Version clientSDKVersion;
                Version serverSDKVersion;
                if (GetClientServerVersions(responsibleAppServer.ApplicationServerUri, out serverSDKVersion, out clientSDKVersion))
                {
                    isClientCompatibleObject = DoVersionsMatch(serverSDKVersion, clientSDKVersion);
                }
            }

            return isClientCompatibleObject;
        }

        /// <summary>
        /// This has the same rule as the ObjectKey overload, except there is no -1 special case.
        /// The partition id is looked up directly.
        /// </summary>
        public static bool IsClientCompatibleObject(int partitionID)
        {
            bool isClientCompatibleObject = true;
            if (!MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                // no more checks in place for single version environment
                return isClientCompatibleObject;
            }

            var responsibleAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionID);

            if (responsibleAppServer != null)
            {
                Version clientSDKVersion;
                Version serverSDKVersion;
                if (GetClientServerVersions(responsibleAppServer.ApplicationServerUri, out serverSDKVersion, out clientSDKVersion))
                {
                    isClientCompatibleObject = DoVersionsMatch(serverSDKVersion, clientSDKVersion);
                }
            }

            return isClientCompatibleObject;
        }

        public static bool IsClientCompatiblePartition(int partitionId)
        {
            bool isClientCompatibleObject = true;
            if (!MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                // no more checks in place for single version environment
                return isClientCompatibleObject;
            }

            var responsibleAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);

            if (responsibleAppServer != null)
            {
                Version clientSDKVersion;
                Version serverSDKVersion;
                if (GetClientServerVersions(responsibleAppServer.ApplicationServerUri, out serverSDKVersion, out clientSDKVersion))
                {
                    isClientCompatibleObject = DoVersionsMatch(serverSDKVersion, clientSDKVersion);
                }
            }

            return isClientCompatibleObject;
        }

        /// <summary>
        /// Check if the given data service object is a compatible global object
        /// </summary>
        /// <param name="dataServiceObject">The data service object</param>
        /// <returns>True if the global object is compatible for the client version, false otherwise</returns>
        public static bool IsCompatibleGlobalObject(ObjectKey dataServiceObject)
        {
            // Only Personnel is treated as a compatible global object, and only in a multi-version
            // environment. Every other global type is incompatible.
            return
                MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment &&
                dataServiceObject.ClassType.FullName == "LanneDex.NextGen.Common.SecurityObjects.Personnel";
        }

        /// <summary>
        /// Check if the given data service objects are compatible for the client version
        /// </summary>
        /// <param name="dataObjectKeys">The data service objects</param>
        /// <param name="isDoubleClick">A value indicating whether the operation is a doubleclick</param>
        /// <returns>True if compatible, false otherwise</returns>
        public static bool AreClientCompatibleObjects(IList dataObjectKeys, bool isDoubleClick)
        {
            // A null list or a null entry counts as compatible. The loop stops at the first
            // incompatible object.
            bool areClientCompatibleObjects = true;
            if (null == dataObjectKeys)
            {
                // nothing else to be checked
                return areClientCompatibleObjects;
            }

            if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                foreach (ObjectKey dataServiceObject in dataObjectKeys)
                {
                    if (dataServiceObject == null)
                    {
                        // we cant check such modifying operation as add new presentation, associate schema = first event
                        continue;
                    }

                    // On the master server every object is checked by its partition's server
                    // version. Elsewhere only global objects are checked, and non-global objects
                    // always pass.
                    if (MultiVersionEnvironmentHelper.IsMAS)
                    {
                        if (MultiVersionEnvironmentHelper.IsClientCompatibleObject(dataServiceObject))
                        {
                            continue;
                        }
                    }
                    else if (MultiVersionEnvironmentHelper.IsGlobalObject(dataServiceObject))
                    {
                        // A double click on any global object is rejected, even Personnel. Other
                        // operations let Personnel through.
                        if (isDoubleClick)
                        {
                            areClientCompatibleObjects = false;
                        }
                        else if (MultiVersionEnvironmentHelper.IsCompatibleGlobalObject(dataServiceObject))
                        {
                            // clientCompatible
                            continue;
                        }
                    }
                    else
                    {
                        // not a global object
                        continue;
                    }

                    areClientCompatibleObjects = false;
                    break;
                }
            }

            return areClientCompatibleObjects;
        }

        /// <summary>
        /// Check if the given data service object is a global object
        /// </summary>
        /// <param name="dataServiceObject">The data service object</param>
        /// <returns>True if the object is global, false otherwise</returns>
        public static bool IsGlobalObject(ObjectKey dataServiceObject)
        {
            // Partition instances are global candidates even though they are not partitioned
            // objects themselves. Their id comes from the key values instead of from
            // ExtractPartitionId.
            var isPartitionObject = dataServiceObject.TypeFullName == "LanneDex.CrossFire.Common.Objects.Partition";
            if (!dataServiceObject.IsPartitioned() && !isPartitionObject)
            {
                // not a global object or an instance of the partition class
                return false;
            }

            var partitionId = 0;
            if (isPartitionObject)
            {
                // we are dealing with the partition class instance
                partitionId = (int)dataServiceObject.Values[0];
            }
            else
            {
                // we are dealing with an instance of the class derived from PartitionObject
                partitionId = dataServiceObject.ExtractPartitionId();
            }

            return MultiVersionEnvironmentHelper.IsGlobalPartitionId(partitionId);
        }

        /// <summary>
        /// Check if the given partition is a global one
        /// </summary>
        /// <param name="partitionId">The partition id</param>
        /// <returns>True if the partition is global, false otherwise</returns>
        public static bool IsGlobalPartitionId(int partitionId)
        {
            return GlobalPartionIds.Contains(partitionId);
        }

        /// <summary>
        /// Gets the identifiers of the objects belongs to the global partition
        /// </summary>
        public static int[] GlobalPartionIds
        {
            get { return CoreAppServerPartitions.GlobalPartitions; }
        }

        /// <summary>
        /// Checks if the server with specified uri ha the same version as the current client.
        /// </summary>
        /// <param name="serverUri">Server uri to check against.</param>
        /// <returns>True, if current client and the server with the given uri are in the same version; ohterwise false.</returns>
        public static bool IsServerCompatible(Uri serverUri)
        {
            bool isServerCompatible = true;
            // This returns true outside a multi-version environment, and also when the versions
            // cannot be read. Only a confirmed mismatch returns false.
            if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                Version clientSDKVersion;
                Version serverSDKVersion;
                if (GetClientServerVersions(serverUri, out serverSDKVersion, out clientSDKVersion))
                {
                    return DoVersionsMatch(serverSDKVersion, clientSDKVersion);
                }
            }

            return isServerCompatible;
        }

        /// <summary>
        /// Shows a dialog box with a message that a client/server version mismatch occurred.
        /// </summary>
        /// <param name="serverUri">Uri of the server which was determined to be incompatible with the client.</param>
        public static void DisplayIncompatibleServerMessage(Uri serverUri)
        {
            Version serverSDKVersion = null;
            Version clientSDKVersion = null;

            // No dialog is shown when the versions cannot be read or when they match.
            if (GetClientServerVersions(serverUri, out serverSDKVersion, out clientSDKVersion) &&
                !DoVersionsMatch(serverSDKVersion, clientSDKVersion))
            {
                if (IsClientNewerThanServer(serverSDKVersion, clientSDKVersion))
                {
                    MessageBox.Show(Properties.Resources.MultiVersion_UpgradedClient,
                                    Properties.Resources.Error,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.MultiVersion_UpgradedServerIncompatibleClient,
                                    Properties.Resources.Error,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Shows a dialog box informing about incompatible applications layouted to multiversioned environment.
        /// </summary>
        public static void DisplayIncompatibleLayoutsMessage()
        {
            // Despite the method name, this throws instead of showing a dialog. It throws only on
            // the master server in a multi-version environment.
            if (IsMultiVersionedEnvironment && IsMAS)
            {
                throw new Exception(Properties.Resources.MultiVersion_IncompatibleApplicationLayouts);
            }
        }

        /// <summary>
        /// Shows a confirmation message box to the user after successful startup of an MV workstation
        /// </summary>
        public static void DisplayOnAppStartupMessage()
        {
            if (IsMultiVersionedEnvironment)
            {
                MessageBox.Show(OnAppStartupMessage, Properties.Resources.MessageBox_InformationCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Determines whether the client is compatible with the passed set of objects to display their context menu.
        /// The intention is to use it on a global operation.
        /// </summary>
        /// <param name="dataObjectKeys">Set of objects to check against</param>
        /// <returns>True if the client is compatible with these objects; otherwise false</returns>
        public static bool ShowOnContextMenu(IList dataObjectKeys)
        {
            if (dataObjectKeys == null)
            {
                return true;
            }

            bool showOnContextMenu = true;
            if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                Version serverSDKVersion;
                Version clientSDKVersion;

                // we have to decide even if the call was made by the client that was from the very beginning connected to MAS
                if (GetClientServerVersions(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri, out serverSDKVersion, out clientSDKVersion))
                {
                    bool versionsMatch = DoVersionsMatch(serverSDKVersion, clientSDKVersion);
                    foreach (ObjectKey dataServiceObject in dataObjectKeys)
                    {
                        if (dataServiceObject == null)
                        {
                            // we cant check such modifying operation as add new presentation, associate schema = first event
                            continue;
                        }

                        // A mismatched client rejects any global object. A matching client rejects
                        // only on the master server, and only objects whose own server version
                        // differs.
                        if (!versionsMatch)
                        {
                            // a non matching client may not operate on global objects
                            if (!IsGlobalObject(dataServiceObject))
                            {
                                continue;
                            }
                        }
                        else if (!MultiVersionEnvironmentHelper.IsMAS || IsClientCompatibleObject(dataServiceObject))
                        {
                            continue;
                        }

                        showOnContextMenu = false;
                        break;
                    }
                }
            }

            return showOnContextMenu;
        }

        /// <summary>
        /// Gets a set of compatible app servers.
        /// </summary>
        /// <returns>Uri list of the compatible (with current client) app servers.</returns>
        public static IList<Uri> CompatibleAppServers()
        {
            IList<Uri> compatibleAppServers = new List<Uri>();
            // ToArray takes a snapshot, so the server list can change during the loop without
            // breaking the enumeration.
            foreach (CoreApplicationServer appServer in ApplicationServerClient.Instance.ApplicationServers.ToArray())
            {
                if (IsServerCompatible(appServer.ApplicationServerUri))
                {
                    compatibleAppServers.Add(appServer.ApplicationServerUri);
                }
            }

            return compatibleAppServers;
        }

        /// <summary>
        /// Gets a set of compatible interactive app servers.
        /// </summary>
        /// <returns>List of the compatible (with current client) interactive app servers.</returns>
        public static IList<IDataServiceObject> CompatibleInteractiveAppServers()
        {
            IList<IDataServiceObject> compatibleAppServers = new List<IDataServiceObject>();
            foreach (CoreApplicationServer appServer in ApplicationServerClient.Instance.ApplicationServers.ToArray())
            {
                if (IsServerCompatible(appServer.ApplicationServerUri))
                {
                    // A compatible server is included if it is interactive or if it is the primary
                    // server, so the primary server is always kept once it is compatible.
                    if (ClientServerConnection.Instance.IsInteractive(appServer.Name) || ClientServerConnection.Instance.PrimaryServerUri == appServer.ApplicationServerUri)
                    {
                        compatibleAppServers.Add(appServer);
                    }
                }
            }

            return compatibleAppServers;
        }

        /// <summary>
        /// Launches the old monitoring station after complete migration of instances.
        /// </summary>
        public static void LaunchOldMonitoringStation()
        {
            // The launch happens only on the master server, in a multi-version environment, with a
            // client that matches it. Otherwise the method does nothing.
            if (!IsMultiVersionedEnvironment || !DoesClientMatchServer() || !IsMAS)
            {
                return;
            }

            // locate ADS exe one level up to current SDK folder root
            string executablefilePath = Path.GetFullPath(Uri.UnescapeDataString(new Uri(Assembly.GetEntryAssembly().CodeBase).AbsolutePath));
            if (string.IsNullOrWhiteSpace(executablefilePath))
            {
                return;
            }

            string[] pathElements = executablefilePath.Split(Path.DirectorySeparatorChar);
            if (pathElements.Length < 2)
            {
                return;
            }

            // Go one lever up
            pathElements[pathElements.Length - 2] = OLD_CLIENT_FOLDER;

            // Launch new process
            executablefilePath = string.Join(Path.DirectorySeparatorChar.ToString(), pathElements);
            if (string.IsNullOrEmpty(executablefilePath))
            {
                return;
            }

            // Normal Launch
            Process.Start(executablefilePath);
        }

        /// <summary>
        /// Only Major and Minor are compared, so a build or revision difference still counts as a
        /// match; for example 2.90.1 and 2.90.7 match, while 2.90 and 2.80 do not. If either
        /// version is null, the result is false.
        /// </summary>
        private static bool DoVersionsMatch(Version ver1, Version ver2)
        {
            return ver1 != null && ver2 != null && ver1.Major == ver2.Major && ver1.Minor == ver2.Minor;
        }

        /// <summary>
        /// Major is compared first and Minor only breaks a Major tie, so 3.0 is newer than 2.90. A
        /// null on either side always gives false.
        /// </summary>
        private static bool IsClientNewerThanServer(Version clientSDKVersion, Version serverSDKVersion)
        {
            return clientSDKVersion != null && serverSDKVersion != null && (clientSDKVersion.Major > serverSDKVersion.Major || (clientSDKVersion.Major == serverSDKVersion.Major && clientSDKVersion.Minor > serverSDKVersion.Minor));
        }

        /// <summary>
        /// This is the mirror of the newer check. With equal Major and Minor, both checks are
        /// false, so exactly one of match, newer or older holds only when both versions are
        /// non-null.
        /// </summary>
        private static bool IsClientOlderThanServer(Version clientSDKVersion, Version serverSDKVersion)
        {
            return clientSDKVersion != null && serverSDKVersion != null && (clientSDKVersion.Major < serverSDKVersion.Major || (clientSDKVersion.Major == serverSDKVersion.Major && clientSDKVersion.Minor < serverSDKVersion.Minor));
        }

        /// <summary>
        /// The first out parameter is filled from ClientInfo.SDKVersion and the second from the
        /// server query. Callers must pass their variables in that same position order. Both outs
        /// are reset to null first, so they are never left unassigned when the method returns
        /// false.
        /// </summary>
        private static bool GetClientServerVersions(Uri serverUri, out Version clientSDKVersion, out Version serverSDKVersion)
        {
            clientSDKVersion = null;
            serverSDKVersion = null;

            // Any failure, whether from a thrown error, a null server version or a null client
            // version, gives false. Callers treat false as "cannot decide" rather than as a
            // version mismatch.
            bool success = true;
            try
            {
                serverSDKVersion = ApplicationServerClient.Instance.GetAppServerVersion(serverUri.ToString());

                clientSDKVersion = ClientServerConnection.Instance.ClientInfo.SDKVersion;

                // This is checked after both lookups, so a server version obtained before a null
                // client version is still discarded as a failure.
                success = (serverSDKVersion != null) && (clientSDKVersion != null);
                if (!success)
                {
                    if (serverSDKVersion == null)
                    {
                        Trace.WriteLine(string.Format("MultiVersionEnvironmentHelper: GetClientServerVersions: Unable to retrieve the server SDK version."));
                    }
                    else
                    {
                        Trace.WriteLine(string.Format("MultiVersionEnvironmentHelper: GetClientServerVersions: Unable to retrieve the client SDK version."));
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are swallowed and only traced, so an unreachable server is never
                // reported to callers as an error from this method.
                Trace.WriteLine(string.Format("MultiVersionEnvironmentHelper: GetClientServerVersions: Unable to get the client or server SDK versions due to error: {0}", e.Message));
                success = false;
            }

            return success;
        }
    }
}
