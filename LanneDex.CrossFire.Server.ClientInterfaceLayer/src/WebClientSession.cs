/*
 * Exposes server data, licensing, badge previews and notification registration to web clients over
 * a duplex WCF session, and pushes server notifications back to them. Data service objects and
 * data rows are flattened into WebObjectBase dictionaries keyed by column or property name, with
 * child containers nested under CONTAINER_OBJ_n keys; incoming web objects are rebuilt into data
 * service objects by the reverse mapping. Queries, saves and deletes go through the connection
 * reached via ClientServerConnection.Instance. Notify serializes each outgoing notification into a
 * SOAP message and queues it; webNotify later drains that queue one message per call.
 * PingClientChannel keeps an idle callback channel alive, and the REST overloads near the end wrap
 * the typed methods.
 */
using TORLEVO.Enterprise.Common.Services;
using Microsoft.ServiceBus;
using Microsoft.Win32;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Text;
using System.Threading;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    /// <summary>
    /// Provides the endpoint for a duplex library (WCF) session between a Web Client and the server.
    /// </summary>
    [ServiceBehavior]
    [CLSCompliant(false)]
    public class WebClientSession : ClientSession, IWebClientSession, ICrossDomainPolicyResponder, IDuplexWebSession
    {
        /// <summary>
        /// Number of entries in _webNotificationQueue, kept in step with it under the queue's
        /// SyncRoot lock so that webNotify can test and trim the backlog without counting the
        /// queue.
        /// </summary>
        private int _webNotificationInQueue;
        /// <summary>
        /// Held for the whole of each REST FindCollection call, so those calls run one at a time on
        /// this session.
        /// </summary>
        private Mutex _restFindCollectionMutex = new Mutex(); //This limits the number of concurrent rest calls to find collection at a give time.
        /// <summary>
        /// Serialized notification messages waiting for delivery to this client. QueueWeb fills it
        /// and webNotify drains it, both under this queue's SyncRoot.
        /// </summary>
        private Queue _webNotificationQueue = new Queue();
        /// <summary>
        /// Column names kept when InitializeWebDSO is asked for essential columns only. Matching
        /// ignores case.
        /// </summary>
        private static string[] Essential = new string[] { "ObjectID", "Name", "GUID", "ClassType" };

        /// <summary>
        /// Builds the result by loading the invariant-culture strings first and then the requested
        /// culture's strings into the same dictionary. A key present in both therefore ends up with
        /// the culture-specific text, and keys found only in the invariant set remain as a
        /// fallback.
        /// </summary>
        public Dictionary<string, string> ReadResources(string TypeName, string BaseName, string CultureName)
        {
            var resources = new Dictionary<string, string>();

            GetResources(TypeName, BaseName, CultureInfo.InvariantCulture.Name, resources);

            GetResources(TypeName, BaseName, CultureName, resources);

            return resources;


        }

        /// <summary>
        /// Reads only the first row of the object's DataTable. With essentialOnly at zero or below,
        /// every named column is copied. With a positive value, only the columns in Essential are
        /// copied, so a value of 1 yields at most ObjectID, Name, GUID and ClassType.
        /// </summary>
        internal WebObjectBase InitializeWebDSO(DataServiceObject dso, int essentialOnly)
        {
            var dt = dso.ToDataTable();
            var wdso = new WebObjectBase();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (!string.IsNullOrEmpty(dt.Columns[i].ColumnName))
                {
                    // Add all of the columns - Retrieving just the essential columns causes WPF forms to prompt the user to save when all columns are retrieved in the Form Designer
                    if (essentialOnly <= 0 || Essential.Contains(dt.Columns[i].ColumnName, StringComparer.InvariantCultureIgnoreCase))
                    {
                        // Database nulls become plain null so that web serialization sees an
                        // absent value rather than a DBNull instance.
                        if (dt.Rows[0][i] == DBNull.Value)
                        {
                            wdso[dt.Columns[i].ColumnName] = null;
                        }
                        else
                        {
                            wdso[dt.Columns[i].ColumnName] = dt.Rows[0][i];
                        }
                    }
                }
            }
            return wdso;
        }

        /// <summary>
        /// Row-based counterpart of the overload above. It always copies every named column of the
        /// row and turns DBNull into null; it has no essential-only filter.
        /// </summary>
        internal WebObjectBase InitializeWebDSO(DataRow row)
        {
            var wdso = new WebObjectBase();
            var dt = row.Table;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (!string.IsNullOrEmpty(dt.Columns[i].ColumnName))
                {
                    // Add all of the columns - Retrieving just the essential columns causes WPF forms to prompt the user to save when all columns are retrieved in the Form Designer
                    if (row[i] == DBNull.Value)
                    {
                        wdso[dt.Columns[i].ColumnName] = null;
                    }
                    else
                    {
                        wdso[dt.Columns[i].ColumnName] = row[i];
                    }
                }
            }
            return wdso;
        }


        /// <summary>
        /// Adds string entries of one resource set to the shared dictionary and returns that same
        /// dictionary. The type name picks the assembly through TypeManager, and BaseName selects
        /// the resource within that assembly.
        /// </summary>
        private static Dictionary<string, string> GetResources(string TypeName, string BaseName, string CultureName, Dictionary<string, string> resources)
        {
            var rm = new ResourceManager(BaseName, TypeManager.Instance[TypeName].Assembly);

            // The two true arguments create the set if it is not loaded yet and allow fallback to
            // parent cultures, so an unknown specific culture can still yield its neutral
            // culture's strings.
            var rs = rm.GetResourceSet(new CultureInfo(CultureName), true, true);
            var iDictEnum = rs.GetEnumerator();
            var assemblyAppName = TypeManager.Instance[TypeName].Assembly.GetName().Name;

            while (iDictEnum.MoveNext())
            {
                var de = (DictionaryEntry)iDictEnum.Current;

                // Non-string resources such as images are skipped, so the result only ever holds
                // text.
                if (de.Value is string)
                {
                    // Keys are prefixed with the assembly's simple name so that equal resource
                    // keys from different assemblies don't collide; for example, key Title in
                    // assembly Foo becomes Foo:Title.
                    string key = assemblyAppName + ":" + de.Key.ToString();
                    // A key that is already present is overwritten, which is how the second,
                    // culture-specific pass replaces the invariant text.
                    if (!resources.ContainsKey(key))
                        resources.Add(key, de.Value.ToString());
                    else
                        resources[key] = de.Value.ToString();
                }
            }

            // Closes the resource set and releases the manager's cached sets, so repeated calls
            // don't keep resource files loaded.
            rs.Close();

            rm.ReleaseAllResources();

            rm = null;
            rs = null;

            return resources;
        }

        public void junk(WSNotification t)
        {
        }

        /// <summary>
        /// Asks the current license provider whether a web client with the fixed client GUID is
        /// licensed, with no product version attached.
        /// </summary>
        public bool VerifyCCureWebLicense()
        {
            var _client_info = new ClientInfo();
            _client_info.GUID = new Guid("0E41A75F-F26A-4718-81BA-BC0CDC6860EB");
            _client_info.ClientType = ClientType.WebClient;
            _client_info.ProductVersion = null;
            return EnterpriseAuthorizationService.CurrentLicenseProvider.IsClientLicensed(_client_info);
        }

        /// <summary>
        /// Same check as the method above, but the version string is attached as the product
        /// version. System.Version throws on a malformed string such as an empty value, so the
        /// caller gets an exception rather than false.
        /// </summary>
        public bool VerifyWebLicense(string version)
        {
            var _client_info = new ClientInfo();
            _client_info.GUID = new Guid("0E41A75F-F26A-4718-81BA-BC0CDC6860EB");
            _client_info.ClientType = ClientType.WebClient;
            _client_info.ProductVersion = new Version(version);
            return EnterpriseAuthorizationService.CurrentLicenseProvider.IsClientLicensed(_client_info);
        }

        /// <summary>
        /// Returns a flat array in which each WebObjectBase holds a single key/value pair.
        /// List-like facts repeat the same key in separate entries, so the client must read them in
        /// array order.
        /// </summary>
        public WebObjectBase[] GetMultiVersionEnvironmentInformation()
        {
            var webObjects = new List<WebObjectBase>();
            // In a single-version environment the result is exactly one entry,
            // IsMultiVersionedEnvironment = false.
            if (ApplicationServerClient.Instance.IsMultiVersionedEnvironment == false)
            {
                webObjects.Add(new WebObjectBase() { { "IsMultiVersionedEnvironment", false } });
            }
            else
            {
                // The server version is looked up by the URI of the application server this
                // connection currently uses, and is compared with the SDK version of this client
                // connection.
                var currentConnectionVersion = ApplicationServerClient.Instance.GetAppServerVersion(ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri.ToString());
                var sdkVersion = ClientServerConnection.Instance.ClientInfo.SDKVersion;
                webObjects.Add(new WebObjectBase() { { "ServerSDKVersion_Major", currentConnectionVersion.Major } });
                webObjects.Add(new WebObjectBase() { { "ServerSDKVersion_Minor", currentConnectionVersion.Minor } });
                webObjects.Add(new WebObjectBase() { { "ClientSDKVersion_Major", sdkVersion.Major } });
                webObjects.Add(new WebObjectBase() { { "ClientSDKVersion_Minor", sdkVersion.Minor } });
                // True when the current application server's URI equals the master application
                // server's URI.
                webObjects.Add(new WebObjectBase() { { "IsConnectedToMAS", (ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri == ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri) } });
                // One GlobalPartitions entry is added per global partition ID.
                foreach (int globalPartitionID in CoreAppServerPartitions.GlobalPartitions)
                {
                    webObjects.Add(new WebObjectBase() { { "GlobalPartitions", globalPartitionID } });
                }

                webObjects.Add(new WebObjectBase() { { "IsMultiVersionedEnvironment", true } });

                //iterating over all the servers in the cluster and finding the ones that are compatible with the
                //current connection.
                foreach (var appServer in ApplicationServerClient.Instance.ApplicationServerObjectArray)
                {
                    var compatibleAppServerVersion = ApplicationServerClient.Instance.GetAppServerVersion(appServer.ApplicationServerUri.ToString());
                    var compatibleSDKVersion = ClientServerConnection.Instance.ClientInfo.SDKVersion;
                    // A server counts as compatible only when both versions are known and their
                    // major and minor numbers both match. For example, server 5.2 is compatible
                    // with client SDK 5.2, but server 5.1 is not; build and revision numbers are
                    // ignored.
                    if (compatibleAppServerVersion != null && compatibleSDKVersion != null
                        && compatibleAppServerVersion.Major == compatibleSDKVersion.Major
                        && compatibleAppServerVersion.Minor == compatibleSDKVersion.Minor)
                    {
                        webObjects.Add(new WebObjectBase() { { "ClientCompatibleApplicationServers", appServer.ApplicationServerUri.ToString() } });
                        // The partition entries are added straight after their server's
                        // ClientCompatibleApplicationServers entry. Position in the array is the
                        // only thing linking a partition to its server.
                        foreach (int partitionID in appServer.PartitionResponsibilities)
                        {
                            webObjects.Add(new WebObjectBase() { { "ClientCompatiblePartitions", partitionID } });
                        }
                    }
                }
            }
            return webObjects.ToArray();
        }

        /// <summary>
        /// Ignores the layout ID and always returns a ServerResult that wraps null.
        /// </summary>
        public ServerResult GetBadgePreview(string BadgeLayoutID)
        {
            return new ServerResult((object)null);
        }

        /// <summary>
        /// Runs ThreadProc on a thread-pool thread while a BlockingCounter tracks the outstanding
        /// work, then waits on the counter before returning whatever bytes the worker stored in
        /// resultByte.
        /// </summary>
        public byte[] GetBadgePreviewAsBytes(string CredentialID)
        {
            int _maxBadgePreviewThreads;
            // The counter's capacity comes from the MaxBadgeNum application setting.
            // Convert.ToInt32 throws if the setting does not hold a number, and yields 0 when the
            // setting is null.
            _maxBadgePreviewThreads = Convert.ToInt32(CoreEnvironment.GetApplicationSetting("MaxBadgeNum"));
            byte[] resultByte = null;
            using (var counter = new BlockingCounter(_maxBadgePreviewThreads))
            {
                // Increments before queuing, so the counter already reflects this job when the
                // worker's finally block decrements it.
                counter.WaitableIncrement(-1);
                // QueueUserWorkItem returns false when the item could not be queued. In that case
                // the increment is undone here, because no worker will ever reach its finally
                // block.
                if (!ThreadPool.QueueUserWorkItem(obj =>
                {
                    try
                    {
                        resultByte = ThreadProc(obj);
                    }
                    catch (Exception x)
                    {
                        Encoding.UTF8.GetBytes(x.Message);
                    }
                    finally
                    {
                        // The decrement sits in finally, so it runs whether ThreadProc returns or
                        // throws, and the CloseAndWait below can complete.
                        counter.WaitableDecrement(-1);
                    }

                }, CredentialID))
                {
                    // Balances the earlier increment for a job that was never queued.
                    counter.WaitableDecrement(-1);
                }

                //Wait until all tasks are completed or Operation Failed.
                counter.CloseAndWait(30000);
            }
            // Null unless the worker stored a result before this point.
            return resultByte;
        }

        /// <summary>
        /// Locates the client install folder, runs BadgeConsole.exe with the credential ID, and
        /// returns the bytes of the file whose path the tool prints. The plain-text markers
        /// "HttpStatusCode.NotFound" and "HttpStatusCode.NoContent" are returned as UTF-8 bytes in
        /// place of image data.
        /// </summary>
        private static byte[] ThreadProc(object obj)
        {
            byte[] resultByteArray = null;
            //Convert object to String, Process it
            string CredentialID = (string)obj;
            // The 32-bit registry view under Wow6432Node is tried first and the native view
            // second. Two fixed Program Files folders follow as fallbacks, and each is used only
            // if the directory exists.
            string path = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Wow6432Node\Ralsavio Electronics Corporation\LORMEZASystem\Setup", "Client_InstallLocation", string.Empty) as string;
            if (string.IsNullOrWhiteSpace(path))
            {
                path = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Ralsavio Electronics Corporation\LORMEZASystem\Setup", "Client_InstallLocation", string.Empty) as string;
            }
            // Each fallback runs only while path is still empty, so the first source that yields a
            // usable folder wins.
            if (string.IsNullOrWhiteSpace(path))
            {
                path = @"C:\Program Files (x86)\Renvenor";
                if (!Directory.Exists(path)) { path = string.Empty; }
            }
            if (string.IsNullOrWhiteSpace(path))
            {
                path = @"C:\Program Files\Renvenor";
                if (!Directory.Exists(path)) { path = string.Empty; }
            }
            if (!string.IsNullOrWhiteSpace(path))
            {
                string workingDirectory = path;
                // Because the subfolder string ends with a backslash, the executable name can be
                // appended by plain concatenation.
                workingDirectory = System.IO.Path.Combine(path, @"CCURE Client\");
                if (System.IO.Directory.Exists(workingDirectory))
                {
                    // The credential ID is passed as one quoted argument. Embedded quotes are
                    // removed, and trailing backslashes are trimmed because a backslash just
                    // before the closing quote would escape that quote in Windows command-line
                    // parsing.
                    var process = new Process
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = workingDirectory + "BadgeConsole.exe",
                            WindowStyle = ProcessWindowStyle.Normal,
                            UseShellExecute = false,
                            RedirectStandardInput = false,
                            RedirectStandardOutput = true,
                            Arguments = CredentialID == null ? null : "\"" + CredentialID.Replace("\"", string.Empty).TrimEnd('\\') + "\""
                        }
                    };
                    process.Start();
                    // Standard output is read only after the process exits, and the whole of it is
                    // treated as the tool's answer.
                    process.WaitForExit();
                    string hres = process.StandardOutput.ReadToEnd();
                    string filename = "";
                    int outputStringLen = hres.Length;
                    // When the output contains CRLF, the last two characters are stripped to get
                    // the file path. For example, "C:\t\b.png\r\n" (14 characters) becomes
                    // "C:\t\b.png" (12 characters).
                    if (hres.Contains("\r\n"))
                    {
                        filename = hres.Remove(outputStringLen - 2);
                        outputStringLen = filename.Length;
                    }
                    // Empty output means the tool produced no file for this credential.
                    if (outputStringLen == 0)
                    {
                        resultByteArray = Encoding.UTF8.GetBytes("HttpStatusCode.NotFound");
                    }
                    else
                    {
                        // The generated file is read and then deleted, so each preview file is
                        // used only once.
                        resultByteArray = System.IO.File.ReadAllBytes(filename);
                        System.IO.File.Delete(filename);
                    }
                    process.Close();
                }
                else
                    resultByteArray = Encoding.UTF8.GetBytes("HttpStatusCode.NoContent");
            }
            else
                resultByteArray = Encoding.UTF8.GetBytes("HttpStatusCode.NoContent");
            return resultByteArray;
        }

        /// <summary>
        /// It returns an array of TypeDescription. This array contains all the types that
        /// implements the speficied interface.
        /// </summary>
        /// <param name="interfaceTypeFullName"> The interface that we are looking for so we can find all types that implement that interface.</param>
        /// <returns> returns an array of TypeDescription which contains all the types that implement that certain interface.</returns>
        public TypeDescription[] FindTypeDescriptionForTypesByInterface(string interfaceTypeFullName, string typeAttributeFilter, string propertyAttributeFilter, string CultureName)
        {
            // The call is forwarded by name to the server's ITypeManager service. The culture
            // string is turned into a CultureInfo first, which throws if the name is unknown.
            var callresult = ClientServerConnection.Instance.ServiceRequest(
                typeof(ITypeManager).FullName,
                "FindTypeDescriptionForTypesByInterface",
                interfaceTypeFullName,
                new CultureInfo(CultureName),
                typeAttributeFilter,
                propertyAttributeFilter
                );

            // A server-side fault is raised as an ApplicationException carrying only the fault
            // message.
            if (callresult.Fault != null)
            {
                throw new ApplicationException(callresult.Fault.Message);
            }

            return (TypeDescription[])callresult.OperationResult;
        }

        /// <summary>
        /// Same forwarding pattern as the interface lookup above, but it matches types by base type
        /// rather than by interface.
        /// </summary>
        public TypeDescription[] FindTypeDescriptionsForTypesByBase(string baseTypeFullName, string typeAttributeFilter, string propertyAttributeFilter, string CultureName)
        {
            var callresult = ClientServerConnection.Instance.ServiceRequest(
                            typeof(ITypeManager).FullName,
                            "FindTypeDescriptionsForTypesByBase",
                            baseTypeFullName,
                            new CultureInfo(CultureName),
                            typeAttributeFilter,
                            propertyAttributeFilter
                            );


            if (callresult.Fault != null)
            {
                throw new ApplicationException(callresult.Fault.Message);
            }

            return (TypeDescription[])callresult.OperationResult;
        }

        public WebObjectBase[] FindCollection(CollectionCriteria criteria)
        {
            WebObjectBase[] wdsoList = null;

            //It should be possible to use the web to find the connection status
            criteria.CollectionOptions &= ~CollectionOptions.OfflineCacheAssembly;
            // These flags are cleared on the caller's criteria object itself, so the caller sees
            // the options changed after the call.
            criteria.CollectionOptions &= ~CollectionOptions.SaveOfflineCacheAssembly;

            var dsc = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

            if (dsc != null)
            {
                try
                {
                    // Rows are converted through the collection's DataTable, so every column is
                    // included. If conversion fails, the exception is only traced and wdsoList
                    // stays null.
                    wdsoList = CollectionToWeb(dsc).ToArray();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("WebClientSession.FindCollection() - Caught an Exception.." + ex.ToString());
                }
                // Null is returned both when the query yields no collection and when conversion
                // failed.
                return wdsoList;
            }
            else { return null; }
        }
        /// <summary>
        /// This method searches the specific object in the core and return its values to the webClient.
        /// </summary>
        /// <param name="objectIdentifier">TThe identifier of the object we looking for</param>
        /// <returns>WebObjectBase class that contains the values of the specific object we were looking for</returns>
        public WebObjectBase FindObject(ObjectIdentifier objectIdentifier, bool LoadContainer    )
        {
            var wdso = (WebObjectBase)null;
            var objectKey = new ObjectKey(objectIdentifier);

            if (objectKey != null)
            {
                // The lookup is by ObjectID alone, with the identifier's values bound to the
                // single placeholder.
                var criteria = new CollectionCriteria(objectIdentifier.TypeFullName, "ObjectID=?", objectIdentifier.Values);

                // The options turn off the count and cooperative locking, which suits a read-only
                // single-object fetch.
                criteria.CollectionOptions = CollectionOptions.NoCount | CollectionOptions.NoCooperativeObjectLocking;

                var dsc = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

                // Only the first object is used, even if more than one row matches.
                if ((dsc != null) && (dsc.Count > 0))
                {
                    var dso = dsc[0];

                    if (dso != null)
                    {
                        // Calls the bool overload, which copies all columns and, when
                        // LoadContainer is true, nests child objects recursively.
                        wdso = InitializeWebDSO(dso, LoadContainer);
                    }
                }
            }
            return wdso;
        }

        /// <summary>
        /// This method will authenticate the operator based on the string provided.
        /// </summary>
        /// <param name="domain">String containing domain of the operator.</param>
        /// <param name="user">String containing the username of the operator.</param>
        /// <param name="pass">String containing the password of the operator.</param>
        /// <returns>Server result with the operation result on server.</returns>
        public ServerResult AuthenticateOperator(string domain, string user, string pass)
        {
            // Logs on as the given user only to test the credentials, then ends the impersonation
            // at once, so no later code runs under that identity.
            var imps = new Impersonation(false);
            var validation = imps.ImpersonateUser(domain, user, pass);
            Impersonation.FinishImpersonation();
            return new ServerResult(validation);
        }

        /// <summary>
        /// This method will assert the new values of an WDSO back to the DSO.
        /// </summary>
        /// <param name="objectToSave">The WDSO that is in process of saving and</param>
        /// <returns>bool value that informs whether the save operation was success or not.</returns>
        public ServerResult PersistObject(WebObjectBase objectToSave)
        {
            // Returns null when the save succeeded, when no object could be built, or when no
            // operator was found. A ServerResult is returned only to carry a persist fault.
            ServerResult result = null;
            string operatorNameToPass = string.Empty;
            // Rebuilding the object loads the existing record or creates a new one, copies the web
            // values onto it, and replaces its container, all before the operator is resolved.
            var dso = CreateDSOFromWebObject(objectToSave);
            if (dso != null)
            {
                //If the web object contains the key for operator name and it matches the security context use it, if not then use the operator name from the security context
                if (objectToSave.ContainsKey("OperatorName") && string.Equals(Convert.ToString(objectToSave["OperatorName"]), OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name, StringComparison.OrdinalIgnoreCase))
                {
                    operatorNameToPass = objectToSave["OperatorName"].ToString();
                }
                else
                {
                    operatorNameToPass = OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name;
                }

                // The operator record is looked up by Windows principal. The name used is always
                // the caller's identity, possibly with the casing supplied in the web object.
                var oper = ClientServerConnection.Instance.FindCoreDSO(typeof(CoreOperator).FullName, "WindowsPrincipal = ?", new object[] { operatorNameToPass }, false) as CoreDSO;

                // If no matching operator exists, nothing is persisted and null is returned.
                if (oper != null)
                {
                    //We have to override the operator timezone if the object type is manual action because
                    //manual action has to display the time in the operators timezone.

                    if ((string)(objectToSave)["ClassType"] == "LanneDex.CrossFire.Common.Objects.ManualAction")
                    {
                        // For manual actions we need to override the OperatorID as well, since it is used to determine the
                        // archived time in UTC for the action
                        dso.Property["OperatorID"] = oper["ObjectID"];
                        // Operator ID and name are taken from the server-side operator record, not
                        // from the submitted web object.
                        dso.Property["OperatorName"] = oper["Name"];

                        // ManageAction StartTime (UTC) should not be locale adjusted.
                        dso.Property["TimeZoneID"] = int.MinValue;
                    }

                    // The object is saved on behalf of the resolved operator.
                    result = ClientServerConnection.Instance.PersistObject(dso, oper);

                    // Only a fault is passed back to the caller; a successful result is not
                    // returned.
                    if ((result != null) && (result.Fault != null))
                    {
                        return new ServerResult(result.Fault);
                    }

                }
            }
            return null;
        }

        /// <summary>
        /// Reverses the container nesting done by the bool InitializeWebDSO. It reads
        /// CONTAINER_OBJ_COUNT and then CONTAINER_OBJ_0 up to count−1, turning each child into a
        /// data service object and adding it to the aggregate collection.
        /// </summary>
        private void LoadDSOContainerFromWebObject(AggregateCollection aggregateCollection, WebObjectBase parentWDSO)
        {
            int count = 0;
            // Without a count key nothing is loaded. The value must be a boxed int, or the cast
            // throws.
            if (parentWDSO.ContainsKey("CONTAINER_OBJ_COUNT"))
            {
                count = (int)parentWDSO["CONTAINER_OBJ_COUNT"];
            }

            for (int i = 0; i < count; i++)
            {
                // A child entry that is missing or is not a Dictionary<string, object> gives null
                // here and is skipped without error.
                var webObjectChild = parentWDSO[string.Format("CONTAINER_OBJ_{0}", i)] as Dictionary<string, object>;
                if (webObjectChild != null)
                {
                    var wdso = new WebObjectBase(webObjectChild);
                    // CreateDSOFromWebObject loads this child's own container in turn, so nesting
                    // of any depth is rebuilt recursively.
                    var dso = CreateDSOFromWebObject(wdso);

                    if (dso != null)
                    {
                        if (dso.ClassType.FullName == "LanneDex.CrossFire.Common.Objects.ActionItem")
                        {
                            // For action items, the configuration object's type is named by the
                            // child's ActionType value. An instance is created by reflection, and
                            // non-public constructors are allowed.
                            var actionConfig = TypeManager.Instance[(string)wdso["ActionType"]].InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, null, null, CultureInfo.InvariantCulture);

                            //Need to populate target id, target type.
                            actionConfig.GetType().InvokeMember("TargetId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty,
                                                            null, actionConfig, new object[] { wdso["TargetID"] });

                            actionConfig.GetType().InvokeMember("TargetType", BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty,
                                                            null, actionConfig, new object[] { wdso["TargetType"] });

                            // The configuration is stored on the object as its data contract XML
                            // text, written into a memory stream and read back as a string.
                            var sendEventActionSerializer = new DataContractSerializer(actionConfig.GetType());
                            var ms = new MemoryStream();

                            sendEventActionSerializer.WriteObject(ms, actionConfig);
                            ms.Position = 0;
                            var reader = new StreamReader(ms);
                            dso.Property["ActionConfig"] = reader.ReadToEnd();
                        }
                        // The child is added even when it is not an action item; only action items
                        // get the extra ActionConfig step.
                        aggregateCollection.Add(dso);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a web object onto a data service object of the type named by its ClassType value.
        /// The data service object's property names are assumed to match the web object's keys.
        /// </summary>
        private DataServiceObject CreateDSOFromWebObject(WebObjectBase objectToSave)
        {
            var dsoType = TypeManager.Instance[(string)objectToSave["ClassType"]];

            DataServiceObject dso = null;
            // A non-zero ObjectID loads the existing record, while a missing or zero ObjectID
            // creates a new object. The ObjectID value must be a boxed int for the cast to
            // succeed.
            if (objectToSave.ContainsKey("ObjectID") && (int)objectToSave["ObjectID"] != 0)
            {
                dso = ClientServerConnection.Instance.FindObject(dsoType, "ObjectID = ?", objectToSave["ObjectID"]) as DataServiceObject;
            }
            else
            {
                // Returns null, and so skips all copying, when the find or create gives no data
                // service object.
                dso = ClientServerConnection.Instance.CreateObject(dsoType) as DataServiceObject;
            }
            if (dso != null)
            {
                //Loop through all the properties and replace
                //Lucky for us that the DSO's property keys and WDSO's property keys are similar.
                foreach (var prop in dsoType.GetProperties())
                {
                    try
                    {
                        // Keys that are absent or null are never copied, so a property cannot be
                        // cleared to null through this path. A failure to set any one property is
                        // swallowed and the loop goes on.
                        if (objectToSave.ContainsKey(prop.Name) && objectToSave[prop.Name] != null)
                        {
                            dso.Property[prop.Name] = objectToSave[prop.Name];
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
                // The existing children are discarded, and the container is rebuilt only from the
                // CONTAINER_OBJ_n entries of the web object.
                dso.Container.Clear();
                LoadDSOContainerFromWebObject(dso.Container, objectToSave);

            }

            return dso;
        }

        /// <summary>
        /// This method update the values of a DSO and save it to the core.
        /// </summary>
        /// <param name="objectIdentifier">The identifier of the DSO that we want to update.</param>
        /// <param name="propertyNames">The names of the properties that need to be updated.</param>
        /// <param name="propertyValues">The new values for the properties that need to be updated.</param>
        /// <returns>Bool value that informs whether the update operation is success or not.</returns>
        public bool UpdateObject(ObjectIdentifier objectIdentifier, string[] propertyNames, object[] propertyValues)
        {
            // Property names and values are paired by position and passed straight to the
            // connection.
            var objectKey = new ObjectKey(objectIdentifier);

            if (objectKey != null)
            {
                // Returns false only when the update reports a fault, and true otherwise.
                var result = ClientServerConnection.Instance.UpdateObject(objectKey, propertyNames, propertyValues);
                if (result.Fault != null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// This method returns usename of the currently logged in user.
        /// </summary>
        /// <returns>The name of the operator.</returns>
        public string GetCurrentOperator()
        {
            return OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name;
        }

        /// <summary>
        /// Send notification from web client to webclient Service
        /// </summary>
        /// <param name="notificationObject"></param>
        public bool NotifyJournal(JournalNotificationObject notificationObject)
        {
            // Relays the journal notification by name to the server's IClientInterfaceEngine
            // Notify operation, and reports success only when no fault comes back.
            var serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", notificationObject);
            if (serverResult.Fault == null)
            {
                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Builds one web object per DataTable row, in row order, with every column included.
        /// </summary>
        private List<WebObjectBase> CollectionToWeb(IDataServiceCollection dsc)
        {
            var wdsoList = new List<WebObjectBase>(dsc.Count);

            foreach (DataRow dr in dsc.DataTable.Rows)
            {
                var wdso = InitializeWebDSO(dr);
                wdsoList.Add(wdso);
            }
            return wdsoList;
        }

        /// <summary>
        /// Returns one inner array per underlying collection. Empty collections are dropped, so
        /// outer positions can shift relative to the complex result.
        /// </summary>
        public WebObjectBase[][] FindComplexCollection(ComplexCollectionCriteria criteria, string CultureName)
        {
            var wdsoList = new List<WebObjectBase[]>();

            //It should be possible to use the web to find the connection status
            criteria.CollectionCriteria.CollectionOptions &= ~CollectionOptions.OfflineCacheAssembly;
            criteria.CollectionCriteria.CollectionOptions &= ~CollectionOptions.SaveOfflineCacheAssembly;

            // Localization uses the requested culture and the server machine's current time zone,
            // not a time zone sent by the client.
            var complexDsc = ClientServerConnection.Instance.FindComplexCollection(criteria, null, new LocalizationInfo(new CultureInfo(CultureName), TimeZone.CurrentTimeZone)) as ComplexDataServiceCollection;

            if (complexDsc != null)
            {
                foreach (DataServiceCollection dsc in complexDsc)
                {
                    var rowWdsoList = CollectionToWeb(dsc);

                    // An inner collection with no rows adds nothing to the output.
                    if (rowWdsoList.Count > 0)
                    {
                        wdsoList.Add(rowWdsoList.ToArray());
                    }
                }
                return wdsoList.ToArray();
            }
            else { return null; }
        }
        /// <summary>
        /// Deletes by the key built from the identifier. Returns false only if the delete reports a
        /// fault.
        /// </summary>
        public bool DeleteObject(ObjectIdentifier objectIdentifier)
        {
            var result = ClientServerConnection.Instance.DeleteObject(new ObjectKey(objectIdentifier));
            if (result.Fault != null) { return false; }
            return true;
        }

        /// <summary>
        /// Sets the active partition on the ClientInfo of the connection reached through
        /// ClientServerConnection.Instance, and returns true only if the value actually changed.
        /// </summary>
        public bool ChangeActivePartition(int PartitionID)
        {
            var _changePartition = false;

            // Setting the partition that is already active does nothing and returns false.
            if (ClientServerConnection.Instance.ClientInfo.ActivePartition != PartitionID)
            {
                ClientServerConnection.Instance.ClientInfo.ActivePartition = PartitionID;
                _changePartition = true;
            }

            return _changePartition;
        }

        /// <summary>
        /// Copies every column of the object, then optionally nests its children as CONTAINER_OBJ_n
        /// dictionaries, recursing with the same flag.
        /// </summary>
        private WebObjectBase InitializeWebDSO(DataServiceObject dso, bool LoadContainer)
        {
            // Passing 0 disables the essential-only filter, so all columns are copied.
            var wObject = InitializeWebDSO(dso, 0);

            if (LoadContainer && dso.Container != null && dso.Container.Count > 0)
            {
                var index = 0;
                foreach (DataServiceObject childDSO in dso.Container)
                {
                    // Each child is converted recursively, so grandchildren are nested inside the
                    // child's own dictionary.
                    var wChildObject = InitializeWebDSO(childDSO, LoadContainer);

                    if (wChildObject != null)
                    {
                        Dictionary<string, object> dictWChildObject = wChildObject;
                        // The index grows only for children actually added, so keys stay
                        // contiguous. For example, three children give CONTAINER_OBJ_0 to
                        // CONTAINER_OBJ_2.
                        wObject.Add(string.Format("CONTAINER_OBJ_{0}", index), dictWChildObject);

                        index++;
                    }
                }
                // The count is written only when there are children; LoadDSOContainerFromWebObject
                // treats a missing count as zero.
                wObject.Add("CONTAINER_OBJ_COUNT", index);
            }
            return wObject;

        }

        /// <summary>
        /// Reads CallBackType and EventHandler from the message body and passes them to the
        /// connection manager. Either value stays null if its key is absent or the body is null.
        /// </summary>
        public void UnregisterTypeLevelNotification(Message message)
        {
            string typeFullName = null;
            EventHandler eventHandler = null;
            Type type = null;

            // The body is read as a dictionary, and keys are matched by prefix, but each value is
            // fetched with its exact key name.
            var body = message.GetBody<Dictionary<string, object>>();
            if (body != null)
            {
                foreach (var key in body.Keys)
                {
                    if (key.StartsWith("CallBackType"))
                    {
                        typeFullName = body["CallBackType"] as string;
                        type = TypeManager.Instance[typeFullName];
                    }

                    if (key.StartsWith("EventHandler"))
                    {
                        eventHandler = body["EventHandler"] as EventHandler;
                    }
                }
            }

            // Type is resolved through TypeManager from the CallBackType string.
            ClientServerConnection.ConnectionManager.UnregisterClientCallback(type, eventHandler);
        }

        /// <summary>
        /// Builds the arguments for the base RegisterTypeLevelNotification from the message body:
        /// the callback type name, every value under a key starting with TypesToRegister, and
        /// property lists grouped by the numeric suffix of PropertiesToRegister-N keys.
        /// </summary>
        public void RegisterTypeLevelNotification(Message message)
        {
            string typeFullName = null;
            string[] typesToRegister = null;
            List<string[]> DataProperties = new List<string[]>();
            List<string> typesToRegisters = new List<string>();
            List<string> propertiesToRegister = new List<string>();
            var body = message.GetBody<Dictionary<string, object>>();
            var properties = new Dictionary<string, string>();
            if (body != null)
            {
                foreach (var key in body.Keys)
                {
                    if (key.StartsWith("CallBackType"))
                    {
                        typeFullName = body["CallBackType"] as string;
                    }

                    if (key.StartsWith("TypesToRegister"))
                    {
                        // Any key that begins with TypesToRegister is accepted, whatever its
                        // suffix.
                        typesToRegisters.Add(body[key] as string);
                    }

                    if (key.StartsWith("PropertiesToRegister"))
                    {
                        // Property keys are kept whole, so their group numbers can be parsed in
                        // the next step.
                        properties.Add(key, body[key] as string);
                    }
                }

                typesToRegister = typesToRegisters.ToArray();
                int countAddedProperties = 0;
                // The highest group number decides how many lists are built. Keys without a valid
                // number give −1, and if every key does, the maximum is −1 and no lists are built.
                int maxGroupIndex = properties.Keys.Select(GetPropertyGroupIndex).DefaultIfEmpty(-1).Max();
                // Group i always lands at list position i. For example, keys -0a=Name, -0b=GUID
                // and -2=State give [Name, GUID], then [] for the missing group 1, then [State].
                // The loop stops early once every property has been placed.
                for (int i = 0; countAddedProperties < properties.Count && i <= maxGroupIndex; i++)
                {
                    foreach (var key in properties.Keys)
                    {
                        if (GetPropertyGroupIndex(key) == i)
                        {
                            propertiesToRegister.Add(properties[key]);
                        }
                    }
                    // Empty groups are still added, which keeps positions aligned with group
                    // numbers.
                    DataProperties.Add(propertiesToRegister.ToArray());
                    countAddedProperties = countAddedProperties + propertiesToRegister.Count;
                    propertiesToRegister.Clear();
                }
            }
            // The notification returns both the object ID and the data service object proxy. If
            // the body was null, typesToRegister is null here.
            RegisterTypeLevelNotification(typesToRegister, typeFullName, NotificationReturn.ObjectID | NotificationReturn.DataServiceObjectProxy, DataProperties, false);
        }

        /// <summary>
        /// Parses the run of digits right after "PropertiesToRegister-". For example,
        /// "PropertiesToRegister-12x" gives 12. A missing prefix, no digits, or a number too large
        /// for int gives −1.
        /// </summary>
        private static int GetPropertyGroupIndex(string key)
        {
            const string prefix = "PropertiesToRegister-";
            if (key == null || !key.StartsWith(prefix))
                return -1;
            int end = prefix.Length;
            while (end < key.Length && char.IsDigit(key[end]))
                end++;
            int index;
            return int.TryParse(key.Substring(prefix.Length, end - prefix.Length), out index) ? index : -1;
        }

        /// <summary>
        /// Proceeds only when the ServerPing value is exactly "false", which is also the default
        /// when the body is null. Any other value, such as "true", registers nothing.
        /// </summary>
        public void RegisterSession(Message message)
        {
            string serverPing;
            string closeConnection;

            var ci = CreateClientInfo(message, out serverPing, out closeConnection);
            // The session gets a fresh random SessionId on each registration.
            if (serverPing == "false")
            {
                var _guid = Guid.NewGuid();
                ci.SessionId = _guid.ToString();
                // The fixed GUID replaces any GUID the client sent in its body.
                ci.GUID = new Guid("0E41A75F-F26A-4718-81BA-BC0CDC6860EB");
                // The callback channel is taken from the current operation context. Its calls are
                // limited to a 15-second operation timeout.
                ci.ClientCallback = OperationContext.Current.GetCallbackChannel<IWebClientCallback>();
                if (ci.ClientCallback != null)
                {
                    ((IContextChannel)ci.ClientCallback).OperationTimeout = new TimeSpan(0, 0, 15);
                }

                if (ClientInterfaceEngine.TraceClientMetrics.TraceWarning)
                    Trace.WriteLine(string.Format("WebClientSession.RegisterSession() - Registering Web Client (Guid)SessionId = {0}", ci.SessionId));
                // Ping is called only when CloseConnection is exactly "false".
                if (closeConnection == "false")
                {
                    Ping(ci);
                }
            }
        }

        /// <summary>
        /// Fills a ClientInfo from the message body. TimeZone, Culture and ServerPing are required
        /// keys, and the dictionary indexer throws if any of them is missing. ApplicationName,
        /// CloseConnection, GUID and Version are optional.
        /// </summary>
        private ClientInfo CreateClientInfo(Message message, out string serverPing, out string CloseConnection)
        {
            var ci = new ClientInfo();
            serverPing = "false";
            CloseConnection = "false";
            var body = message.GetBody<Dictionary<string, object>>();

            if (body != null)
            {
                // An unknown time zone ID or culture name throws here.
                ci.TimeZone = TimeZoneInfo.FindSystemTimeZoneById((string)body["TimeZone"]);
                ci.Culture = new CultureInfo((string)body["Culture"]);
                // Both out values stay "false" unless the body supplies them.
                serverPing = (string)body["ServerPing"];
                if (body.ContainsKey("ApplicationName"))
                {
                    ci.ApplicationName = (string)body["ApplicationName"];
                }
                if (body.ContainsKey("CloseConnection"))
                {
                    CloseConnection = (string)body["CloseConnection"];
                }
                if (body.ContainsKey("GUID"))
                {
                    ci.GUID = new Guid((string)body["GUID"]);
                }
                if (body.ContainsKey("Version"))
                {
                    ci.ProductVersion = new Version((string)body["Version"]);
                }
            }

            // NOTE: -- The registration will always happen only through the client service.
            ci.ClientType = ClientType.WebClient;

            return ci;
        }

        /// <summary>
        /// Reads the same required keys as CreateClientInfo, and CloseConnection is required here
        /// too. The only action taken is a warning trace when CloseConnection is exactly "true".
        /// </summary>
        public void UnregisterSession(Message message)
        {
            
            var ci = new ClientInfo();
            string serverPing = "false";
            string closeConnection = "false";
            var body = message.GetBody<Dictionary<string, object>>();

            if (body != null)
            {
                ci.TimeZone = TimeZoneInfo.FindSystemTimeZoneById((string)body["TimeZone"]);
                ci.Culture = new CultureInfo((string)body["Culture"]);
                serverPing = (string)body["ServerPing"];
                closeConnection = (string)body["CloseConnection"];
            }

            // NOTE: -- The registration will always happen only through the Web client.
            ci.ClientType = ClientType.WebClient;

            if (closeConnection == "true")
            {
                if (ClientInterfaceEngine.TraceClientMetrics.TraceWarning)
                  Trace.WriteLine("WebClientSession.RegisterSession() - Unregistering Web Client");
            }
        }

        /// <summary>
        /// Returns a cross-domain access policy that accepts the SOAPAction header from any http or
        /// https origin and grants access to every path under the root.
        /// </summary>
        public Stream GetSilverlightPolicy()
        {
            var result = @"<?xml version=""1.0"" encoding=""utf-8""?>
                        <access-policy> 
                            <cross-domain-access> 
                                <policy> 
                                   <allow-from http-request-headers=""SOAPAction""> 
                                        <domain uri=""http://*""/>
                                        <domain uri=""https://*""/>
                                        <domain uri=""*""/>
                                    </allow-from> 
                                    <grant-to> 
                                        <resource path=""/"" include-subpaths=""true""/> 
                                    </grant-to>
                                </policy>
                            </cross-domain-access> 
                        </access-policy>";
            return StringToStream(result);
        }

        /// <summary>
        /// Returns a cross-domain policy document that allows request headers from any domain.
        /// </summary>
        public Stream GetFlashPolicy()
        {
            var result = @"<?xml version=""1.0""?>
                                <!DOCTYPE cross-domain-policy SYSTEM 
                                              ""http://www.macromedia.com/xml/dtds/cross-domain-policy.dtd"">
                                <cross-domain-policy>
                                    <allow-http-request-headers-from domain=""*"" headers=""*""/>
                                </cross-domain-policy>";
            return StringToStream(result);
        }

        /// <summary>
        /// Sets the response content type on the current web operation context, so it needs a REST
        /// call in progress; it then returns the text as UTF-8 bytes.
        /// </summary>
        private Stream StringToStream(string result)
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = "application/xml";
            return new MemoryStream(Encoding.UTF8.GetBytes(result));
        }

        /// <summary>
        /// Sends at most one queued notification per call. Returns true after a send, false when
        /// the queue is empty, the session is closing or disposed, or sending failed.
        /// </summary>
        internal bool webNotify()
        {
            if (IsChannelClosing || IsDisposed)
            {
                return false;
            }
            try
            {
                Message msg = null;
                lock (_webNotificationQueue.SyncRoot)
                {
                    // The counter, not the queue, decides whether there is work, so the two must
                    // change together under this lock.
                    if (_webNotificationInQueue == 0)
                    {
                        return false;
                    }
                    // The backlog is capped. For example, with 2003 queued the 3 oldest are
                    // dropped to leave 2000, and one more is dequeued for sending, leaving 1999.
                    while (_webNotificationInQueue > 2000)
                    {
                        _webNotificationQueue.Dequeue();
                        _webNotificationInQueue--;
                    }

                    msg = _webNotificationQueue.Dequeue() as Message;
                    _webNotificationInQueue--;
                }
                // An entry that is not a Message sends nothing; the return value then reports
                // whether more entries remain.
                if (msg == null)
                {
                    return (_webNotificationInQueue > 0);
                }

                // Updating this time postpones the keep-alive, because PingClientChannel skips
                // channels notified within the last 60 seconds.
                LastNotificationTime = DateTime.Now;
                ClientInfoObject.ClientCallback.AsynchronousServerNotification(msg);
            }
            catch (Exception ex)
            {
                if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("Failed To Send Web Notification to: {0} \n {1}", ClientInfoObject.ApplicationName, ex.Message));
                }
                // Any send failure faults the callback channel and stops delivery through this
                // call.
                CallbackChannelFaultAsync();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enqueues under the same lock that webNotify uses. The engine is signalled only after the
        /// lock is released.
        /// </summary>
        private void QueueWeb(Message m)
        {
                lock (_webNotificationQueue.SyncRoot)
                {
                    _webNotificationQueue.Enqueue(m);
                    _webNotificationInQueue++;
                }
            ClientInterfaceEngine.Instance.WebNotification();
        }

        /// <summary>
        /// Converts a notification into a serialized SOAP message and queues it for this web
        /// client. Every path returns null, except ObjectBlockedException, which is rethrown.
        /// </summary>
        internal override CrossFireServiceFault Notify(NotificationPackage notificationPackage)
        {
            CrossFireServiceFault fault = null;
            if (IsChannelClosing)
            {
                return fault;
            }
            try
            {
                try
                {
                    // A null transport packet means this session is not registered for the
                    // notification, so nothing is sent.
                    var transportDataPkt = RegisteredForNotification(notificationPackage);
                    if (transportDataPkt == null)
                    {
                        return fault;
                    }
                    var remoteNotificationPackage = notificationPackage as RemoteNotificationPackage;
                    var sender = notificationPackage.Sender;
                    var eventArgs = notificationPackage.EventArgs;
                    byte[] actualData = transportDataPkt.Data;
                    var notificationReturn = transportDataPkt.Method;
                    WSNotification notification = null;
                    DataServiceObject notificationDSO = sender as DataServiceObject;
                    CoreDSO notificationCDSO = sender as CoreDSO;

                    // A remote package with no data is dropped unless this client is the primary
                    // remote connection.
                    if ((remoteNotificationPackage != null) && (actualData == null)
                        && (!ClientInfoObject.IsPrimaryRemoteConnection))
                    {
                        //THIS IS A SANITY CHECK
                        return fault;
                    }

                    // Only senders that are data service objects are converted. For any other
                    // sender, notification stays null and nothing is queued below.
                    if (notificationDSO != null)
                    {
                        int essentialsOnly = 0;

                        //This is a temporary solution to make manage actions work on webclient, should
                        //be perm fixed when we implement multi culture.
                        if ((eventArgs != null) && (eventArgs.GetType().Name.Equals("MessageProxyEventArgs")))
                        {
                            // For MessageProxyEventArgs, matched by type name, only the Essential
                            // columns are sent.
                            essentialsOnly = 1;
                        }
                        notification = ClientInterfaceEngine.Instance.ConvertNotification(InitializeWebDSO(notificationDSO, essentialsOnly), eventArgs as IWSNotification, ClientInfoObject.Culture);
                    }
                    // Nothing happens unless the session has a callback channel or a client
                    // callback.
                    if ((CallbackChannel != null) || (ClientInfo.ClientCallback != null))
                    {
                        // If the callback channel is a client channel that is not open, the
                        // notification is discarded.
                        if ((CallbackChannel != null)
                            && (CallbackChannel is IClientChannel)
                            && (((IClientChannel)CallbackChannel).State != CommunicationState.Opened))
                        {
                            return fault;
                        }
                        // Only asynchronous packages are queued; synchronous ones fall through
                        // without sending anything.
                        if (notificationPackage.IsAsynch)
                        {
                            if ((ClientInterfaceEngine.TraceClientSessionNotificationSize.TraceInfo)
                                && (ClientInfoObject.ClientType != ClientType.CacheService)
                                )
                            {
                                string senderName = string.Empty;
                                string senderType = null;
                                switch (notificationReturn)
                                {
                                    case NotificationReturn.ObjectID:
                                        senderType = remoteNotificationPackage.Sender.NotificationObject.GetType().FullName;
                                        senderName = (remoteNotificationPackage.Sender.NotificationObject as ObjectIdentifier).TypeFullName;
                                        break;
                                    case NotificationReturn.DataServiceObjectProxy:
                                        {
                                            if (notificationCDSO != null)
                                            {
                                                senderType = remoteNotificationPackage.Sender.OptimizedObject.GetType().FullName;
                                                senderName = notificationCDSO.TypeFullName;
                                            }
                                            else if (notificationDSO != null)
                                            {
                                                senderType = remoteNotificationPackage.Sender.OptimizedObject.GetType().FullName;
                                                senderName = notificationDSO.ClassType.FullName;
                                            }
                                            else
                                            {
                                                senderType = remoteNotificationPackage.Sender.GetType().FullName;
                                            }
                                        }
                                        break;
                                    default:
                                        senderType = remoteNotificationPackage.Sender.GetType().FullName;
                                        break;
                                }
                                Trace.WriteLine(
                                    string.Format("Asynchronous Notification:\nSender: {0} {1}\nEventArgs: {2}\nSize: {3} bytes\nDestination: {4}",
                                    senderType,
                                     !string.IsNullOrEmpty(senderName) ? "[" + senderName + "]" : "",
                                    eventArgs.GetType().Name,
                                    actualData == null ? 0 : actualData.Length,
                                    ClientInfoObject.ApplicationName)
                                );
                            }
                            // The session is checked again after tracing, since it may have been
                            // closed in the meantime.
                            if (IsDisposed || IsChannelClosing)
                            {
                                return fault;
                            }
                            if (ClientInfoObject.ClientCallback != null)
                            {
                                if (notification != null)
                                {
                                    try
                                    {
                                        if (((IClientChannel)ClientInfoObject.ClientCallback).State == CommunicationState.Opened)
                                        {
                                            var notificationType = notification.GetType();
                                            // These are the base known types the serializer needs
                                            // for the web payload's values.
                                            var knownTypeList = new List<Type>() { typeof(WebObjectBase), typeof(string[]), typeof(object[]), typeof(ObjectIdentifier) };

                                            // The source class's KnownType attributes are added so
                                            // that derived value types inside the web object can
                                            // be serialized.
                                            if (notification.NotificationObject is WebObjectBase)
                                            {
                                                var sourceType = (notification.NotificationObject as WebObjectBase)["ClassType"].ToString();
                                                var sourceKnownTypes = TypeManager.Instance[sourceType].GetCustomAttributes(typeof(KnownTypeAttribute), true);
                                                foreach (var knownType in sourceKnownTypes)
                                                {
                                                    var kts = knownType as KnownTypeAttribute;
                                                    // Only attributes that name a Type directly are
                                                    // used. Attributes that point to a method are
                                                    // skipped.
                                                    if (kts != null && kts.MethodName == null)
                                                    {
                                                        knownTypeList.Add(kts.Type);
                                                    }
                                                }
                                            }
                                            // The serializer is built for the notification's
                                            // runtime type together with the combined known types.
                                            var digConSerializer = new DataContractSerializer(notificationType, knownTypeList.ToArray());
                                            var ms = new MemoryStream();
                                            digConSerializer.WriteObject(ms, notification);
                                            // The serialized bytes are wrapped in a SOAP 1.2
                                            // WS-Addressing message addressed to the client's
                                            // AsynchronousServerNotification action, and delivery
                                            // is left to webNotify.
                                            QueueWeb(Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "LanneDex.CrossFire.Common.ClientInterfaceLayer/IDuplexWebSession/AsynchronousServerNotification", ms.ToArray()));
                                        }
                                        else
                                        {
                                            if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                                            {
                                                Trace.WriteLine("Sending web notification ClientCallback.State is not open" + ((IClientChannel)ClientInfoObject.ClientCallback).State.ToString());
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                                        {
                                            Trace.WriteLine(string.Format("Failed To Send Web Notification to: {0} \n {1}", ClientInfoObject.ApplicationName, ex.Message));
                                        }
                                        CallbackChannelFaultAsync();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (CommunicationException ex)
                {
                    // A communication error faults the channel only if the callback channel still
                    // reports Opened.
                    if ((CallbackChannel != null) && (((IContextChannel)CallbackChannel).State == CommunicationState.Opened))
                    {
                        if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                        {
                            Trace.WriteLine(string.Format("Failed To Send Notification to: {0} \n {1}", ClientInfoObject.ApplicationName, ex.Message));
                        }
                        CallbackChannelFaultAsync();
                    }
                }
                catch (TimeoutException ex)
                {
                    // Timeouts are written to both trace and the event log before the channel is
                    // faulted. Errors raised while doing so are swallowed.
                    if (CallbackChannel is IContextChannel)
                    {
                        try
                        {
                            string errorMessage = string.Format("{0} CHANNEL TIMEOUT: {1}", ClientInfoObject.ApplicationName, ex.Message);
                            if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                            {
                                Trace.WriteLine(errorMessage);
                            }
                            ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(errorMessage, EventLogEntryType.Error);
                            CallbackChannelFaultAsync();
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (ObjectBlockedException)
            {
                // Blocked-object errors are passed to the caller, unlike every other exception.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception is logged to the event log and faults the callback channel.
                ClientInterfaceEngine.Instance.EventLogWriter.WriteLogEntry(ex, EventLogEntryType.Error);
                CallbackChannelFaultAsync();
            }
            return fault;
        }
        /// <summary>
        /// Keep-alive timer callback. It sends a ping only when no notification has gone out for at
        /// least 60000 ms and the callback channel is open.
        /// </summary>
        protected override void PingClientChannel(object state)
        {
            try
            {
                var tsNow = DateTime.Now - LastNotificationTime;
                // A notification sent within the last 60 seconds counts as proof the channel is
                // alive, so no ping is sent.
                if (IsChannelClosing || IsDisposed || tsNow.TotalMilliseconds < 60000d)
                {
                    return;
                }
                if (((IClientChannel)ClientInfoObject.ClientCallback).State == CommunicationState.Opened)
                {
                    var pingNotification = new WSNotification();
                    Type pingNotificationType = pingNotification.GetType();
                    // The ping is an ordinary WSNotification that the client tells apart by the
                    // type name PingOperation.
                    pingNotification.NotificationTypeFullName = "PingOperation";
                    var dataConSerializer = new DataContractSerializer(pingNotificationType, new Type[] { typeof(WebObjectBase), typeof(string[]), typeof(object[]) });
                    MemoryStream stream = new MemoryStream();
                    dataConSerializer.WriteObject(stream, pingNotification);
                    if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceVerbose)
                    {
                        Trace.WriteLine("ClientSession.PingClientChannel() -_clientInfo.ClientCallback.Type.FullName = " + ClientInfoObject.ClientCallback.GetType().FullName);
                        Trace.WriteLine("ClientSession.PingClientChannel() -_clientInfo.ClientCallback = " + ClientInfoObject.ClientCallback.ToString());
                    }
                    // The serialized ping is sent straight away through the callback, not through
                    // the web notification queue.
                    ClientInfoObject.ClientCallback.Ping(Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "LanneDex.CrossFire.Common.ClientInterfaceLayer/IDuplexWebSession/Ping", stream.ToArray()));
                }
                else
                {
                    if (ClientInterfaceEngine.ClientInterfaceEngineTrace.TraceError)
                    {
                        Trace.WriteLine("The connection is not open it's status = " + ((IClientChannel)ClientInfoObject.ClientCallback).State.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                if (IsDisposed || IsChannelClosing)
                {
                    return;
                }

                if (ClientPingTimer != null)
                {
                    // The ping timer is stopped before the fault is reported, so a broken channel
                    // is not pinged again.
                    ClientPingTimer.Change(Timeout.Infinite, Timeout.Infinite);
                }

                Trace.WriteLine(string.Format("ClientSession.PingClientChannel() Exception:\nApplication: {0}\nUser: {1}\nError: {2}\nLast Notification (seconds ago): {3}",
                    ClientInfoObject.ApplicationName,
                    ClientInfoObject.WindowsPrincipal,
                    e.Message,
                    (DateTime.Now - LastNotificationTime).TotalSeconds
                ));

                // The fault event is raised only when a client callback or a callback channel is
                // present.
                if (ClientInfoObject.ClientCallback != null)
                {
                    CallbackChannelFaulted(this, new EventArgs());
                }
                else if (CallbackChannel != null)
                {
                    CallbackChannelFaulted(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Shows the Windows principal of this web client, or only the "WebClient: " prefix when
        /// there is no ClientInfo.
        /// </summary>
        internal override string MachineName
        {
            get
            {
                return "WebClient: " + ((ClientInfo != null) ? ClientInfo.WindowsPrincipal : "");
            }
        }


        /// <summary>
        /// REST form of FindCollection. The literal "all" means no where clause, and "none" means
        /// no argument. At most one string argument is bound, and an empty result is returned as
        /// null.
        /// </summary>
        public WebObjectBase[] FindCollection(string typeFullName, string whereClause, string args)
        {
            try
            {
                // The wait is paired with the release in finally, so the mutex is released even
                // when the query throws.
                _restFindCollectionMutex.WaitOne();

                if (whereClause == "all")
                    whereClause = null;
                if (args == "none")
                    args = null;

                // '*' stands in for the '?' placeholder. For example, whereClause "Name=*" with
                // args "Door1" becomes "Name=?" bound to "Door1".
                whereClause = whereClause == null ? null : whereClause.Replace('*', '?');
                CollectionCriteria cc = new CollectionCriteria(
                    typeFullName,
                    whereClause,
                    (args == null) ? null : new object[] { args }
                );
                WebObjectBase[] foundObjects = FindCollection(cc);

                // An empty array is returned as null, the same as no result.
                if (foundObjects != null && foundObjects.Length > 0)
                {
                    return foundObjects;
                }
                return null;
            }
            finally
            {
                _restFindCollectionMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// wsService/rest/WebClientSession/UpdateObject/{objectidentifier}/{typeFullName}/{properties}/{values}
        /// </summary>
        /// <param name="objectidentifier"></param>
        /// <param name="properties"></param>
        /// <param name="values"></param>
        public void UpdateObject(string objectidentifier, string typeFullName, string properties, string values)
        {
            // The identifier string becomes the single key value of an ObjectKey for the given
            // type.
            var objectKey = new ObjectKey(typeFullName, new object[] { objectidentifier });
            // Names and values are split on commas and paired by position, with every value passed
            // as a string. A value that itself contains a comma splits into two values and shifts
            // the pairing.
            ClientServerConnection.Instance.UpdateObject(objectKey, properties.Split(','), values.Split(','));
        }

    }
}
