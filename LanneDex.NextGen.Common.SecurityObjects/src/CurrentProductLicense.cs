/*
 * Keeps the product's licence counts in step with the database and the connected clients.
 * SyncFromLicenseSource reads limits from an ILicenseProvider and discovers the countable object
 * types. It then registers server callbacks through WireObjectsChange, takes starting counts in
 * GetCounts, builds one licence item per feature and persists the licence record. After that, the
 * Instance_Object callbacks adjust the counts as objects are created, changed or deleted, and
 * switch off whatever would exceed a limit, journalling each refusal. Client admission goes
 * through CanAddClient and CanSubtractClient, and the named counters meet in IncrementLicenseValue
 * and DecrementLicenseValue under _lockLicenseItem. The constructor must run first because it
 * creates the first locks and the context GUID that marks this instance's own updates.
 */
#region Using directives

using System;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using Trace = System.Diagnostics.Trace;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.IO;
using System.Management; // For HOST ID 
using System.Runtime.Serialization;

#endregion IIncludes

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Summary description for CurrentProductLicense.
    /// Class that contains methods to manage current licensing.
    /// </summary>
    public sealed class CurrentProductLicense :
        CurrentPlatformLicense, ICurrentProductLicense
    {
        #region Class Members 

        /// <summary>
        /// One switch is shared by every instance and gates the informational trace output. Most
        /// messages are formatted only when TraceInfo is set, so turning the switch off also skips
        /// the string building. Error traces in the journal methods use TraceError instead.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("CurrentProductLicense", "CurrentProductLicense Trace Switch");
        
        /// <summary>
        /// Event to notify objects that the license has changed.
        /// </summary>
        public delegate void LicenseChangeEventHandler(object sender, System.EventArgs e);

        // Counters
        private int _countOnlineReaders = 0;
        /// <summary>
        /// These counters hold the totals found by GetCounts. SyncFromLicenseSource passes them to
        /// CreateLicenseItem as each item's starting UserValue. From then on the licence items
        /// carry the live counts. Of these fields only _countTwoFactorDoors is also changed by the
        /// event handlers, which copy it back into the Two_Factor_Doors item each time.
        /// </summary>
        private int _countOnlineInputs = 0;
        private int _countOnlineOutputs = 0;
        private int _countEnabledPersonnel = 0; 
        private int _countBLEOptionCredential = 0;
        private int _countAccessMgmtReqAppr = 0;
        private int _countMobileAlerts = 0;
        private int _countMobileKeys = 0;
        private int _countTwoFactorDoors = 0;
        private int _countHighAssuranceReaders = 0;

        /// <summary>
        /// Guards callback registration in WireObjectsChange so that repeated syncs do not register
        /// the same handlers twice. It is set once, after the first registration, and nothing in
        /// this class resets it.
        /// </summary>
        private bool _bWiredChangeEvent = false;        

        #endregion Class Members 

        #region Variables 

        /// <summary>
        /// Separate lock objects let the licence record, the item counts and each kind of object
        /// event be serialised independently. _lockLicenseObject covers building, persisting and
        /// reloading licenseDSO. _lockLicenseItem covers the read-modify-write of a UserValue in
        /// the named counter methods, in CanAddClient and in RemoveLicenseCounts. All of these are
        /// Monitor locks, so a thread that already holds one can take it again.
        /// </summary>
        private object _lockLicenseObject = null;
        private object _lockLicenseItem = null;
        private object _lockCreatedEvent = null;
        private object _lockDeletedEvent = null;
        private object _lockDeletingEvent = null;
        private object _lockChangedEvent = null;
        private Guid _thisGuid;
        /// <summary>
        /// Recorded as LastModifiedByID on the licence record and on every licence item this class
        /// creates or modifies.
        /// </summary>
        private const int SYSTEM_OPERATOR_ID = 1;

        /// <summary>
        /// Starts as Production and is replaced from licenseDSO.Model at the end of each sync and
        /// on every reload. Both GetLicenseQuantity overloads pass it to
        /// LicenseStructure.LicensedQuantity, so their answers follow the model last loaded.
        /// </summary>
        [DataMember]
        private LicenseStructure.ModelTypes _model = LicenseStructure.ModelTypes.Production;

        /// <summary>
        /// Fixed client GUIDs, compared by value. The constructor puts five of them on the
        /// non-countable list. ACCESS_MGMT_PORTAL_GUID is used only as a licence option ID for the
        /// access-management checks. The web-client GUID at the end of this list gets the
        /// double-charging treatment in CanAddClient(Guid) and CanSubtractClient(Guid), and its own
        /// item feeds WebClientCount.
        /// </summary>
        private readonly Guid WEB_CLIENT_GUID = new Guid("8E776A89-4C64-4D51-A95A-A874F3BBEB9C");
        private readonly Guid victor_CLIENT_GUID = new Guid("F6ABE5D6-2469-4A6A-8B7A-4FE3F8F37CE9");
        private readonly Guid CCUREIDPRINTQUEUEMANAGER_GUID = new Guid("DBF0FEE5-B942-450A-8F1D-1484BC99F9F6");
        private readonly Guid CROSSFIRE_WF_SERVICE_GUID = new Guid("0E124472-E10A-4370-892A-320E2BFF4BE9");
        private readonly Guid CROSSFIRE_CLIENT_COMMON_GUID = new Guid("AEA60862-A0BC-48CB-9F73-656BA8F5F73D");
        private readonly Guid ACCESS_MGMT_PORTAL_GUID = new Guid("4AC6F81C-6C13-4DF0-8375-A03FFC0C6129");
        private readonly Guid CCURE_WEB_CLIENT_GUID = new Guid("FAF7D101-F06F-4684-A593-F31841290259");

        /// <summary>
        /// Filled once by the constructor and only read after that. A GUID on this list exempts a
        /// non-WCF client from the concurrent-client count. For CanAddClient(Guid) and
        /// CanSubtractClient(Guid) it makes the call succeed without touching any item.
        /// </summary>
        private readonly List<Guid> _nonCountableClientListGuids = new List<Guid>();

        /// <summary>
        /// Timestamp pattern for HostIDHistory.log lines: two-digit month, day and year, then
        /// 24-hour time with four fractional-second digits.
        /// </summary>
        private string DTFormatString = "MM/dd/yy HH:mm:ss.ffff";

        /// <summary>
        /// Nothing in this class sets this to false, so items keep the quantities and counts they
        /// are given. CreateLicenseItem and ModifyLicenseItem read it before assigning either
        /// value.
        /// </summary>
        private bool _bRegistryCheck = true;

        /// <summary>
        /// Maps each display name to one instance of a countable type, ignoring case in the key.
        /// GetCountableObjectTypes fills it during sync. The event handlers and JournalEvent search
        /// its values by exact ClassType, and WireObjectsChange and GetCounts enumerate it.
        /// </summary>
        private Dictionary<String, ICountableLicenseObject> _countableObjectTypes = new Dictionary<String, ICountableLicenseObject>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Enabled totals keyed by display name, or by the pooled lock names, with case ignored in
        /// the key. GetCounts fills it, and SyncFromLicenseSource reads it only while creating
        /// items for lock pools and licensed options.
        /// </summary>
        private Dictionary<String, int> _countableObjectTypesEnableCount = new Dictionary<String, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Maps a session ID to the name of the licence item that session holds. Only
        /// CanAddBadgingStation adds entries, so the value is always Badging_Stations. Keys compare
        /// ordinally and with case. RemoveLicenseCounts uses the map to release a session's count
        /// when the session ends.
        /// </summary>
        private Dictionary<String, String> _specialCountBySessionID = new Dictionary<String, String>();


        /// <summary>
        /// Chooses the message code that WriteJournalMessage attaches. The values run 0 to 4 in
        /// declaration order.
        /// </summary>
        enum LICENSE_MESSAGE_TYPE : int
        {
            SIMULTANEOUS_CLIENTS = 0,
            SSA_WILL_EXPIRE,
            SSA_EXPIRED,
            SYSTEM_WILL_EXPIRE,
            SYSTEM_EXPIRED,
        }

        /// <summary>
        /// Tells JournalEvent which licence item to name when one object type can breach more than
        /// one limit. Readers can breach Readers or High_Assurance_Readers. Personnel can breach
        /// the cardholder, access-management and two mobile items, and only the four personnel
        /// values select a personnel message there.
        /// </summary>
        public enum JournalObjectTypes : int
        {
            None = 0,
            PersonnelAccessMgmtCounts,
            EnabledPersonnelCount,
            PersonnelMobileAlert,
            PersonnelMobileKey,
            HighAssuranceReaderCount
        }

        #endregion Variables 

        #region ICurrentProductLicense members

        /// <summary>
        /// When checking to see if user can increment counter, this method 
        /// also checks to make sure that the system has available counters.
        /// </summary>
        /// <returns>True if increment and it is successful, False is item cannot <br/>
        /// be increment. </returns>
        public static bool CanAddTwoFactorDoor()
        {
            // Queries the server-side item and tests room for one more. The count is not changed
            // here.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(
                 typeof(IConsentAuthority).FullName,
                 "GetLicenseItem",
                 new object[] { "Two_Factor_Doors" }
            );

            // A null result, a service fault or a null item all end in false. The two-factor door
            // count itself is moved only by the door handlers.
            if (result != null && result.Fault == null)
            {
                ILicenseItem item = (ILicenseItem)result.OperationResult;
                // For example, a limit of 4 with 3 used allows one more; 4 used refuses.
                if (item != null && (item.UserValue + 1) <= item.LicenseValue)
                    return true;
            }
            return false;
        }
        #endregion 

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CurrentProductLicense()
        {
            // Initialize must run before the list is filled. It creates the licence-object,
            // licence-item and changed-event locks and the per-instance context GUID, and sync and
            // CanAddClient lock on the first two. The non-countable list does not change after the
            // constructor.
            Initialize();

            _nonCountableClientListGuids.Add(WEB_CLIENT_GUID);
            _nonCountableClientListGuids.Add(CCUREIDPRINTQUEUEMANAGER_GUID);
            _nonCountableClientListGuids.Add(victor_CLIENT_GUID);
            _nonCountableClientListGuids.Add(CROSSFIRE_WF_SERVICE_GUID);
            _nonCountableClientListGuids.Add(CROSSFIRE_CLIENT_COMMON_GUID);

        }

        /// <summary>
        /// Clean up.
        /// </summary>
        public void Dispose()
        {
            // Synchronization
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(Instance_ObjectChanged));
            // Each call passes a new delegate instance. It still matches the one registered
            // earlier, because .NET delegates that wrap the same method on the same target compare
            // equal.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), new EventHandler(Instance_ObjectCreated));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(Instance_ObjectDeleted));
        }

        /// <summary>
        /// Retrieves the data service object for the license information stored in the database.
        /// </summary>
        public ILicense LicenseDataServiceObject { get { return licenseDSO; } }

        #region Synchronize and Local Storage 

        /// <summary>
        /// Checks to see if cardHolders and Personnel are currently licensed.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public override Boolean IsTypeLicensed(Type t)
        {
            // Cardholder licensing is gated only on the master server. The test allows a count
            // equal to the limit. Other types and non-master servers are always licensed.
            if (t.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel)) &&
                ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                ILicenseItem item = GetLicenseItem("Card_Holders");
                // A missing Card_Holders item counts as unlicensed. With a limit of 100 and a
                // count of 100 the type is still licensed, and with 101 it is not.
                return item != null && item.UserValue <= item.LicenseValue;
            }

            return true;
        }

        /// <summary>
        /// Overload.
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public override Boolean IsTypeLicensed(String typeName)
        {
            // Same rule, keyed by the full type name. String.Equals here is ordinal and
            // case-sensitive, so a name differing only in case is treated as another type and
            // reported licensed. A null name throws on the call.
            if (typeName.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName) &&
                ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                ILicenseItem item = GetLicenseItem("Card_Holders");
                return item != null && item.UserValue <= item.LicenseValue;
            }

            return true;
        }

        /// <summary>
        /// Check's to see if installation can add a new client process
        /// to it's jurisdiction.
        /// </summary>
        /// <returns>True if the client is addable.</returns>
        public override Boolean CanAddClient(ClientInfo ci)
        {
            Boolean bret = false;

            // Non-countable clients are admitted without touching any count. These are a null
            // ClientInfo, the server's own process, and a non-WCF client whose GUID is on the
            // exclusion list.
            if (IsCountableClient(ci) == false)
            {
                return true;
            }

            // Read on every call, so a changed system variable applies to the next client. The
            // third argument supplies 0 as the default.
            int clientReserveCount = CCureSystemVariables.GetSystemVariableInt("SystemOperations", "StandardClientReservation", 0);

            // The recount, the comparison and the write of the stored count all run under this
            // lock, so two clients arriving together cannot both take the last free seat.
            lock (_lockLicenseItem)
            {
                // You have to try to add it to check for License value
                ILicenseItem item = GetLicenseItem("Concurrent_Clients");

                if (item != null)
                {
                    // ClientCount is recounted from the live connection list plus web-client
                    // usage. The stored item.UserValue is overwritten with this figure rather than
                    // incremented.
                    int UserValue = this.ClientCount + 1;

                    if (_trace.TraceInfo == true)

                    {
                        String msg = String.Format("CanAddClient(ci.Guid : {4} ) - BEFORE - Clients :{0}, Reserve Count :{1}, License User Value : {2}, Licensed Value :{3}", UserValue.ToString(), clientReserveCount.ToString(), item.UserValue.ToString(), item.LicenseValue.ToString(), ci.GUID.ToString());
                        Trace.WriteLine(msg);
                    }
                    // With a reserve of 0 or less, every countable client competes for the full
                    // licence value with no reserved seats.
                    if (clientReserveCount > 0)
                    {
                        // Only the three GUIDs that IsStandardClient recognises may use reserved
                        // seats. Every other countable client must leave the reserve free.
                        if (IsStandardClient(ci.GUID) == false)
                        {
                            if (_trace.TraceInfo == true)
                            {
                                Trace.WriteLine("This is a NON-STANDARD Client...");
                            }
                            // Example: licence 10, reserve 3. With 6 clients counted, UserValue is
                            // 7 and 10 - 6 = 4 > 3, so the client is admitted. With 7 counted, 10
                            // - 7 = 3 is not > 3, so it is refused. The last 3 seats stay for
                            // standard clients only.
                            if (item.LicenseValue - (UserValue - 1) > clientReserveCount)
                            {
                                // On this path the reserve test has already shown a free seat
                                // beyond the reserve, so this comparison holds whenever the
                                // reserve is positive. For example, licence 10, reserve 3 and
                                // UserValue 7 give 7 <= 10.
                                bret = UserValue <= item.LicenseValue;
                                // A refused client leaves the stored count exactly as it was. Only
                                // an admission writes the recounted figure.
                                if (bret == true)
                                {
                                    item.UserValue = UserValue;
                                }
                            }
                            else
                            {
                                // Make sure that Journal it out
                                String messageStr = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.STANDARD_CLIENT_RESERVE_MET, clientReserveCount.ToString());
                                WriteJournalMessage(licenseDSO, messageStr, LICENSE_MESSAGE_TYPE.SIMULTANEOUS_CLIENTS);
                                Trace.WriteLineIf(_trace.TraceInfo, messageStr);
                                bret = false;
                                return bret;
                            }
                        }
                        else
                        {
                            if (_trace.TraceInfo == true)
                            {
                                Trace.WriteLine("This is a STANDARD Client...");
                            }

                            // A standard client may fill every seat, including the reserved ones.
                            // For example, licence 10 with 9 clients counted gives UserValue 10,
                            // which is admitted; with 10 counted it is 11, refused.
                            bret = UserValue <= item.LicenseValue;
                            if (bret == true)
                            {
                                item.UserValue = UserValue;
                            }
                        }

                        if (_trace.TraceInfo == true)

                        {
                            String msg = String.Format("CanAddClient(ci.Guid : {4} ) - AFTER - Clients :{0}, Reserve Count :{1}, License User Value : {2}, Licensed Value :{3}", UserValue.ToString(), clientReserveCount.ToString(), item.UserValue.ToString(), item.LicenseValue.ToString(), ci.GUID.ToString());
                            Trace.WriteLine(msg);
                        }
                    }
                    else
                    {
                        // With no reserve the plain rule applies. Licence 10 with 9 counted gives
                        // UserValue 10 and admits; with 10 counted, 11 is refused and the generic
                        // message is journalled below.
                        bret = UserValue <= item.LicenseValue;
                        if (bret == true)
                        {
                            item.UserValue = UserValue;
                        }

                        if (_trace.TraceInfo == true)

                        {
                            String msg = String.Format("CanAddClient(ci.Guid : {4} ) - AFTER - Clients :{0}, Reserve Count :{1}, License User Value : {2}, Licensed Value :{3}", UserValue.ToString(), clientReserveCount.ToString(), item.UserValue.ToString(), item.LicenseValue.ToString(), ci.GUID.ToString());
                            Trace.WriteLine(msg);
                        }
                    }                    

                }
                // Any refusal is journalled here. The reserve-met path returns early with its own
                // message, so it does not reach this point.
                if (bret == false)
                {
                    // Make sure that Journal it out
                    String messageStr = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.LICENSE_CHECK_SIMULTANEOUS, item.LicenseValue.ToString());
                    WriteJournalMessage(licenseDSO, messageStr, LICENSE_MESSAGE_TYPE.SIMULTANEOUS_CLIENTS);
                    Trace.WriteLineIf(_trace.TraceInfo, messageStr);
                }
                // The result is not cached. Every call recounts the live connections, so the
                // stored UserValue is only as fresh as the last admission.
                return bret;

            }


        }//end CanAddClient(ci)



        public override Boolean CanAddClient(Guid guid)
        {
            Boolean bret = false;

            // A web-client GUID is charged twice. It takes a seat in Concurrent_Clients through
            // the ClientInfo overload, and it adds one to its own GUID-keyed item. That GUID item
            // is what WebClientCount adds back into ClientCount.
            if (guid.Equals(CCURE_WEB_CLIENT_GUID) == true)
            {
                // A synthetic ClientInfo typed as RemoteClient makes the web client countable in
                // the other overload, because its GUID is not on the exclusion list. That overload
                // then recounts connections and takes its own lock.
                ClientInfo ci = new ClientInfo() { GUID = CCURE_WEB_CLIENT_GUID, ClientType = ClientType.RemoteClient };
                bool bCanAdd = CanAddClient(ci);
                if (bCanAdd == true)
                {
                    // The GUID-keyed item rises only after a seat was granted, so a refused web
                    // client charges neither count. This item's own limit is not consulted on this
                    // path.
                    ILicenseItem item = GetLicenseItem(guid);
                    if (item != null)
                    {
                        item.UserValue += 1;
                    }
                }
                return bCanAdd;
            }

            // This overload tests only the GUID exclusion list, never the client type. A GUID not
            // in the list is counted.
            if (IsCountableClient(guid) == false)
            {
                return true;
            }
            lock (_lockLicenseItem)
            {
                // You have to try to add it to check for License value
                LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption li = GetLicenseOption(guid);
                // A GUID with no licence option, or with an option that is not countable, falls
                // through and is refused (bret false).
                if (li != null)
                {
                    if (li.IsCountableOption == true)
                    {
                        ILicenseItem item = GetLicenseItem(guid);
                        if (item != null)
                        {
                            // An option licensed with a value of 0 admits nobody, and the refusal
                            // is not journalled. bret stays false.
                            if (item.LicenseValue > 0)
                            {
                                // Unlike the ClientInfo overload, the new count is the item's own
                                // UserValue plus one, not a recount of connections. With a limit
                                // of 2 and 1 used the client is admitted and the count becomes 2;
                                // with 2 used it is refused and journalled.
                                int UserValue = item.UserValue + 1;

                                if (_trace.TraceInfo == true)
                                {
                                    String msg = String.Format("CanAddClient( guid : {3} ) - BEFORE - Clients :{0}, License User Value : {1}, Licensed Value :{2}", UserValue.ToString(), item.UserValue.ToString(), item.LicenseValue.ToString(), guid.ToString());
                                    Trace.WriteLine(msg);
                                }

                                bret = UserValue <= item.LicenseValue;
                                if (bret == true)
                                {
                                    item.UserValue = UserValue;

                                    if (_trace.TraceInfo == true)
                                    {
                                        String msg = String.Format("CanAddClient( guid : {3} ) - AFTER - Clients :{0}, License User Value : {1}, Licensed Value :{2}", UserValue.ToString(), item.UserValue.ToString(), item.LicenseValue.ToString(), guid.ToString());
                                        Trace.WriteLine(msg);
                                    }
                                    return bret;
                                }
                                else
                                {
                                    // Make sure that Journal it out
                                    String messageStr = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.LICENSE_CHECK_OPTION_COUNT_MESSAGE, item.Name, item.LicenseValue.ToString());
                                    WriteJournalMessage(licenseDSO, messageStr, LICENSE_MESSAGE_TYPE.SIMULTANEOUS_CLIENTS);
                                    Trace.WriteLineIf(_trace.TraceInfo, messageStr);
                                    return bret;
                                }
                            }                                                        
                        }
                    }
                }

                return bret;
            }
        }

        /// <summary>
        /// Decrements the client count.
        /// </summary>
        /// <returns></returns>
        public override Boolean CanSubtractClient(Guid guid)
        {
            // Releases a web client in both places it was charged: the concurrent-client seat and
            // its GUID-keyed item.
            if (guid.Equals(CCURE_WEB_CLIENT_GUID) == true)
            {
                ClientInfo ci = new ClientInfo() { GUID = CCURE_WEB_CLIENT_GUID, ClientType = ClientType.RemoteClient };
                // CanSubtractClient(ClientInfo) returns true for any non-null argument, so after
                // the seat is released the GUID item is always lowered here.
                bool bCanAdd = CanSubtractClient(ci);
                if (bCanAdd == true)
                {
                    ILicenseItem item = GetLicenseItem(guid);
                    if (item != null)
                    {
                        item.UserValue -= 1;
                    }
                }
                return bCanAdd;
            }

            bool bret = true;

            // Returns false only when a countable GUID has no licence item. Non-countable GUIDs
            // always report success.
            if (IsCountableClient(guid) == true)
            {
                ILicenseItem item = GetLicenseItem(guid);
                if (item != null)
                {
                    // Non-web GUIDs are released through DecrementLicenseValue, which stops at
                    // zero, so releasing more often than admitting leaves the item at 0.
                    DecrementLicenseValue(item);
                }

                else
                {
                    bret = false;
                }
            }
            return bret;
        }

        /// <summary>
        /// Decrements the client count.
        /// </summary>
        /// <returns></returns>
        public override Boolean CanSubtractClient(ClientInfo ci)
        {
            Boolean bret = true;

            if (ci == null)
            {
                bret = false;
                return bret;
            }

            // A null or non-countable client leaves the count unchanged.
            if (IsCountableClient(ci) == true)
            {
                // The concurrent-client count drops by exactly one whatever the GUID is.
                // GUID-keyed items are not touched here; the web-client branch of the GUID
                // overload lowers its own item separately.
                DecrementConcurrentClient();
            }

            return bret;
        }


        /// <summary>
        /// Determines the quantity for the given type.
        /// </summary>
        /// <param name="type">The type to get quantity for</param>
        /// <returns>int representing quantity  for the given type</returns>
        public override int GetLicenseQuantity(Type type)
        {
            // Answers from the static licence structure for the current model, not from the
            // licence items built during sync. The result therefore does not reflect the
            // provider's metered values or the live counts.
            return LicenseStructure.LicensedQuantity(type, this._model);
        }

        /// <summary>
        /// Returns the quantity based upon the type key.
        /// </summary>
        /// <param name="key">Type Key for the Object</param>
        /// <returns></returns>
        public override int GetLicenseQuantity(ObjectKey key)
        {
            return LicenseStructure.LicensedQuantity(key.ClassType, this._model);
        }

        /// <summary>
        /// Determines the quantity remaining for the given license item.
        /// </summary>
        /// <param name="item">The license item to get the remaining quantity from</param>
        /// <returns>int representing quantity remaining for the given item.</returns>
        public int GetLicenseQuantityRemaining(LanneDex.CrossFire.Common.ObjectDefinitions.ILicenseItem item)
        {
            // The result is negative when an item is over its limit. For example, licence 5 with 7
            // used gives -2. A null item gives 0, the same as a full one.
            if (item != null)
                return item.LicenseValue - item.UserValue;
            return 0;
        }

        

        /// <summary>
        /// Unknown names are refused. Mobile, lock and option items are not reachable by name here.
        /// </summary>
        public override Boolean IncrementLicenseItem(String name)
        {
            // A switch on a string compares ordinally and with case, so "readers" falls to the
            // default and is refused. Each branch both tests and takes one count.
            switch( name )
            {
                case "Badging_Stations":
                    return CanAddBadgingStation();
                case "Concurrent_Clients":
                    return CanAddConcurrentClient();
                case "Card_Holders":
                    return CanAddCardHolder();
                case "Inputs":
                    return CanBringInputOnline();
                case "Outputs":
                    return CanBringOutputOnline();
                case "Readers":
                    return CanBringReaderOnline();
				case "BLE_Option_Credentials":
                    return CanAddBLEOptionCredential();
                default:
                    return false;
            }
        }

        /// <summary>
        /// Always reports success, including for names that match nothing.
        /// </summary>
        public override Boolean DecrementLicenseItem(String name)
        {
            // Concurrent_Clients here lowers the count without any ClientInfo checks.
            // Badging_Stations also drops the calling session's entry from
            // _specialCountBySessionID.
            switch (name)
            {
                
                case "Badging_Stations":
                    DecrementBadgingStation();
                    break;
                case "Card_Holders":
                    DecrementCardHolder();
                    break;
                case "Concurrent_Clients":
                    DecrementConcurrentClient();
                    break;
                case "Inputs":
                    DecrementInputOnline();
                    break;
                case "Outputs":
                    DecrementOutputOnline();
                    break;
                case "Readers":
                    DecrementReaderOnline();
                    break;
				case "BLE_Option_Credentials":
                    DecrementBLEOptionCredential();
                    break;
            }
            return true;            
        }

        public override Boolean RemoveLicenseCounts(string sessionID)
        {
            // This is to handle "concurrent users" overrun. Suppose more users have signed on to session (with overrun counter incremented) than the allowed counter.
            lock (_lockLicenseItem)
            {
                // On session end, releases whatever special count the session still holds, once.
                // The entry is removed afterwards so a repeat call does nothing.
                if (_specialCountBySessionID.Count > 0)
                {
                    // The release goes through DecrementLicenseItem by the stored item name, so
                    // the same counter methods run as for an explicit decrement. Those take
                    // _lockLicenseItem again. Monitor locks are re-entrant on one thread, so
                    // holding it here does not block them.
                    if (_specialCountBySessionID.ContainsKey(sessionID))
                    {
                        DecrementLicenseItem(_specialCountBySessionID[sessionID]);
                        _specialCountBySessionID.Remove(sessionID);
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Synchronizes itself with the license provider.
        /// </summary>
        /// <param name="ls">Reference to a valid license provider.</param>
        /// <returns>True if successful.</returns>
        public override Boolean SyncFromLicenseSource(ILicenseProvider ls)
        {
            // If the base sync fails, nothing below runs, not even the _model update, so _model
            // keeps its previous value.
            if (!base.SyncFromLicenseSource(ls))
            {
                return false;
            }
            System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, "SyncFromLicenseSource( )");

            bool bret = true;
            // Building and persisting the record runs under _lockLicenseObject, the same lock
            // RefreshLicenseObject takes. A reload cannot therefore swap licenseDSO while the
            // record is being filled.
            lock (_lockLicenseObject)
            {
                // Logging to help debug issue strange occurences when Dev change is made 
                LogHostIDInformation(ls);

                // Check to see if changes have occurred since last server
                // shutdown.
                if (licenseDSO != null)
                {
                    // Countable types must be discovered before wiring. Both WireObjectsChange and
                    // the GetCounts it calls enumerate _countableObjectTypes.
                    GetCountableObjectTypes();
                    // Wiring runs GetCounts. This fills the counters that the CreateLicenseItem
                    // calls below use as starting UserValues, so it must come first.
                    WireObjectsChange();
                    // These flags are set on every sync, whatever the stored record held. A
                    // licence record is therefore always protected, enabled, non-template and
                    // level 0 after a successful persist.
                    licenseDSO.LastModifiedByID = SYSTEM_OPERATOR_ID;
                    licenseDSO.Protected = true;
                    licenseDSO.Enabled = true;
                    licenseDSO.Template = false;
                    licenseDSO.Level = 0; // always zero for licensing

                    // Cut is for SQL Compatibility.
                    String temp = ls.GetServerID();
                    // The server ID is cut to its first 127 characters to fit the SiteCode column.
                    // Shorter IDs are stored unchanged.
                    if( temp.Length > 127 )
                        licenseDSO.SiteCode = temp.Substring(0, 127);
                    else
                        licenseDSO.SiteCode = temp;                    

                    // SiteKey records whether the provider reports that the feature named here
                    // will expire. It takes one of the two LicenseStructure constants.
                    licenseDSO.SiteKey = ls.WillFeatureExpire("CrossfireSDK", "") ?
                                            LicenseStructure.TimeLimitedLicense :
                                            LicenseStructure.NotTimeLimitedLicense;
                    licenseDSO.RegistrationKey = LicenseStructure.NotApplicableString;
                    licenseDSO.Copies = 1;
                    
                    try
                    {
                        // The guard keeps Substring within range. Strings shorter than 20
                        // characters are copied whole.
                        if( LicenseStructure.NotApplicableString.Length >= 20 )
                            licenseDSO.CrypKeyVersion = LicenseStructure.NotApplicableString.Substring(0, 20);
                        else
                            licenseDSO.CrypKeyVersion = LicenseStructure.NotApplicableString;
                    }
                    catch
                    {
                        // Any exception while cutting the string leaves an empty version rather
                        // than aborting the sync.
                        licenseDSO.CrypKeyVersion = String.Empty;
                    }

                    licenseDSO.DriveInfo = LicenseStructure.NotApplicableString;
                    licenseDSO.Status = 0;
                    licenseDSO.ThirdPartyAPI = false;
                    licenseDSO.CrypKeyType = 0;
                    // ActivationDate is reset to local time on every sync, not only on the first.
                    licenseDSO.ActivationDate = DateTime.Now;

                    // Expiration dates are given as dd/MM/yyyy.
                    String str;
                    int meteredVal;
                    String serNumStr;

                    // A missing or empty system expiry is stored as now, so ClientStartupCheck
                    // treats the system as already at its expiry instant.
                    if (ls.GetUserInfo("System_Expiration_Date", null, out str))
                    {
                        if ((str != null) && (str.Length > 0))
                        {
                            // Expiry strings are read by fixed position as dd/MM/yyyy. For
                            // example, "25/12/2030" gives day 25 from [0,2), month 12 from [3,2)
                            // and year 2030 from [6,4). Any other layout throws, or gives a wrong
                            // date.
                            int day = Convert.ToInt32(str.Substring(0, 2));
                            int month = Convert.ToInt32(str.Substring(3, 2));
                            int year = Convert.ToInt32(str.Substring(6, 4));
                            licenseDSO.SystemExpirationDate = new DateTime( year, month, day );
                        }
                        else
                            licenseDSO.SystemExpirationDate = DateTime.Now;
                    }
                    else
                        licenseDSO.SystemExpirationDate = DateTime.Now;

                   
                    // The same rule applies to the support agreement date. A missing or empty
                    // value becomes now, which the startup check reads as expired.
                    if( ls.GetUserInfo("SSA_Expiration_Date", null, out str) )
                    {
                        if ((str != null) && (str.Length > 0))
                        {
                            int day = Convert.ToInt32(str.Substring(0, 2));
                            int month = Convert.ToInt32(str.Substring(3, 2));
                            int year = Convert.ToInt32(str.Substring(6, 4));
                            licenseDSO.SoftwareSupportAgreementDate = new DateTime( year, month, day );
                        }
                        else
                            licenseDSO.SoftwareSupportAgreementDate = DateTime.Now;
                    }
                    else
                        licenseDSO.SoftwareSupportAgreementDate = DateTime.Now;

                    // Model falls back to Production when the provider has no Model value. After
                    // the lock this value becomes _model, which the quantity lookups use.
                    if (ls.GetMeteredValue("Model", null, out meteredVal))
                        licenseDSO.Model = meteredVal;
                    else
                        licenseDSO.Model = (int)LicenseStructure.ModelTypes.Production;

                    // A provider that reports success with a null serial gets the same placeholder
                    // serial as a provider that reports failure.
                    if (ls.GetUserInfo("System_Serial_Number", null, out serNumStr))
                    {
                        if (serNumStr != null)
                        {
                            licenseDSO.SerialNumber = serNumStr;
                        }
                        else
                        {
                            licenseDSO.SerialNumber = "9-99991";
                        }
                    }
                    else
                    {
                        licenseDSO.SerialNumber = "9-99991";
                    }

                    // Description will eventually act as a Revision field.
                    licenseDSO.Description = AssemblyFileVersionInfo.Major().ToString() + "." + AssemblyFileVersionInfo.Minor().ToString("D2");

                    // Initialize License Items.
                    CreateLicenseItem("Readers", GetMeteredValue("Readers", ls), _countOnlineReaders);
                    // Each CreateLicenseItem call registers a fresh item whose limit comes from
                    // the provider and whose count comes from GetCounts. The order matters only in
                    // that GetCounts, run inside WireObjectsChange above, must already have filled
                    // the counters.
                    CreateLicenseItem("Inputs", GetMeteredValue("Inputs", ls), _countOnlineInputs);
                    CreateLicenseItem("Outputs", GetMeteredValue("Outputs", ls), _countOnlineOutputs);
                    // A feature the provider does not meter comes back as 0 from GetMeteredValue,
                    // so its item refuses every increment. Card_Holders starts with the
                    // partition-aware personnel count taken by GetCounts.
                    CreateLicenseItem("Card_Holders", GetMeteredValue("Card_Holders", ls), _countEnabledPersonnel);
                    // Concurrent_Clients and Badging_Stations start at 0 on every sync. They rise
                    // only through CanAddClient, CanAddConcurrentClient and CanAddBadgingStation,
                    // and fall through the matching release methods.
                    CreateLicenseItem("Concurrent_Clients", GetMeteredValue("Concurrent_Clients", ls), 0);
                    CreateLicenseItem("Badging_Stations", GetMeteredValue("Badging_Stations", ls), 0);
                    CreateLicenseItem("BLE_Option_Credentials", GetMeteredValue("BLE_Option_Credentials", ls), _countBLEOptionCredential);
                    CreateLicenseItem("AccessMgmt_Req_Appr", GetMeteredValue("AccessMgmt_Req_Appr", ls), _countAccessMgmtReqAppr);
                    CreateLicenseItem("Mobile_Alerts", GetMeteredValue("Mobile_Alerts", ls), _countMobileAlerts);
                    CreateLicenseItem("Mobile_Keys", GetMeteredValue("Mobile_Keys", ls), _countMobileKeys);
                    // Starts with the number of TwoFactoriStarDoor rows, not with a count of
                    // doors. The door handlers move it by one per door that has such a row.
                    CreateLicenseItem("Two_Factor_Doors", GetMeteredValue("Two_Factor_Doors", ls), _countTwoFactorDoors);
                    CreateLicenseItem("High_Assurance_Readers", GetMeteredValue("High_Assurance_Readers", ls), _countHighAssuranceReaders);

                    // Several countable types can feed one Wireless_IP_Locks or Offline_Locks
                    // total. A type that contributed nothing still gets an item with a zero count.
                    if (_countableObjectTypesEnableCount != null && _countableObjectTypesEnableCount.ContainsKey("Wireless_IP_Locks"))
                        CreateLicenseItem("Wireless_IP_Locks", GetMeteredValue("Wireless_IP_Locks", ls), _countableObjectTypesEnableCount["Wireless_IP_Locks"]);
                    else
                        CreateLicenseItem("Wireless_IP_Locks", GetMeteredValue("Wireless_IP_Locks", ls), 0);

                    if (_countableObjectTypesEnableCount != null && _countableObjectTypesEnableCount.ContainsKey("Offline_Locks"))
                        CreateLicenseItem("Offline_Locks", GetMeteredValue("Offline_Locks", ls), _countableObjectTypesEnableCount["Offline_Locks"]);
                    else
                        CreateLicenseItem("Offline_Locks", GetMeteredValue("Offline_Locks", ls), 0);

                    if (_countableObjectTypesEnableCount != null && _countableObjectTypesEnableCount.ContainsKey("CCURE_Go_Readers"))
                        CreateLicenseItem("CCURE_Go_Readers", GetMeteredValue("CCURE_Go_Readers", ls), _countableObjectTypesEnableCount["CCURE_Go_Readers"]);
                    else
                        CreateLicenseItem("CCURE_Go_Readers", GetMeteredValue("CCURE_Go_Readers", ls), 0);

                    //  Create License Items for each Countable License Object
                    foreach (LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption li in this.GetOptionGUIDCollection)
                    {
                        // Only options the provider licenses get an item. The option's Name is the
                        // item key, so an option whose name matches a countable type's display
                        // name starts from that type's enabled total.
                        if (ls.IsFeatureLicensed(li.GUID.ToString(), ""))
                        {
                            Int32 quantity = GetMeteredValue(li.GUID, ls);
                            // A licensed option with no metered quantity still gets an item with a
                            // limit of 1 and a count of 0, so one instance can be enabled.
                            if (quantity > 0)
                            {
                                if (_countableObjectTypesEnableCount.ContainsKey(li.Name))
                                    CreateLicenseItem(li.Name, quantity, _countableObjectTypesEnableCount[li.Name]);
                                else
                                    CreateLicenseItem(li.Name, quantity, 0);
                            }
                            else
                            {
                                CreateLicenseItem(li.Name, 1, 0);
                            }
                        }
                    }

                    // Tagging the persist with this instance's context ID makes
                    // Instance_ObjectChanged skip the change notification for the license record
                    // it writes itself.
                    licenseDSO.ContextId = this._thisGuid;
                    // Only a returned fault fails the sync; a null result is treated as success.
                    // The _model update after the lock happens either way.
                    ServerResult result = ClientServerConnection.Instance.PersistObject(licenseDSO, null);
                    if (result != null && ((ServerResult)result).Fault != null)
                    {
                        string msg = string.Format(CultureInfo.CurrentCulture, "Unable to create LicenseRecord.  Reason : {0}", ((ServerResult)result).Fault.ToString());
                        Trace.WriteLine(msg);
                        bret = false;
                    }
                }//end License Active	

            }//end lock
            
            // _model is set outside the lock and is still updated when persisting failed. With no
            // license record it falls back to enum value 0.
            if( licenseDSO != null )
                this._model = (LicenseStructure.ModelTypes) licenseDSO.Model;
            else
                this._model = (LicenseStructure.ModelTypes) 0;
            
            return bret;

        }//end SyncFromLicenseSource()



        


        /// <summary>
        /// Checks all License Items to ensure Key Count Values >= KeyLicenseValue
        /// Synchronize should have been called prior to calling this method.
        /// </summary>
        /// <param none></param>
        /// <returns></returns>
        public override Boolean CheckLicenseItemCounts()
        {
            Boolean bret = true;

            lock (_lockLicenseItem)
            {
                // Non-master servers check every item in turn and stop at the first one over its
                // limit. The access-management item is checked only when the portal option is
                // licensed.
                if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    // bret is still true here, so the master server checks Card_Holders alone.
                    if (bret)
                        bret = CheckLI("Card_Holders");
                }
                else
                {
                    // Check Inputs
                    //----------------
                    bret = CheckLI("Inputs");
                    if (bret == true)
                    {
                        // Check Outputs
                        //----------------
                        bret = CheckLI("Outputs");
                    }

                    if (bret == true)
                    {
                        // Check Readers
                        //----------------
                        bret = CheckLI("Readers");
                    }

                    if (bret == true)
                    {
                        // Check Card Holders
                        //----------------
                        bret = CheckLI("Card_Holders");
                    }

                    if (bret == true)
                    {
                        // Check BLE Option Credentials
                        //----------------
                        bret = CheckLI("BLE_Option_Credentials");
                    }

                    if (bret == true && (this.IsOptionLicensed(ACCESS_MGMT_PORTAL_GUID) == true))
                    {
                        // Check Access Management Request
                        //--------------------------

                        bret = CheckLI("AccessMgmt_Req_Appr");
                    }

                    if (bret == true)
                    {
                        bret = CheckLI("High_Assurance_Readers");
                    }

                    //  Check the Count for the Countable License Objects
                    if (bret == true)
                    {
                        // Dictionary order is not defined, so when several countable types are
                        // over their limits, which one is journalled first can vary. The loop
                        // stops at the first failure.
                        foreach (ICountableLicenseObject clo in this._countableObjectTypes.Values)
                        {
                            bret = CheckLI(clo.DisplayName);
                            if (bret == false)
                            {
                                break;
                            }
                        }
                    }

                }

            }//end lock:_objLock;

            return bret;
        }//end CheckLicenseItemCounts()

        public override ClientStartUpResult ClientStartupCheck()
        {
            ClientStartUpResult startupResult = new ClientStartUpResult();
            startupResult.stringList = new List<String>();
            // Read once per call. It affects only the two "expired" messages; "will expire"
            // warnings and all journal entries are written regardless.
            bool suppressSystemExpire = InternalSystemVariables.GetInternalSystemVariableBool("License", "NoCheck");
            try
            {
                //  Soft Expiration:  This allows the client application to start if the 
                //  SSA or SED is expired, but it puts up a warning message and stores a journal 
                //  message on the system journal.
                TimeSpan tsTimeToSSADate = licenseDSO.SoftwareSupportAgreementDate - DateTime.Now;
                // For example, an agreement ending in 10 days gives Days 10 and positive seconds,
                // so the first branch runs. One that ended yesterday has negative seconds, so the
                // second runs. One 45 days away matches neither and adds nothing.
                TimeSpan tsTimeToSystemDate = licenseDSO.SystemExpirationDate - DateTime.Now;

                
                // Days truncates toward zero, so 30 days and 23 hours left still counts as within
                // 30 days. The seconds test separates "will expire" from "expired".
                if ((((int)tsTimeToSSADate.Days) <= 30) && (((double)tsTimeToSSADate.TotalSeconds) > 0))
                {
                    String message = null;
                    // Evaluation systems get the evaluation wording for the support agreement, and
                    // every other model gets the standard text. The date is shown in the current
                    // culture's short date format.
                    if (this.LicenseDataServiceObject.Model != (int)LicenseStructure.ModelTypes.Evaluation)
                    {
                        message = string.Format(SecurityObjects.Properties.Resources.LICENSE_CHECK_SSA_MESSAGE, ((DateTime)licenseDSO.SoftwareSupportAgreementDate).ToString("d", CultureInfo.CurrentCulture));
                    }
                    else
                    {
                        message = string.Format(SecurityObjects.Properties.Resources.LICENSE_CHECK_SSA_EVALUATION_MESSAGE, ((DateTime)licenseDSO.SoftwareSupportAgreementDate).ToString("d", CultureInfo.CurrentCulture));
                    }
                    WriteJournalMessage(this.licenseDSO, message, LICENSE_MESSAGE_TYPE.SSA_WILL_EXPIRE);
                    startupResult.stringList.Add(message);
                }
                else if (((double)tsTimeToSSADate.TotalSeconds) <= 0)
                {
                    String message = null;
                    if (this.LicenseDataServiceObject.Model != (int)LicenseStructure.ModelTypes.Evaluation)
                    {
                        message = string.Format(SecurityObjects.Properties.Resources.LICENSE_SSA_EXPIRED, ((DateTime)licenseDSO.SoftwareSupportAgreementDate).ToString("d", CultureInfo.CurrentCulture));
                    }
                    else
                    {
                        message = string.Format(SecurityObjects.Properties.Resources.LICENSE_SSA_EVALUATION_EXPIRED, ((DateTime)licenseDSO.SoftwareSupportAgreementDate).ToString("d", CultureInfo.CurrentCulture));
                    }
                    WriteJournalMessage(this.licenseDSO, message, LICENSE_MESSAGE_TYPE.SSA_EXPIRED);
                    
                    // The License/NoCheck variable hides the expired message from the client but
                    // still journals it.
                    if(!suppressSystemExpire)
                    {
                        startupResult.stringList.Add(message);
                    }
                }
                
                // Evaluation models get no system-expiry warning or message at all. The
                // support-agreement checks above apply to every model.
                if ((((int)tsTimeToSystemDate.Days) <= 30) && (((double)tsTimeToSystemDate.TotalSeconds) > 0))
                {
                    // Only care about warning if its the expired type.
                    if (this.LicenseDataServiceObject.Model != (int)LicenseStructure.ModelTypes.Evaluation)
                    {
                        String message = string.Format(SecurityObjects.Properties.Resources.LICENSE_CHECK_SED_MESSAGE, ((DateTime)licenseDSO.SystemExpirationDate).ToString("d", CultureInfo.CurrentCulture));
                        WriteJournalMessage(this.licenseDSO, message, LICENSE_MESSAGE_TYPE.SYSTEM_WILL_EXPIRE);
                        startupResult.stringList.Add(message);
                    }
                }
                else if (((double)tsTimeToSystemDate.TotalSeconds) <= 0)
                {
                    // Only care about warning if its the expired type
                    if (this.LicenseDataServiceObject.Model != (int)LicenseStructure.ModelTypes.Evaluation)
                    {
                        String message = String.Format(SecurityObjects.Properties.Resources.LICENSE_CHECK_SED_MESSAGE_EXPIRED, ((DateTime)licenseDSO.SystemExpirationDate).ToString("d", CultureInfo.CurrentCulture));
                        WriteJournalMessage(this.licenseDSO, message, LICENSE_MESSAGE_TYPE.SYSTEM_EXPIRED);
                        if (!suppressSystemExpire)
                        {
                            startupResult.stringList.Add(message);
                        }
                    }

                }

                // returnVal is the number of messages for the client: 0 means a clean start. Any
                // exception, such as a missing license record, gives -1 with a single explanatory
                // message.
                startupResult.returnVal = startupResult.stringList.Count;
                return startupResult;
            }
            catch (Exception)
            {
                startupResult.stringList.Add(SecurityObjects.Properties.Resources.LICENSE_CHECK_UNABLE_TO_GET_DB_OBJECT);
            }
            startupResult.returnVal = -1;
            return startupResult;

        }

        #endregion Synchronize and Local Storage 

        #region Notification and Synchronization 

        private void Instance_ObjectCreated(Object sender, EventArgs e)
        {
            // Creation events are handled one at a time under this lock. Counter changes inside
            // still take _lockLicenseItem where the named counter methods do, so they also
            // serialise with the change and delete handlers.
            lock (_lockCreatedEvent)

            {
                //  Handle the CreateObject for the Countable License Objects.
                System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectCreated : Sender : {0}", sender.ToString()));
                // The sender is the created object's key, not the object itself. Any other sender
                // ends the handler without counting.
                ObjectKey objectKey = sender as ObjectKey;
                if (objectKey == null)
                    return;

                // Skip if template
                if (objectKey.Tag.ContainsKey("Template") && Convert.ToBoolean(objectKey.Tag["Template"]))
                    return;
        
                

                // Countable types are matched by exact class type. Subclasses of a countable type
                // are not counted here.
                KeyValuePair<String, ICountableLicenseObject> pair = this._countableObjectTypes.FirstOrDefault(c => c.Value.ClassType.Equals(objectKey.ClassType));
                // A countable object created disabled takes no count. It is counted later, when
                // the change handler sees Enabled turn true.
                if (pair.Value != null && objectKey.EnabledState == ObjectEnabledState.Enabled)
                {
                    string countableDisplayName = pair.Value.DisplayName;
                    // Lock types share one pooled item regardless of their own display names. The
                    // same mapping is repeated in the changed, deleted and journal paths and must
                    // stay identical.
                    if (pair.Value is ICountableLicenseWirelessLocks)
                    {
                        countableDisplayName = "Wireless_IP_Locks";
                    }
                    else if (pair.Value is ICountableLicenseOfflineLocks)
                    {
                        countableDisplayName = "Offline_Locks";
                    }

                    // Over the limit: the new object is disabled in the database, with this
                    // context ID so the resulting change event is ignored. It is journalled only
                    // if the update succeeded.
                    Boolean validObject = IncrementLicenseValue(GetLicenseItem(countableDisplayName));
                    if (validObject == false)
                    {
                        objectKey.ContextId = this._thisGuid;
                        ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                typeof(IDataServiceEngine).FullName,
                                "UpdateObject",
                                new object[] { objectKey, new string[] { "Enabled" }, new object[] { false } }
                        );

                        if (sr != null && sr.Exception == null)
                        {
                            // None lets JournalEvent choose the message from the countable type
                            // and its pooled item name.
                            JournalEvent(objectKey, JournalObjectTypes.None);
                        }
                    }
                }
                //  Handle the CreateObject for the Non-Countable License Objects.
                if (typeof(LanneDex.NextGen.Common.SecurityObjects.Reader).IsAssignableFrom(objectKey.ClassType) ||
                    typeof(LanneDex.NextGen.Common.SecurityObjects.Input).IsAssignableFrom(objectKey.ClassType) ||
                    typeof(LanneDex.NextGen.Common.SecurityObjects.Output).IsAssignableFrom(objectKey.ClassType))
                {
                    // High Assurance
                    if (objectKey.Tag.ContainsKey("SupportHA") && Convert.ToBoolean(objectKey.Tag["SupportHA"]))
                    {
                        // High-assurance support is counted in its own item. A reader over that
                        // limit loses SupportHA but can still be enabled under the Readers item
                        // below.
                        Boolean validHAReader = this.CanBringHAReaderOnline();
                        if (validHAReader == false)
                        {
                            objectKey.ContextId = this._thisGuid;
                            ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                typeof(IDataServiceEngine).FullName,
                                "UpdateObject",
                                new object[] { objectKey, new string[] { "SupportHA" }, new object[] { false } }
                            );

                            if (sr != null && sr.Exception == null)
                            {
                                JournalEvent(objectKey, JournalObjectTypes.HighAssuranceReaderCount);
                            }
                        }
                    }

                    //2.80 Regular Reader
                    if (objectKey.EnabledState == ObjectEnabledState.Enabled)
                    {
                        // Readers, inputs and outputs are matched with IsAssignableFrom, so
                        // subclasses count too. Countable types, by contrast, are matched by exact
                        // type.
                        Boolean validObject = false;
                        bool enableReader = true;
                        // Check if we are over count...
                        if (typeof(LanneDex.NextGen.Common.SecurityObjects.Reader).IsAssignableFrom(objectKey.ClassType))
                        {
                            validObject = this.CanBringReaderOnline();
                        }
                        else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Input).IsAssignableFrom(objectKey.ClassType))
                        {
                            validObject = this.CanBringInputOnline();
                        }
                        else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Output).IsAssignableFrom(objectKey.ClassType))
                        {
                            validObject = this.CanBringOutputOnline();
                        }

                        if (validObject == false)
                        {
                            enableReader = false;
                            objectKey.ContextId = this._thisGuid;
                            ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                typeof(IDataServiceEngine).FullName,
                                "UpdateObject",
                                new object[] { objectKey, new string[] { "Enabled" }, new object[] { enableReader } }
                            );

                            if (sr != null && sr.Exception == null)
                            {
                                JournalEvent(objectKey, JournalObjectTypes.None);
                                // Returning here skips nothing else; this is the last step for
                                // readers, inputs and outputs.
                                return;
                            }
                        }


                    }
                }
                else if (objectKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Credential))
                {
                    // Indexing Tag directly requires the BLEEnabled key for credentials, and the
                    // personnel keys below for personnel. A missing key throws
                    // KeyNotFoundException.
                    if (Convert.ToBoolean(objectKey.Tag["BLEEnabled"]))
                    {
                        // A credential created with BLE off takes no BLE count. BLE is counted
                        // later if the change handler sees BLEEnabled turn true.
                        Boolean validCredential = this.CanAddBLEOptionCredential();
                        if (validCredential == false)
                        {
                            objectKey.ContextId = this._thisGuid;
                            ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                typeof(IDataServiceEngine).FullName,
                                "UpdateObject",
                                new object[] { objectKey, new string[] { "BLEEnabled" }, new object[] { false } }
                            );
                            if (sr != null && sr.Exception == null)
                            {
                                JournalEvent(objectKey, JournalObjectTypes.None);
                                return;
                            }
                        }
                    }
                }
                else if (objectKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel))
                {
                    // PartitionID is read from the key's tag, which must carry it. The partition
                    // list holds the partitions this server is responsible for.
                    int partitionId = Convert.ToInt32(objectKey.Tag["PartitionID"]);
                    List<Int32> partitionCollection = ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities;
                    // Access-management counts apply only to personnel in partitions this server
                    // is responsible for.
                    if (partitionCollection.Contains(partitionId))
                    {
                        // With the portal option licensed, a person with either flag takes one
                        // access-management count. Without the option, any set flag is forced back
                        // to false and journalled.
                        if (this.IsOptionLicensed(ACCESS_MGMT_PORTAL_GUID) == true)
                        {
                            if (Convert.ToBoolean(objectKey.Tag["CanApproveRequests"]) ||
                                Convert.ToBoolean(objectKey.Tag["CanSubmitRequests"]))
                            {
                                IncrementAccessManangementCounts(objectKey);
                            }
                        }
                        else
                        {
                            if (Convert.ToBoolean(objectKey.Tag["CanApproveRequests"]) ||
                                Convert.ToBoolean(objectKey.Tag["CanSubmitRequests"]))
                            {
                                SetAccessManangementCountsBack(objectKey);
                            }
                        }
                    }
                   

                    
                    
                    // Check to see if this object is going to be enabled.
                    if (Convert.ToBoolean(objectKey.Tag["Disabled"]) == false)
                    {
                        Boolean threwLicenseError = false;
                        Boolean addable = false;                      
                        // threwLicenseError marks that a count was attempted. A global-partition
                        // person on a non-master server is neither counted nor disabled.
                        if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionId) == false)
                        {
                            addable = this.CanAddCardHolder();
                            threwLicenseError = true;
                        }
                        else if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
                        {
                            addable = this.CanAddCardHolder();
                            threwLicenseError = true;
                        }
                        
                        if (addable == false && threwLicenseError)
                        {
                            Boolean disabled = true;
                            objectKey.ContextId = this._thisGuid;
                            ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                typeof(IDataServiceEngine).FullName,
                                "UpdateObject",
                                new object[] { objectKey, new string[] { "Disabled" }, new object[] { disabled } }
                            );

                           
                            if (sr != null && sr.Exception == null)
                            {
                                JournalEvent(objectKey, JournalObjectTypes.EnabledPersonnelCount);
                            }
                        }
                    }

                    // The mobile flags are checked even for a person just disabled above, because
                    // each mobile feature has its own item and limit.
                    Boolean mobileAlert = Convert.ToBoolean(objectKey.Tag["EnableMobileAlert"]);
                    Boolean mobileKey = Convert.ToBoolean(objectKey.Tag["EnableMobileKey"]);
                    Boolean addableMobileLicense = false;
                    if (mobileAlert == true)
                    {
                        lock (_lockLicenseItem)
                        {
                            // Only the increment runs under _lockLicenseItem. The revert request
                            // and the journal entry run after the lock is released.
                            addableMobileLicense = IncrementLicenseValue(GetLicenseItem("Mobile_Alerts"));
                        }

                        if (addableMobileLicense == false)
                        {
                            objectKey.ContextId = this._thisGuid;
                            ClientServerConnection.Instance.ServiceRequest(
                                typeof(IDataServiceEngine).FullName,
                                "UpdateObject",
                                new object[] { objectKey, new string[] { "EnableMobileAlert" }, new object[] { false } }
                            );
                            JournalEvent(objectKey, JournalObjectTypes.PersonnelMobileAlert);
                        }
                    }

                    if (mobileKey == true)
                    {
                        lock (_lockLicenseItem)
                        {
                            addableMobileLicense = IncrementLicenseValue(GetLicenseItem("Mobile_Keys"));
                        }

                        if (addableMobileLicense == false)
                        {
                            objectKey.ContextId = this._thisGuid;
                            ClientServerConnection.Instance.ServiceRequest(
                                typeof(IDataServiceEngine).FullName,
                                "UpdateObject",
                                new object[] { objectKey, new string[] { "EnableMobileKey" }, new object[] { false } }
                            );
                            JournalEvent(objectKey, JournalObjectTypes.PersonnelMobileKey);
                            // This return ends the handler either way; nothing follows the
                            // mobile-key step.
                            return;
                        }
                    }
                }
                else if (objectKey.ClassType == typeof(iStarDoor))
                {
                    Int32 objectID = int.MinValue;
                    // Door creation adds at most one two-factor door, and only if a
                    // TwoFactoriStarDoor row with this ObjectID already exists.
                    if (objectKey != null && ((object[])objectKey.Values).Length > 0 && ((object[])objectKey.Values)[0] != null)
                        objectID = (Int32)((object[])objectKey.Values)[0];
                    else
                        return;
                    String filter = "ObjectID = ?";
                    Object[] values = { objectID };

                    // Looks for a two-factor row keyed by this door's ObjectID. RichObjects and
                    // IncludeEnabled are the same options GetCounts uses for its totals.
                    IDataServiceCollection childCollection = ClientServerConnection.Instance.FindCollection(
                            typeof(TwoFactoriStarDoor),
                            filter,
                            values,
                            null,
                            CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
                        ) as IDataServiceCollection;

                    if (childCollection != null)
                    {
                        if (childCollection.Count > 0)
                        {
                            // The field and the item move together, so the item always mirrors
                            // _countTwoFactorDoors. The Two_Factor_Doors limit is tested through
                            // CanAddTwoFactorDoor, not in this handler.
                            _countTwoFactorDoors++;
                            ILicenseItem item = GetLicenseItem("Two_Factor_Doors");
                            if (item != null)
                            {
                                item.UserValue = _countTwoFactorDoors;
                            }
                        }                        
                        childCollection.Dispose();
                    }
                }//end if iStarDoor
            }//end lock:_createEvLock;
        }//end Instance_ObjectCreated()


        private void Instance_ObjectChanged(Object sender, EventArgs e)
        {
            lock (_lockChangedEvent)
            {
                // changeArguments is dereferenced before the null checks further down, so this
                // handler expects ObjectChangedEventArgs only.
                ObjectChangedEventArgs changeArguments = e as ObjectChangedEventArgs;

                // Prevent Re-entrany

                ObjectKey objKey = sender as ObjectKey;
                // Changes carrying this instance's context ID are its own corrective updates.
                // Reacting to them would count the object again or loop.
                if (changeArguments.ContextId.Equals(this._thisGuid) == true)
                    return;

                // A key without a first value ends the handler, licence-record changes included,
                // because that value is the ID used to recognise the licence record below.
                Int32 objectID = int.MinValue;
                if ( objKey != null && ((object[])objKey.Values).Length > 0 && ((object[])objKey.Values)[0] != null )
                    objectID = (Int32)((object[])objKey.Values)[0];
                else
                    return;

                // Skip if template
                if (objKey.Tag.ContainsKey("Template") && Convert.ToBoolean(objKey.Tag["Template"]))
                    return;

                KeyValuePair<String, ICountableLicenseObject> pair = this._countableObjectTypes.FirstOrDefault(c => c.Value.ClassType.Equals(objKey.ClassType));
                if (pair.Value != null)
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectChanged : Sender : {0}", sender.ToString()));
                    // Only a change to Enabled moves a countable-type count. True→ adds one and
                    // disables the object if over the limit; an old value of true with a new false
                    // releases one.
                    if (changeArguments != null && changeArguments.Contains("Enabled"))
                    {
                        // NewValue and OldValue are unboxed as Boolean, so an Enabled change must
                        // carry boolean values on both sides.
                        PropertyChangedEventArgs property = (PropertyChangedEventArgs)changeArguments["Enabled"];
                        if ((Boolean)property.NewValue == true)
                        {
                            string countableDisplayName = pair.Value.DisplayName;
                            if (pair.Value is ICountableLicenseWirelessLocks)
                            {
                                countableDisplayName = "Wireless_IP_Locks";
                            }
                            else if (pair.Value is ICountableLicenseOfflineLocks)
                            {
                                countableDisplayName = "Offline_Locks";
                            }

                            Boolean validObject = IncrementLicenseValue(GetLicenseItem(countableDisplayName));
                            if (validObject == false)
                            {
                                objKey.ContextId = this._thisGuid;
                                ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                        typeof(IDataServiceEngine).FullName,
                                        "UpdateObject",
                                        new object[] { objKey, new string[] { "Enabled" }, new object[] { false } }
                                );

                                if (sr != null && sr.Exception == null)
                                {
                                    JournalEvent(objKey, JournalObjectTypes.None);
                                }
                            }
                        }
                        else if ((Boolean)property.OldValue == true)
                        {
                            string countableDisplayName = pair.Value.DisplayName;
                            if (pair.Value is ICountableLicenseWirelessLocks)
                            {
                                countableDisplayName = "Wireless_IP_Locks";
                            }
                            else if (pair.Value is ICountableLicenseOfflineLocks)
                            {
                                countableDisplayName = "Offline_Locks";
                            }

                            DecrementLicenseValue(GetLicenseItem(countableDisplayName));
                        }
                    }

                }
                // Check License Item
                if (objKey.ClassType == typeof(LanneDex.CrossFire.Common.Objects.License))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectChanged : Sender : {0}", sender.ToString()));
                    // Only the record this instance owns triggers a reload. Other License objects
                    // are ignored.
                    if (objectID == ((IObject)licenseDSO).ObjectID)
                    {
                        // Reloading replaces licenseDSO and _model. The licence items and their
                        // counts are left as they are.
                        RefreshLicenseObject();
                        return;
                    }
                }
                else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Reader).IsAssignableFrom(objKey.ClassType))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectChanged : Sender : {0}", sender.ToString()));
                    if (changeArguments != null)
                    {
                        if (changeArguments.Contains("Enabled"))
                        {
                            PropertyChangedEventArgs property = (PropertyChangedEventArgs)changeArguments["Enabled"];
                            if ((Boolean)property.NewValue == true)
                            {
                                // Readers, inputs and outputs follow the same pattern: true takes
                                // a count or reverts the change, and a true-to-false change
                                // releases one. Any other change leaves the counts alone.
                                Boolean validObject = this.CanBringReaderOnline();
                                if (validObject == false)
                                {
                                    objKey.ContextId = this._thisGuid;
                                    ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                            typeof(IDataServiceEngine).FullName,
                                            "UpdateObject",
                                            new object[] { objKey, new string[] { "Enabled" }, new object[] { false } }
                                    );

                                    if (sr != null && sr.Exception == null)
                                    {
                                        JournalEvent(objKey, JournalObjectTypes.None);
                                    }
                                }
                            }
                            else if ((Boolean)property.OldValue == true)
                                this.DecrementReaderOnline();
                        }

                        // check to see if the reader is used by a two factor door.
                        if (changeArguments.Contains("DualAuthenticationEnabled"))
                        { 
                            // A DualAuthenticationEnabled change recounts every two-factor door
                            // instead of adjusting by one, so the count cannot drift from the
                            // table.
                            IDataServiceCollection byFilter = ClientServerConnection.Instance.FindCollection(
                                  typeof(TwoFactoriStarDoor),
                                  null,
                                  null, null,
                                  CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
                                ) as IDataServiceCollection;

                            if (byFilter != null)
                            {
                                // The recount replaces the field outright and then overwrites the
                                // item's count with it, so earlier per-door adjustments do not
                                // matter.
                                _countTwoFactorDoors = byFilter.Count;
                                ILicenseItem item = GetLicenseItem("Two_Factor_Doors");
                                if (item != null)
                                {
                                    item.UserValue = _countTwoFactorDoors;
                                }
                                byFilter.Dispose();
                            }
                        }

                        // check to see if the reader is high assurance capable.
                        if (changeArguments.Contains("SupportHA"))
                        {
                            // One reader notification can move both the Readers and the
                            // High_Assurance_Readers items. Each is handled independently, and a
                            // high-assurance refusal does not disable the reader.
                            PropertyChangedEventArgs property = (PropertyChangedEventArgs)changeArguments["SupportHA"];
                            if ((Boolean)property.NewValue == true)
                            {
                                Boolean validObject = this.CanBringHAReaderOnline();
                                if (validObject == false)
                                {
                                    objKey.ContextId = this._thisGuid;
                                    ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                            typeof(IDataServiceEngine).FullName,
                                            "UpdateObject",
                                            new object[] { objKey, new string[] { "SupportHA" }, new object[] { false } }
                                    );

                                    if (sr != null && sr.Exception == null)
                                    {
                                        JournalEvent(objKey, JournalObjectTypes.HighAssuranceReaderCount);
                                    }
                                }
                            }
                            else if ((Boolean)property.OldValue == true)
                                this.DecrementHAReaderOnline();
                        }

                    }
                }//end if Reader
                else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Input).IsAssignableFrom(objKey.ClassType))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectChanged : Sender : {0}", sender.ToString()));
                    if (changeArguments != null && changeArguments.Contains("Enabled"))
                    {
                        PropertyChangedEventArgs property = (PropertyChangedEventArgs)changeArguments["Enabled"];
                        if ((Boolean)property.NewValue == true)
                        {
                            Boolean validObject = this.CanBringInputOnline();
                            if (validObject == false)
                            {
                                objKey.ContextId = this._thisGuid;
                                ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                        typeof(IDataServiceEngine).FullName,
                                        "UpdateObject",
                                        new object[] { objKey, new string[] { "Enabled" }, new object[] { false } }
                                );

                                if (sr != null && sr.Exception == null)
                                {
                                    JournalEvent(objKey, JournalObjectTypes.None);
                                }
                            }
                        }
                        else if ((Boolean)property.OldValue == true)
                            this.DecrementInputOnline();
                    }
                }//end if Input
                else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Output).IsAssignableFrom(objKey.ClassType))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectChanged : Sender : {0}", sender.ToString()));
                    if (changeArguments != null && changeArguments.Contains("Enabled"))
                    {
                        PropertyChangedEventArgs property = (PropertyChangedEventArgs)changeArguments["Enabled"];
                        if ((Boolean)property.NewValue == true)
                        {
                            Boolean validObject = this.CanBringOutputOnline();
                            if (validObject == false)
                            {
                                objKey.ContextId = this._thisGuid;
                                ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                        typeof(IDataServiceEngine).FullName,
                                        "UpdateObject",
                                        new object[] { objKey, new string[] { "Enabled" }, new object[] { false } }
                                );

                                if (sr != null && sr.Exception == null)
                                {
                                    JournalEvent(objKey, JournalObjectTypes.None);
                                }
                            }
                        }
                        else if ((Boolean)property.OldValue == true)
                            this.DecrementOutputOnline();
                    }
                }//end if Outtput 
                else if (objKey.ClassType == typeof(Credential))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectChanged : Sender : {0}", sender.ToString()));
                    if (changeArguments != null && changeArguments.Contains("BLEEnabled"))
                    {
                        PropertyChangedEventArgs property = (PropertyChangedEventArgs)changeArguments["BLEEnabled"];
                        if ((Boolean)property.NewValue == true)
                        {
                            Boolean validCredHol = this.CanAddBLEOptionCredential();
                            if (validCredHol == false)
                            {
                                objKey.ContextId = this._thisGuid;
                                ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                    typeof(IDataServiceEngine).FullName,
                                    "UpdateObject",
                                    new object[] { objKey, new string[] { "BLEEnabled" }, new object[] { false } }
                                );
                                if (sr != null && sr.Exception == null)
                                {
                                    JournalEvent(objKey, JournalObjectTypes.None);
                                    // After a successful revert the handler stops. A failed revert
                                    // falls through without a journal entry.
                                    return;
                                }
                            }
                        }
                        else if ((Boolean)property.OldValue == true)
                            this.DecrementBLEOptionCredential();
                    }
                }//end if Credential

                else if (objKey.ClassType == typeof(Personnel))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectChanged : Sender : {0}", sender.ToString()));
                    if (changeArguments != null)
                    {
                        // The partition is read from the tag, which holds the value after the
                        // change. A person moved out of this server's partitions in this same
                        // change is therefore not checked for access flags.
                        int partitionId = Convert.ToInt32(objKey.Tag["PartitionID"]);
                        List<Int32> partitionCollection = ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities;
                        if (partitionCollection.Contains(partitionId))
                        {
                            if (this.IsOptionLicensed(ACCESS_MGMT_PORTAL_GUID))
                            {
                                // The access-management item counts each person once when either
                                // flag is set. Clearing both releases the count. Increments happen
                                // only when a person goes from neither flag to at least one.
                                if (changeArguments.Contains("CanApproveRequests") || changeArguments.Contains("CanSubmitRequests"))
                                {

                                    // These are the object's current tag values, after the change.
                                    // The change entries carry the old and new values of whichever
                                    // flag changed.
                                    Boolean CanApprove = Convert.ToBoolean(objKey.Tag["CanApproveRequests"]);
                                    Boolean CanSubmit = Convert.ToBoolean(objKey.Tag["CanSubmitRequests"]);
                                    if (!CanApprove && !CanSubmit)
                                    {
                                        // Clearing both flags releases one count.
                                        // DecrementAccessMgmtReqAppr stops at zero, so clearing
                                        // flags that were never counted leaves 0.
                                        this.DecrementAccessMgmtReqAppr();
                                    }
                                    else if (changeArguments.Contains("CanSubmitRequests") && changeArguments.Contains("CanApproveRequests"))
                                    {
                                        PropertyChangedEventArgs approveProperty = (PropertyChangedEventArgs)changeArguments["CanApproveRequests"];
                                        PropertyChangedEventArgs submitProperty = (PropertyChangedEventArgs)changeArguments["CanSubmitRequests"];
                                        // When both flags change together, a count is taken only
                                        // if both end true. For example, false/false to true/true
                                        // counts once, while true/false to false/true takes
                                        // nothing.
                                        if ((Boolean)approveProperty.NewValue == true && (Boolean)submitProperty.NewValue == true)
                                        {
                                            IncrementAccessManangementCounts(objKey);
                                        }
                                    }
                                    else if (changeArguments.Contains("CanApproveRequests"))
                                    {
                                        PropertyChangedEventArgs approveProperty = (PropertyChangedEventArgs)changeArguments["CanApproveRequests"];
                                        // A single flag turning on counts only if the other flag
                                        // was already off. Otherwise the person is already
                                        // counted.
                                        if ((Boolean)approveProperty.OldValue == false && (Boolean)approveProperty.NewValue == true && CanSubmit == false)
                                        {
                                            IncrementAccessManangementCounts(objKey);
                                        }
                                    }
                                    else if (changeArguments.Contains("CanSubmitRequests"))
                                    {
                                        PropertyChangedEventArgs submitProperty = (PropertyChangedEventArgs)changeArguments["CanSubmitRequests"];
                                        if ((Boolean)submitProperty.OldValue == false && (Boolean)submitProperty.NewValue == true && CanApprove == false)
                                        {
                                            IncrementAccessManangementCounts(objKey);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without the access-management portal option, any attempt to set
                                // these flags is reverted to false and journalled.
                                if (changeArguments.Contains("CanApproveRequests") || changeArguments.Contains("CanSubmitRequests"))
                                {
                                    SetAccessManangementCountsBack(objKey);
                                }
                            }
                        }

                        // Moving an enabled person between partitions may take or release a
                        // cardholder count; see PersonnelPartitionChange. Disabled people hold no
                        // count, so a move changes nothing for them.
                        if (changeArguments.Contains("PartitionID"))
                        {
                            PropertyChangedEventArgs partiitonProperty = (PropertyChangedEventArgs)changeArguments["PartitionID"];
                            Boolean isDisabled = Convert.ToBoolean(objKey.Tag["Disabled"]);
                            if (!isDisabled)
                            {
                                // The new partition is passed first and the old one second,
                                // matching PersonnelPartitionChange's parameter order.
                                PersonnelPartitionChange((int)partiitonProperty.NewValue, (int)partiitonProperty.OldValue, objKey);
                            }
                        }

                        if (changeArguments.Contains("Disabled"))
                        {
                            PropertyChangedEventArgs disabledProperty = (PropertyChangedEventArgs)changeArguments["Disabled"];
                            if ((Boolean)disabledProperty.NewValue == false)
                            {
                                Boolean threwLicenseError = false;
                                Boolean addable = false;
                                // A cardholder counts on this server when the partition is local,
                                // or when it is global and this is the master server. Global
                                // personnel are counted only on the master.
                                if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionId) == false)
                                {
                                    addable = this.CanAddCardHolder();
                                    threwLicenseError = true;
                                }
                                else if(ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
                                {
                                    addable = this.CanAddCardHolder();
                                    threwLicenseError = true;
                                }
                               
                                if (addable == false && threwLicenseError)
                                {
                                    objKey.ContextId = this._thisGuid;

                                    ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                            typeof(IDataServiceEngine).FullName,
                                            "UpdateObject",
                                            new object[] { objKey, new string[] { "Disabled" }, new object[] { true } }
                                    );


                                    if (sr != null && sr.Exception == null)
                                    {
                                        JournalEvent(objKey, JournalObjectTypes.EnabledPersonnelCount);

                                    }
                                }

                            }
                            else if ((Boolean)disabledProperty.OldValue == false)
                            {
                                // Disabling releases a count only where enabling would have taken
                                // one, so global personnel on a non-master server leave
                                // Card_Holders alone.
                                if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionId) == false)
                                {
                                    this.DecrementCardHolder();
                                }
                                else if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
                                {
                                    this.DecrementCardHolder();
                                }
                            }
                        }

                        if (changeArguments.Contains("EnableMobileAlert"))
                        {
                            PropertyChangedEventArgs mobileProperty = (PropertyChangedEventArgs)changeArguments["EnableMobileAlert"];
                            // Turning mobile alerts off releases one count without checking the
                            // old value. The mobile-key block below follows the same pattern.
                            if ((Boolean)mobileProperty.NewValue == false)
                            {
                                lock (_lockLicenseItem)
                                {
                                    DecrementLicenseValue(GetLicenseItem("Mobile_Alerts"));
                                }
                            }
                            else
                            {
                                bool validatable = false;
                                lock (_lockLicenseItem)
                                {
                                    validatable = IncrementLicenseValue(GetLicenseItem("Mobile_Alerts"));
                                }

                                // Unlike the other revert paths, the journal entry here is written
                                // even if the revert request failed.
                                if (validatable == false)
                                {
                                    objKey.ContextId = this._thisGuid;
                                    ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                        typeof(IDataServiceEngine).FullName,
                                        "UpdateObject",
                                        new object[] { objKey, new string[] { "EnableMobileAlert" }, new object[] { false } }
                                    );

                                    JournalEvent(objKey, JournalObjectTypes.PersonnelMobileAlert);
                                }
                            }
                        }

                        if (changeArguments.Contains("EnableMobileKey"))
                        {
                            PropertyChangedEventArgs mobileKeyProperty = (PropertyChangedEventArgs)changeArguments["EnableMobileKey"];
                            if ((Boolean)mobileKeyProperty.NewValue == false)
                            {
                                lock (_lockLicenseItem)
                                {
                                    DecrementLicenseValue(GetLicenseItem("Mobile_Keys"));
                                }
                            }
                            else
                            {
                                bool validatable = false;
                                lock (_lockLicenseItem)
                                {
                                    validatable = IncrementLicenseValue(GetLicenseItem("Mobile_Keys"));
                                }

                                if (validatable == false)
                                {
                                    objKey.ContextId = this._thisGuid;
                                    ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                                        typeof(IDataServiceEngine).FullName,
                                        "UpdateObject",
                                        new object[] { objKey, new string[] { "EnableMobileKey" }, new object[] { false } }
                                    );



                                    JournalEvent(objKey, JournalObjectTypes.PersonnelMobileKey);
                                }
                            }
                        }
                    }// end if changeArgument != null
                }//end Personnel
            }//end Lock(_lock)            
        }//end Instance_ObjectChanged()

        private void Instance_ObjectDeleting(Object sender,EventArgs e)
        {
            lock (_lockDeletingEvent)
            {
                ObjectKey objKey = sender as ObjectKey;

                Int32 objectID = int.MinValue;
                // Keys with no first value are ignored, because the ObjectID is needed to find the
                // door's two-factor rows.
                if (objKey != null && ((object[])objKey.Values).Length > 0 && ((object[])objKey.Values)[0] != null)
                    objectID = (Int32)((object[])objKey.Values)[0];
                else
                    return;

                // Two-factor doors are counted on the deleting event, while the child rows can
                // still be found. After deletion the lookup would find nothing.
                if (objKey.ClassType == typeof(iStarDoor))
                {
                    String filter = "ObjectID = ?";
                    Object[] values = {objectID};

                    IDataServiceCollection childCollection = ClientServerConnection.Instance.FindCollection(
                            typeof(TwoFactoriStarDoor),
                            filter,
                            values,
                            null,
                            CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
                        ) as IDataServiceCollection;

                    if (childCollection != null)
                    {
                        // One door releases at most one two-factor count, matching the single
                        // increment made when it was created. The item is refreshed even when no
                        // row matched.
                        if (childCollection.Count > 0)
                            _countTwoFactorDoors--;
                        
                        ILicenseItem item = GetLicenseItem("Two_Factor_Doors");
                        if (item != null)
                        {
                            item.UserValue = _countTwoFactorDoors;
                        }
                        childCollection.Dispose();
                    }
                }
            }
        }

        private void Instance_ObjectDeleted(Object sender, EventArgs e)
        {
            lock (_lockDeletedEvent)
            {
                ObjectKey objKey = sender as ObjectKey;

                Int32 objectID=int.MinValue;
                if (objKey != null && ((object[])objKey.Values).Length > 0 && ((object[])objKey.Values)[0] != null)
                    objectID = (Int32)((object[])objKey.Values)[0];
                else
                    return;

                // Skip if template
                if (objKey.Tag.ContainsKey("Template") && Convert.ToBoolean(objKey.Tag["Template"]))
                    return;

                KeyValuePair<String, ICountableLicenseObject> pair = this._countableObjectTypes.FirstOrDefault(c => c.Value.ClassType.Equals(objKey.ClassType));
                if (pair.Value != null)
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectDeleted : Sender : {0}", sender.ToString()));
                    // 2.07 - For the deprecated Spike
                    if (objKey.EnabledState == ObjectEnabledState.Enabled)
                    {
                        string countableDisplayName = pair.Value.DisplayName;
                        if (pair.Value is ICountableLicenseWirelessLocks)
                        {
                            countableDisplayName = "Wireless_IP_Locks";
                        }
                        else if (pair.Value is ICountableLicenseOfflineLocks)
                        {
                            countableDisplayName = "Offline_Locks";
                        }

                        DecrementLicenseValue(GetLicenseItem(countableDisplayName));
                    }
                }

                if (typeof(LanneDex.NextGen.Common.SecurityObjects.Reader).IsAssignableFrom(objKey.ClassType))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectDeleted : Sender : {0}", sender.ToString()));
                    // Only readers that were enabled release a Readers count. High-assurance
                    // support is released on the SupportHA tag alone, whatever the enabled state.
                    if (objKey.EnabledState == ObjectEnabledState.Enabled)
                    {
                        this.DecrementReaderOnline();
                    }

                    // High Assurance
                    if (objKey.Tag.ContainsKey("SupportHA") && Convert.ToBoolean(objKey.Tag["SupportHA"]))
                    {
                        this.DecrementHAReaderOnline();
                    }

                }//end if reader
                else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Input).IsAssignableFrom(objKey.ClassType))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectDeleted : Sender : {0}", sender.ToString()));
                    if (objKey.EnabledState == ObjectEnabledState.Enabled)
                    {
                        this.DecrementInputOnline();
                    }
                }// end ifinput
                else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Output).IsAssignableFrom(objKey.ClassType))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectDeleted : Sender : {0}", sender.ToString()));
                    if (objKey.EnabledState == ObjectEnabledState.Enabled)
                    {
                        this.DecrementOutputOnline();
                    }
                }//end if output 
                else if (objKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Credential))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectDeleted : Sender : {0}", sender.ToString()));
                    // Deleted credentials must carry the BLEEnabled tag; a missing key throws
                    // KeyNotFoundException. Only BLE-enabled credentials release a count.
                    if (Convert.ToBoolean(objKey.Tag["BLEEnabled"]))
                    {
                        this.DecrementBLEOptionCredential();
                    }
                }//end if credential
                else if (objKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel))
                {
                    System.Diagnostics.Trace.WriteLineIf(_trace.TraceInfo, String.Format("Instance_ObjectDeleted : Sender : {0}", sender.ToString()));
                    int partitionId = Convert.ToInt32(objKey.Tag["PartitionID"]);
                    List<Int32> partitionCollection = ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities;
                    // Access-management counts are released only for partitions this server
                    // handles and only when the portal option is licensed, mirroring the create
                    // path.
                    if (partitionCollection.Contains(partitionId))
                    {
                        if (this.IsOptionLicensed(ACCESS_MGMT_PORTAL_GUID))
                        {
                            if (Convert.ToBoolean(objKey.Tag["CanApproveRequests"]) ||
                                Convert.ToBoolean(objKey.Tag["CanSubmitRequests"]))
                            {
                                this.DecrementAccessMgmtReqAppr();
                            }
                        }
                    }

                    // A person releases a cardholder count only if enabled, under the same
                    // local-or-master rule used when counting.
                    if (Convert.ToBoolean(objKey.Tag["Disabled"]) == false)
                    {
                        if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionId) == false)
                        {
                            this.DecrementCardHolder();
                        }
                        else if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
                        {
                            this.DecrementCardHolder();
                        }
                    }

                    // The mobile counts are released from the tag values the deleted object
                    // carried, each under _lockLicenseItem.
                    Boolean mobileAlert = Convert.ToBoolean(objKey.Tag["EnableMobileAlert"]);
                    Boolean mobileKey = Convert.ToBoolean(objKey.Tag["EnableMobileKey"]);

                    if (mobileAlert == true)
                    {
                        lock (_lockLicenseItem)
                        {
                            DecrementLicenseValue(GetLicenseItem("Mobile_Alerts"));
                        }
                    }

                    if (mobileKey == true)
                    {
                        lock (_lockLicenseItem)
                        {
                            DecrementLicenseValue(GetLicenseItem("Mobile_Keys"));
                        }
                    }
                }//end if Personnel
            }//end lock(_lock);
        }// end Instance_ObjectDeleted()

        #endregion Notification and Synchronization 

        #region Private Methods 

        private void IncrementAccessManangementCounts(ObjectKey key)
        {
            // A refused count reverts both flags, so after this call the person either holds one
            // access-management count or has neither flag set.
            bool canAdd = CanAddAccessMgmtReqAppr();
            if (canAdd == false)
            {
                SetAccessManangementCountsBack(key);
            }
        }

        private void SetAccessManangementCountsBack(ObjectKey key)
        {
            // Both flags are cleared in one update stamped with this instance's context ID. The
            // entry is journalled only if the update succeeded.
            key.ContextId = this._thisGuid;
            ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                            typeof(IDataServiceEngine).FullName,
                            "UpdateObject",
                            new object[] { key, new string[] { "CanApproveRequests", "CanSubmitRequests" }, new object[] { false, false } }
            );

            if (sr != null && sr.Exception == null)
            {
                JournalEvent(key, JournalObjectTypes.PersonnelAccessMgmtCounts);
            }
        }

        /// <summary>
        /// The API for this method permits the user to query
        /// what types special license items are available.
        /// </summary>
        private void GetCountableObjectTypes()
        {
            // Every type implementing the interface is instantiated through its parameterless
            // constructor. Display names are keys, so a later type with the same name replaces an
            // earlier one.
            Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(ICountableLicenseObject).FullName);
            // A null type list leaves the map empty. Sync then creates no countable-type items
            // beyond the pooled ones and the licensed options.
            if (types != null)
            {
                foreach (Type t in types)
                {
                    ICountableLicenseObject c = Activator.CreateInstance(t) as ICountableLicenseObject;
                    if (c != null && _countableObjectTypes != null)
                        _countableObjectTypes[c.DisplayName] = c;
                }
            }
        }

        /// <summary>
        /// Checks to make sure that client, whether it's a client running CCSys, 
        /// client connecting to CCureSDK.dll or wfscontroller.exe is not counted towards 
        /// license count.
        /// </summary>
        // WCF clients always count; every other client but the server's own process counts unless
        // its GUID is excluded.
        private static bool IsWcfClient(ClientType clientType)
        {
            return clientType == ClientType.RemoteWCFClientUsingApiCore || clientType == ClientType.RemoteWCFClientUsingApiDriver ||
                clientType == ClientType.RemoteWCFClientUsingController;
        }

        private Boolean IsCountableClient( ClientInfo ci )
        {
            Boolean bret;

            if (ci == null)
            {
                bret = false;
            }
            else
            {
                // For example, a RemoteClient whose GUID is excluded is not counted, while a WCF
                // client with the same GUID is, because the WCF test comes first.
                bret = IsWcfClient(ci.ClientType) || (ci.ClientType != ClientType.LocalServerProcess &&
                 !(_nonCountableClientListGuids.Contains(ci.GUID)));
            }

            return bret;
        }

        /// <summary>
        /// Overload.
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        private Boolean IsCountableClient( Guid guid )
        {
            return !(_nonCountableClientListGuids.Contains(guid));
        }

        /// <summary>
        /// Both partitions local: no change. Moving into a local partition takes a count, and
        /// disables the person if over the limit. Moving out releases one. Moving between two
        /// non-local partitions does nothing.
        /// </summary>
        private void PersonnelPartitionChange(int newPartitionID, int oldPartitionID, ObjectKey key)
        {
            // ExactView contains GlobalPartitions. 
            // Below is only for Local Personnels that are in different partitions.
            List<Int32> partitionCollection = ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities;
            // A null partition list matches none of the three cases, so nothing changes.
            if (partitionCollection != null && partitionCollection.Contains(newPartitionID) && partitionCollection.Contains(oldPartitionID))
            {
                return;
            }
            else if (partitionCollection != null && partitionCollection.Contains(newPartitionID) && !partitionCollection.Contains(oldPartitionID))
            {
                Boolean threwLicenseError = false;
                Boolean addable = false;
                addable = this.CanAddCardHolder();
                threwLicenseError = true;
                // threwLicenseError is always true on this path, so only the result of
                // CanAddCardHolder decides whether the person is disabled.
                if (addable == false && threwLicenseError)
                {
                    key.ContextId = this._thisGuid;
                    ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
                            typeof(IDataServiceEngine).FullName,
                            "UpdateObject",
                            new object[] { key, new string[] { "Disabled" }, new object[] { true } }
                    );

                    if (sr != null && sr.Exception == null)
                    {
                        JournalEvent(key, JournalObjectTypes.None);
                    }
                }
            }
            else if (partitionCollection != null && !partitionCollection.Contains(newPartitionID) && partitionCollection.Contains(oldPartitionID))
            {
                // Released through DecrementCardHolder, which stops at zero.
                this.DecrementCardHolder();
            }
        }

        /// <summary>
        /// Calls during construtor to allocate the class variables.
        /// </summary>
        private void Initialize()
        {
            // Only these three locks exist after construction. The created, deleted and deleting
            // locks are made in WireObjectsChange, before any callback can use them.
            if (_lockLicenseObject == null)
            {
                _lockLicenseObject = new object();
            }
            if (_lockLicenseItem == null)
            {
                _lockLicenseItem = new object();
            }
            if (_lockChangedEvent == null)
            {
                _lockChangedEvent = new object();
            }

            // A new context ID per instance marks its own database updates; see
            // Instance_ObjectChanged.
            _thisGuid = default(Guid);
            _thisGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Writes a message to the journal regarding license violations.
        /// </summary>
        /// <param name="dataObjectKey"></param>
        /// <param name="jot"></param>
        private void JournalEvent(ObjectKey dataObjectKey, JournalObjectTypes jot = JournalObjectTypes.None)
        {
            // Only MessageLoggingException is caught. Any other exception, such as one from a
            // missing Name tag, reaches the event handler that called this method.
            try
            {

                // The journal entry is addressed to the license record and names the offending
                // object from its Name tag, which must be present.
                IJournalLog journal = ClientServerConnection.Instance.CreateObject(typeof(JournalLog)) as IJournalLog;
                if (journal != null)
                {
                    // AppName here is this class's namespace, while WriteJournalMessage uses the
                    // current thread's name.
                    journal.AppName = this.GetType().Namespace;
                    journal.MessageType = JournalLogMessageTypes.SystemError.ToString();
                    journal.MessageTypeId = (int)JournalLogMessageTypes.SystemError;
                    journal.MessageUTC = DateTime.UtcNow;
                    journal.MessageDateTime = DateTime.Now;
                    journal.PrimaryObjectName = (string)dataObjectKey.Tag["Name"];
                    journal.PrimaryObjectKey = licenseDSO.ObjectKey;
                    journal.Culture = CultureInfo.CurrentCulture;
                    journal.AddMessageItem(JournalXmlTagSystemError.CCURE800CLIENT.ToString(), Environment.MachineName);
                    String temp = null;
                    
                    // Readers, inputs and outputs are matched by assignability, and personnel and
                    // credentials by exact type. Anything else is looked up among the countable
                    // types, where the lock pools map to their shared item names.
                    if (typeof(LanneDex.NextGen.Common.SecurityObjects.Reader).IsAssignableFrom(dataObjectKey.ClassType))
                    {
                        if (jot == JournalObjectTypes.HighAssuranceReaderCount)
                        {
                            LicenseItem licItem = GetLicenseItem("High_Assurance_Readers") as LicenseItem;
                            temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_HIGH_ASSURANCE_READER_JOURNAL_ERROR_TEXT, licItem.LicenseValue.ToString());
                        }
                        else
                        {
                            LicenseItem licItem = GetLicenseItem("Readers") as LicenseItem;
                            temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_READER_JOURNAL_ERROR_TEXT, licItem.LicenseValue.ToString());
                        }
                    }
                    else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Input).IsAssignableFrom(dataObjectKey.ClassType))
                    {
                        LicenseItem licItem = GetLicenseItem("Inputs") as LicenseItem;
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_INPUT_JOURNAL_ERROR_TEXT, licItem.LicenseValue.ToString());
                    }
                    else if (typeof(LanneDex.NextGen.Common.SecurityObjects.Output).IsAssignableFrom(dataObjectKey.ClassType))
                    {
                        LicenseItem licItem = GetLicenseItem("Outputs") as LicenseItem;
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_OUTPUT_JOURNAL_ERROR_TEXT, licItem.LicenseValue.ToString());
                    }
                    else if (dataObjectKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel))
                    {
                        switch (jot)
                        {
                            case JournalObjectTypes.EnabledPersonnelCount:
                            {
                                LicenseItem licItem = GetLicenseItem("Card_Holders") as LicenseItem;
                                temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_PERSONNEL_JOURNAL_ERROR_TEXT, licItem.LicenseValue.ToString());
                                break;
                            }
                            case JournalObjectTypes.PersonnelAccessMgmtCounts:
                            {
                                LicenseItem licItem = GetLicenseItem("AccessMgmt_Req_Appr") as LicenseItem;
                                temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_PERSONNEL_JOURNAL_ACCESS_COUNT_ERROR_TEXT, licItem.LicenseValue.ToString());
                                break;
                            }
                            case JournalObjectTypes.PersonnelMobileAlert:
                            {
                                LicenseItem licItem = GetLicenseItem("Mobile_Alerts") as LicenseItem;
                                temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_PERSONNEL_JOURNAL_MOBILE_ALERT, licItem.LicenseValue.ToString());
                                break;
                            }
                            case JournalObjectTypes.PersonnelMobileKey:
                            {
                                LicenseItem licItem = GetLicenseItem("Mobile_Keys") as LicenseItem;
                                temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_PERSONNEL_JOURNAL_MOBILE_KEY, licItem.LicenseValue.ToString());
                                break;
                            }
                            
                        }
                    }
					else if (dataObjectKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Credential))
                    {
                        LicenseItem licItem = GetLicenseItem("BLE_Option_Credentials") as LicenseItem;
						temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_BLE_OPTION_CREDENTIALS_JOURNAL_ERROR_TEXT, licItem.LicenseValue.ToString());
                    }
                    else
                    {
                        //  Handle the Countable License Objects.
                        KeyValuePair<String, ICountableLicenseObject> pair = this._countableObjectTypes.FirstOrDefault(c => c.Value.ClassType.Equals(dataObjectKey.ClassType));
                        if (pair.Value != null)
                        {
                            string countableDisplayName = pair.Value.DisplayName;
                            if (pair.Value is ICountableLicenseWirelessLocks)
                            {
                                countableDisplayName = "Wireless_IP_Locks";
                            }
                            else if (pair.Value is ICountableLicenseOfflineLocks)
                            {
                                countableDisplayName = "Offline_Locks";
                            }

                            LicenseItem licItem = GetLicenseItem(countableDisplayName) as LicenseItem;
                            // Underscores become spaces for display. For example,
                            // "Wireless_IP_Locks" is shown as "Wireless IP Locks".
                            String licName = countableDisplayName.Replace('_', ' ');
                            // licName fills both the second and third format arguments, after the
                            // item's limit in the first.
                            temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_COUNTABLE_OBJ_JOURNAL_ERROR_TEXT, licItem.LicenseValue.ToString(), licName, licName);
                        }
                    }
                    
                    journal.AddMessageItem(JournalXmlTagSystemError.OPERATION_ERROR_MAJOR_CAUSE.ToString(), temp);
                    temp = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_CONTACT_YOUR_DEALER;
                    journal.AddMessageItem(JournalXmlTagSystemError.RECOMMENDED_ACTION.ToString(), temp);
                    // Every entry from this method carries the OBJECT_LIMIT_REACHED code under the
                    // system-error event tag, whichever item was breached.
                    journal.SetMessageCode(JournalXmlTagObjectChangedState.SYSTEM_ERROR_EVENT.ToString(), JournalLogSystemErrorCode.OBJECT_LIMIT_REACHED.ToString(), (int)JournalLogSystemErrorCode.OBJECT_LIMIT_REACHED);

                    ObjectCreatedEventArgs eventArgs = new ObjectCreatedEventArgs(typeof(JournalLog), System.Guid.NewGuid(), "");
                    ServerResult result = ClientServerConnection.Instance.ServiceRequest(
                        typeof(IClientInterfaceEngine).FullName,
                        "Notify",
                        new object[] { journal, eventArgs, true }
                    );
                    if (result != null && result.Exception != null)
                    {
                        System.Diagnostics.Trace.WriteLineIf(_trace.TraceError, result.Exception.Message);
                    }
                }
            }//end try
            catch (MessageLoggingException mle)
            {
                System.Diagnostics.Trace.WriteLineIf(_trace.TraceError, mle.Message);
            }//end catch


        }//end JournalEvent()

        private void JournalOverageEvent(ILicenseItem item)
        {
            // CheckLI calls this when a stored count is already over its limit. Unlike
            // JournalEvent, it sets no primary object key and names the item rather than an
            // offending object.
            try
            {

                IJournalLog journal = ClientServerConnection.Instance.CreateObject(typeof(JournalLog)) as IJournalLog;
                if (journal != null)
                {
                    journal.AppName = this.GetType().Namespace;
                    journal.MessageType = JournalLogMessageTypes.SystemError.ToString();
                    journal.MessageTypeId = (int)JournalLogMessageTypes.SystemError;
                    journal.MessageUTC = DateTime.UtcNow;
                    journal.MessageDateTime = DateTime.Now;
                    journal.PrimaryObjectName = item.Name;
                    journal.Culture = CultureInfo.CurrentCulture;
                    journal.AddMessageItem(JournalXmlTagSystemError.CCURE800CLIENT.ToString(), Environment.MachineName);

                    string temp = String.Empty;
                    if (item.Name == "Readers")
                    {
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_READER_JOURNAL_ERROR_TEXT_OVER, item.LicenseValue.ToString());
                    }
                    else if (item.Name == "Inputs")
                    {
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_INPUT_JOURNAL_ERROR_TEXT_OVER, item.LicenseValue.ToString());
                    }
                    else if (item.Name == "Outputs")
                    {
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_OUTPUT_JOURNAL_ERROR_TEXT_OVER, item.LicenseValue.ToString());
                    }
                    else if (item.Name == "Card_Holders")
                    {
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_PERSONNEL_JOURNAL_ERROR_TEXT_OVER, item.LicenseValue.ToString());
                    }
                    else if (item.Name == "AccessMgmt_Req_Appr")
                    {
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_PERSONNEL_JOURNAL_ACCESS_COUNT, item.LicenseValue.ToString());
                    }
                    else if (item.Name == "High_Assurance_Readers")
                    {
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_HIGH_ASSURANCE_READER_COUNT, item.LicenseValue.ToString());
                    }
                    else
                    {
                        // Items without their own text use the catch-all, which also shows the
                        // current count. For example, limit 5 and count 7 give the limit, the item
                        // name and 7.
                        temp = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_CATCHALL_JOURNAL_ERROR_TEXT_OVER, item.LicenseValue.ToString(), item.Name, item.UserValue);
                    }

                    journal.AddMessageItem(JournalXmlTagSystemError.OPERATION_ERROR_MAJOR_CAUSE.ToString(), temp);
                    temp = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_CONTACT_YOUR_DEALER;
                    journal.AddMessageItem(JournalXmlTagSystemError.RECOMMENDED_ACTION.ToString(), temp);
                    journal.SetMessageCode(JournalXmlTagObjectChangedState.SYSTEM_ERROR_EVENT.ToString(), JournalLogSystemErrorCode.OBJECT_LIMIT_REACHED.ToString(), (int)JournalLogSystemErrorCode.OBJECT_LIMIT_REACHED);

                    ObjectCreatedEventArgs eventArgs = new ObjectCreatedEventArgs(typeof(JournalLog), System.Guid.NewGuid(), "");
                    ServerResult result = ClientServerConnection.Instance.ServiceRequest(
                        typeof(IClientInterfaceEngine).FullName,
                        "Notify",
                        new object[] { journal, eventArgs, true }
                    );
                    if (result != null && result.Exception != null)
                    {
                        System.Diagnostics.Trace.WriteLineIf(_trace.TraceError, result.Exception.Message);
                    }
                }
            }//end try
            catch (MessageLoggingException mle)
            {
                System.Diagnostics.Trace.WriteLineIf(_trace.TraceError, mle.Message);
            }//end catch

        }//end JournalOverageEvent()


        private void WriteJournalMessage(ILicense thisLicense, String message, LICENSE_MESSAGE_TYPE t)
        {
            {                
                // No exceptions are caught here, unlike in the two journal methods above. When
                // CanAddClient calls this, it does so while holding _lockLicenseItem.
                IJournalLog journal = ClientServerConnection.Instance.CreateObject(typeof(JournalLog)) as IJournalLog;
                if (journal != null)
                {
                    // The app name comes from the current thread's name, which may be null on
                    // unnamed threads.
                    journal.AppName = System.Threading.Thread.CurrentThread.Name;
                    journal.MessageType = JournalLogMessageTypes.SystemError.ToString();
                    journal.MessageTypeId = (int)JournalLogMessageTypes.SystemError;
                    journal.MessageUTC = DateTime.UtcNow;
                    journal.MessageDateTime = DateTime.Now;
                    // Without a loaded record, the entry names the License type and gets a fresh
                    // key for it, so refusals can still be journalled before the first sync.
                    if(licenseDSO != null)
                    {
                        journal.PrimaryObjectName = licenseDSO.Name;
                        journal.PrimaryObjectKey = licenseDSO.ObjectKey;
                    }
                    else
                    {
                        journal.PrimaryObjectName = typeof(LanneDex.CrossFire.Common.Objects.License).ToString();
                        journal.PrimaryObjectKey = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.License));
                    }
                    journal.Culture = CultureInfo.CurrentCulture;
                    journal.AddMessageItem(JournalXmlTagSystemActivity.CCURE800CLIENT.ToString(), Environment.MachineName);
                    journal.AddMessageItem(JournalXmlTagSystemError.OPERATION_ERROR_MAJOR_CAUSE.ToString(), message);
                    message = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PRODUCT_LICENSE_CONTACT_YOUR_DEALER;
                    journal.AddMessageItem(JournalXmlTagSystemError.RECOMMENDED_ACTION.ToString(), message);

                    // SIMULTANEOUS_CLIENTS uses the limit-reached code under the system-error
                    // event tag. The four expiry types use their own codes under the major-cause
                    // tag.
                    switch (t)
                    {
                        // Simultaneous Clients 
                        case LICENSE_MESSAGE_TYPE.SIMULTANEOUS_CLIENTS:
                            {
                                journal.SetMessageCode(JournalXmlTagObjectChangedState.SYSTEM_ERROR_EVENT.ToString(), JournalLogSystemErrorCode.OBJECT_LIMIT_REACHED.ToString(), (int)JournalLogSystemErrorCode.OBJECT_LIMIT_REACHED);
                                break;
                            }
                        case LICENSE_MESSAGE_TYPE.SSA_WILL_EXPIRE:
                            {
                                journal.SetMessageCode(JournalXmlTagSystemError.OPERATION_ERROR_MAJOR_CAUSE.ToString(), JournalLogSystemErrorCode.SSAWillExpire.ToString(), (int)JournalLogSystemErrorCode.SSAWillExpire);
                                break;
                            }
                        case LICENSE_MESSAGE_TYPE.SSA_EXPIRED:
                            {
                                journal.SetMessageCode(JournalXmlTagSystemError.OPERATION_ERROR_MAJOR_CAUSE.ToString(), JournalLogSystemErrorCode.SSAExpired.ToString(), (int)JournalLogSystemErrorCode.SSAExpired);
                                break;
                            }
                        case LICENSE_MESSAGE_TYPE.SYSTEM_WILL_EXPIRE:
                            {
                                journal.SetMessageCode(JournalXmlTagSystemError.OPERATION_ERROR_MAJOR_CAUSE.ToString(), JournalLogSystemErrorCode.LICENSE_SED_WILL_EXPIRE.ToString(), (int)JournalLogSystemErrorCode.LICENSE_SED_WILL_EXPIRE);
                                break;
                            }
                        case LICENSE_MESSAGE_TYPE.SYSTEM_EXPIRED:
                            {
                                journal.SetMessageCode(JournalXmlTagSystemError.OPERATION_ERROR_MAJOR_CAUSE.ToString(), JournalLogSystemErrorCode.LICENSE_SED_EXPIRED.ToString(), (int)JournalLogSystemErrorCode.LICENSE_SED_EXPIRED);
                                break;
                            }
                    }

                    ObjectCreatedEventArgs eventArgs = new ObjectCreatedEventArgs(typeof(JournalLog), System.Guid.NewGuid(), "");
                    ClientServerConnection.Instance.ServiceRequest(
                        typeof(IClientInterfaceEngine).FullName,
                        "Notify",
                        new object[] { journal, eventArgs, true }
                    );
                }
            }
        }//end WriteJournalMessage( )

        /// <summary>
        /// Creates a permanent local representation of the license item.
        /// </summary>
        /// <param name="name">Name of license item.</param>
        /// <param name="quantity">License Value associated with item.</param>
        /// <param name="userValue">Current count associated with item.</param>
        private void CreateLicenseItem(String name, int quantity, int userValue)
        {
            ILicenseItem item = new LicenseItem() as ILicenseItem;
            if (item != null)
            {
                item.Name = item.Description = name;
                // When _bRegistryCheck is false, every item is created with a limit and count of
                // 0, so every increment fails.
                item.LicenseValue = _bRegistryCheck ? quantity : 0;
                item.UserValue = _bRegistryCheck ? userValue : 0;
                item.LastModifiedByID = SYSTEM_OPERATOR_ID;
                item.Protected = true;
                // ContextId marks the item as written by this instance, like the corrective
                // updates this class sends.
                item.ContextId = this._thisGuid;

                RegisterLicenseItem(item);
            }
        }

        private void ModifyLicenseItem(ILicenseItem item, int value, int value1)
        {
            // Holding _lockLicenseItem means no counter method sees the item between unregistering
            // and registering it again.
            lock (_lockLicenseItem)
            {
                if (item != null)
                {
                    // The item is unregistered before being re-registered, so the registry never
                    // holds two entries under one name.
                    UnRegisterLicenseItem(item);
                    item.Name = item.Name;
                    item.LicenseValue = _bRegistryCheck ? value : 0;
                    item.UserValue = _bRegistryCheck ? value1 : 0;
                    item.LastModifiedByID = SYSTEM_OPERATOR_ID;
                    item.Protected = true;
                    item.ContextId = this._thisGuid;

                    RegisterLicenseItem(item);
                }
            }
        }

        /// <summary>
        /// Wires the object change events.
        /// </summary>
        private void WireObjectsChange()
        {
            // Callbacks are registered once per instance. GetCounts still runs on every call, so
            // counters are refreshed at each sync.
            if (_bWiredChangeEvent == false)
            {
                if (_lockCreatedEvent == null)
                {
                    _lockCreatedEvent = new object();
                }
                if (_lockDeletedEvent == null)
                {
                    _lockDeletedEvent = new object();
                }
                if (_lockDeletingEvent == null)
                {
                    _lockDeletingEvent = new object();
                }

                // The master server watches only personnel and its license record, matching
                // CheckLicenseItemCounts, which checks only Card_Holders there.
                if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                        typeof(ObjectCreatedEventArgs), new[] { typeof(Personnel).FullName },
                        new EventHandler(Instance_ObjectCreated));

                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                        typeof(ObjectChangedEventArgs), new[] { typeof(LanneDex.CrossFire.Common.Objects.License).FullName },
                        new EventHandler(Instance_ObjectChanged));

                    // All five personnel properties share one array, so a change to any of them
                    // raises one notification that carries only those filtered changes.
                    List<String[]> properties = new List<string[]>(5);
                    properties.Add(new String[] { "Disabled", "CanApproveRequests", "CanSubmitRequests", "EnableMobileAlert", "EnableMobileKey" });
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                          typeof(ObjectChangedEventArgs),
                          new String[] { typeof(Personnel).FullName },
                          new EventHandler(Instance_ObjectChanged),
                          NotificationReturn.ObjectKeyWithFilteredChanges,
                          properties);

                    //  Only need DeletedEvents because deleting it from database will decrement them in Global Personnel Database. 
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new[] { typeof(Personnel).FullName }, new EventHandler(Instance_ObjectDeleted));
                }
                else
                {
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                        typeof(ObjectCreatedEventArgs), new[] { typeof(Personnel).FullName, typeof(Output).FullName, typeof(Input).FullName, typeof(Reader).FullName, typeof(Credential).FullName, typeof(iStarDoor).FullName },
                        new EventHandler(Instance_ObjectCreated));

                    // Add create event for all counted objects
                    foreach (ICountableLicenseObject clo in this._countableObjectTypes.Values)
                    {
                        ClientServerConnection.Instance.RegisterTypeClientCallback(
                            typeof(ObjectCreatedEventArgs), new string[] { clo.ClassType.FullName }, 
                            new EventHandler(Instance_ObjectCreated));
                    }
                    
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                        typeof(ObjectChangedEventArgs), new[] { typeof(LanneDex.CrossFire.Common.Objects.License).FullName },
                        new EventHandler(Instance_ObjectChanged));

                    List<String[]> inputOutputProperties = new List<string[]>(2);
                    inputOutputProperties.Add(new String[] { "Enabled" });
                    // Inputs and outputs are notified only for Enabled changes, the one property
                    // their branches in Instance_ObjectChanged read.
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                          typeof(ObjectChangedEventArgs),
                          new String[] { typeof(Input).FullName },
                          new EventHandler(Instance_ObjectChanged),
                          NotificationReturn.ObjectKeyWithFilteredChanges,
                          inputOutputProperties);

                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                          typeof(ObjectChangedEventArgs),
                          new String[] { typeof(Output).FullName },
                          new EventHandler(Instance_ObjectChanged),
                          NotificationReturn.ObjectKeyWithFilteredChanges,
                          inputOutputProperties);

                    // The same list object is cleared and refilled between registrations. Each
                    // registration must already hold what it needs when the list changes.
                    inputOutputProperties.Clear();
                    inputOutputProperties.Add(new String[] { "Enabled", "DualAuthenticationEnabled", "SupportHighAssuranceReader" });
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                          typeof(ObjectChangedEventArgs),
                          new String[] { typeof(Reader).FullName },
                          new EventHandler(Instance_ObjectChanged),
                          NotificationReturn.ObjectKeyWithFilteredChanges,
                          inputOutputProperties);

                    // Add change event for all counted objects
                    foreach (ICountableLicenseObject clo in this._countableObjectTypes.Values)
                    {
                        ClientServerConnection.Instance.RegisterTypeClientCallback(
                            typeof(ObjectChangedEventArgs), 
                            new String[] { clo.ClassType.FullName },
                            new EventHandler(Instance_ObjectChanged),
                            NotificationReturn.ObjectKeyWithFilteredChanges,
                            inputOutputProperties);
                    }
                    
                    inputOutputProperties.Clear();
                    inputOutputProperties.Add(new String[] { "BLEEnabled" });
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                          typeof(ObjectChangedEventArgs),
                          new String[] { typeof(Credential).FullName },
                          new EventHandler(Instance_ObjectChanged),
                          NotificationReturn.ObjectKeyWithFilteredChanges,
                          inputOutputProperties);


                    inputOutputProperties.Clear();
                    inputOutputProperties.Add(new String[] { "OutReaderObjectKey", "InReaderObjectKey" });
                    // Doors are notified when either reader key changes, and the notification is
                    // delivered to Instance_ObjectChanged.
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                          typeof(ObjectChangedEventArgs),
                          new String[] { typeof(iStarDoor).FullName },
                          new EventHandler(Instance_ObjectChanged),
                          NotificationReturn.ObjectKeyWithFilteredChanges,
                          inputOutputProperties);

                    List<String[]> properties = new List<string[]>(5);
                    properties.Add(new String[] { "Disabled", "CanApproveRequests", "CanSubmitRequests", "EnableMobileAlert", "EnableMobileKey" });
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                          typeof(ObjectChangedEventArgs),
                          new String[] { typeof(Personnel).FullName },
                          new EventHandler(Instance_ObjectChanged),
                          NotificationReturn.ObjectKeyWithFilteredChanges,
                          properties);

                    // Deleting (not Deleted) is used for doors; see Instance_ObjectDeleting.
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletingEventArgs), new[] { typeof(iStarDoor).FullName }, new EventHandler(Instance_ObjectDeleting));

                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new[] { typeof(Personnel).FullName, typeof(Output).FullName, typeof(Input).FullName, typeof(Reader).FullName, typeof(Credential).FullName }, new EventHandler(Instance_ObjectDeleted));

                    // Add delete event for all counted objects
                    foreach (ICountableLicenseObject clo in this._countableObjectTypes.Values)
                    {
                        ClientServerConnection.Instance.RegisterTypeClientCallback(
                            typeof(ObjectDeletedEventArgs), new string[] { clo.ClassType.FullName }, 
                            new EventHandler(Instance_ObjectDeleted));
                    }
                }
                // The flag is set after registration. A second call skips registration but still
                // recounts.
                _bWiredChangeEvent = true;
            }
            GetCounts();
        }//end WireObjectsChange()


        /// <summary>
        /// Gets current counts.
        /// </summary>
        private void GetCounts()
        {
            // Calculate License Item values.
            String filter = "Enabled = ? and Template = 0";
            // One value array serves the three Enabled filters and the BLE filter, each of which
            // has a single placeholder.
            Object[] values = { true };

            // Readers
            IDataServiceCollection myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Reader),
                filter,
                values, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
            ) as IDataServiceCollection;

            if (myCollection != null)
            {
                // A null collection leaves the counter at its previous value. The same holds for
                // every query below.
                _countOnlineReaders = myCollection.Count;
                myCollection.Dispose();
            }

            // Inputs
            myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Input),
                filter,
                values, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
            ) as IDataServiceCollection;

            if (myCollection != null)
            {
                _countOnlineInputs = myCollection.Count;
                myCollection.Dispose();
            }

            // Outputs
            myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Output),
                filter,
                values, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
            ) as IDataServiceCollection;

            if (myCollection != null)
            {
                _countOnlineOutputs = myCollection.Count;
                myCollection.Dispose();
            }
            
			// BLE Credentials
            filter = "BLEEnabled = ? and Template = 0";
            myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Credential),
                filter,
                values, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
            ) as IDataServiceCollection;

            if (myCollection != null)
            {
                _countBLEOptionCredential = myCollection.Count;
                myCollection.Dispose();
            }

            // Both placeholders are true, so a person is counted once if either flag is set.
            Object[] createValues = { true, true };
            filter = "( CanApproveRequests = ? or CanSubmitRequests = ? )  and Template = 0";

            // Personnel
            myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Personnel),
                filter,
                createValues, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
            ) as IDataServiceCollection;

            if (myCollection != null)
            {
                _countAccessMgmtReqAppr = myCollection.Count;
                myCollection.Dispose();
            }


            filter = "EnableMobileAlert = ? and Template = 0";
            // The mobile counts include disabled personnel; only the flag and the template filter
            // apply.
            myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Personnel),
                filter,
                values, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
            ) as IDataServiceCollection;

            if (myCollection != null)
            {
                _countMobileAlerts = myCollection.Count;
                myCollection.Dispose();
            }

            filter = "EnableMobileKey = ? and Template = 0";
            myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Personnel),
                filter,
                values, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
            ) as IDataServiceCollection;

            if (myCollection != null)
            {
                _countMobileKeys = myCollection.Count;
                myCollection.Dispose();
            }

            // Every TwoFactoriStarDoor row is counted, with no template or enabled filter.
            myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(TwoFactoriStarDoor),
                null,
                null, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
                ) as IDataServiceCollection;

            if (myCollection != null)
            {
                _countTwoFactorDoors = myCollection.Count;                
                myCollection.Dispose();
            }


            /*  Read by filters giving Database Manager the chance to index it.*/
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                // In a multi-server system, only enabled, non-template personnel in this server's
                // partitions count. Otherwise all enabled, non-template personnel count.
                filter = "Disabled = 0 and Template = 0";
                List<Int32> partitionCollection = ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities;
                List<Object> partitionValues = new List<Object>();
                // Builds one OR group over the responsible partitions. For partitions [3, 7] the
                // filter becomes "Disabled = 0 and Template = 0 and ( PartitionID = ? or
                // PartitionID = ? )" with values {3, 7}. With no partitions the filter has no
                // PartitionID clause and no values are passed.
                for (int i = 0; i < partitionCollection.Count; i++)
                {
                    if (i > 0)
                        filter += " or ";
                    else
                        filter += " and ( ";

                    filter += "PartitionID = ?";
                    partitionValues.Add(partitionCollection[i]);
                }
                if (partitionCollection.Count > 0)
                    filter += " )";

                myCollection = ClientServerConnection.Instance.FindCollection(
                    typeof(Personnel),
                    filter,
                    partitionValues.Count > 0 ? partitionValues.ToArray() : null, null,
                    CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
                ) as IDataServiceCollection;

                if (myCollection != null)
                {
                    _countEnabledPersonnel = myCollection.Count;
                    myCollection.Dispose();
                }
            }
            else
            {
                filter = "Disabled = ? and Template = 0";
                Object[] pvalues = { false };
                // Personnel
                myCollection = ClientServerConnection.Instance.FindCollection(
                    typeof(Personnel),
                    filter,
                    pvalues, null,
                    CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
                ) as IDataServiceCollection;

                if (myCollection != null)
                {
                    _countEnabledPersonnel = myCollection.Count;
                    myCollection.Dispose();
                }
            }

            //  High Assurance
            filter = "Enabled = ? and Template = 0 and SupportHA = ?";
            // The high-assurance count is taken from iStarReader records only.
            values = new Object[] { true, true };

            myCollection = ClientServerConnection.Instance.FindCollection(
                typeof(iStarReader),
                filter,
                values, null,
                CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
            ) as IDataServiceCollection;

            if (myCollection != null)
            {
                _countHighAssuranceReaders = myCollection.Count;
                myCollection.Dispose();
            }


            // Get counts for the Countable License Objects
            foreach (ICountableLicenseObject clo in this._countableObjectTypes.Values)
            {
                // Several lock types add into one pooled key. The plain-type branch only adds a
                // key that is not already present, so its first count is kept.
                filter = "Enabled = 1 and Template = 0";
                // Countable types use an inline Enabled = 1 filter, so no values are passed.
                myCollection = ClientServerConnection.Instance.FindCollection(
                    clo.ClassType,
                    filter, null, null, CollectionOptions.RichObjects | CollectionOptions.IncludeEnabled
                ) as IDataServiceCollection;

                if (myCollection != null && this._countableObjectTypesEnableCount != null)
                {
                    if (clo is ICountableLicenseWirelessLocks )
                    {
                        if (!this._countableObjectTypesEnableCount.ContainsKey("Wireless_IP_Locks"))
                        {
                            this._countableObjectTypesEnableCount.Add("Wireless_IP_Locks", myCollection.Count);
                        }
                        else
                        {
                            this._countableObjectTypesEnableCount["Wireless_IP_Locks"] += myCollection.Count;
                        }
                    }
                    else if (clo is ICountableLicenseOfflineLocks)
                    {
                        if (!this._countableObjectTypesEnableCount.ContainsKey("Offline_Locks"))
                        {
                            this._countableObjectTypesEnableCount.Add("Offline_Locks", myCollection.Count);
                        }
                        else
                        {
                            this._countableObjectTypesEnableCount["Offline_Locks"] += myCollection.Count;
                        }
                    }
                    else if (!this._countableObjectTypesEnableCount.ContainsKey(clo.DisplayName))
                    {
                        this._countableObjectTypesEnableCount.Add(clo.DisplayName, myCollection.Count);
                    }
                    
                    myCollection.Dispose();
                }
            }
        }//end GetCounts()

        /// <summary>
        /// Gets a Metered Value from the license provider.
        /// </summary>
        /// <param name="featureName">The metered feature to retrieve.</param>
        /// <param name="ls">valid license provider.</param>
        /// <returns>The metered value.</returns>
        private Int32 GetMeteredValue(String featureName, ILicenseProvider ls)
        {
            // value is an out argument, so whatever the provider assigns is returned even when it
            // reports failure. Its boolean result is discarded.
            Int32 value = 0;
            ls.GetMeteredValue(featureName, "", out value);
            return value;
        }

        /// <summary>
        /// Option items are metered by GUID rather than by name.
        /// </summary>
        private Int32 GetMeteredValue(Guid guid, ILicenseProvider ls)
        {
            // This overload returns the provider's answer directly, with no success flag to check.
            return ls.GetMeteredValue(guid, "");
        }

        /// <summary> This debug code is to make sure we don't give "concurrent client license" to client that does not require it. </summary>
        private Boolean IsStandardClient(Guid guid)
        { 
           // Exactly three fixed GUIDs count as standard. Any other GUID is non-standard, and in
           // CanAddClient it may not take reserved seats.
           Boolean bret = false;
            if (_trace.TraceInfo == true)
            {
                String msg = String.Format(" GUID to TEST : {0}", guid.ToString());
                Trace.WriteLine(msg);
            }

            if (guid.Equals(new Guid("066d2126-31af-4cd0-92e0-70c2e1424144")) == true
                || guid.Equals(new Guid("fb2be96f-05a3-4fea-a151-6365feaaf30c")) == true
                || guid.Equals(new Guid("bbd16064-c468-42a8-a21a-a1315d70c26f")) == true)
            {
                bret = true;
            }
            if (_trace.TraceInfo == true)
            {
                String msg = String.Format("Return : {0}, Tested GUID {1} against 066d2126-31af-4cd0-92e0-70c2e1424144 and fb2be96f-05a3-4fea-a151-6365feaaf30c and bbd16064-c468-42a8-a21a-a1315d70c26f", bret.ToString(), guid.ToString());
                Trace.WriteLine(msg);
            }

            return bret;
        }


        #region Midrange Host ID debug info

        private void LogHostIDInformation(ILicenseProvider ls)
        {
            // Everything runs inside one try, so a WMI or file failure is logged and the sync goes
            // on without the comparison.
            try
            {
               
                // -------------------  HOST ID  --------------------
                string strProvidedHostID = string.Empty;
                string strUUID = string.Empty;
                string strCPU = string.Empty;
                if (ls != null)
                {
                    strProvidedHostID = ls.GetServerID();
                }

                #region Midrange Host ID WMI calls
                // Alternate HOST ID using WMI call
                // UUID for the PC          
                // Processor ID for the PC    
                // write it to a file in the common documents folder as audit in case of issue               
                ManagementScope oMs = new ManagementScope("\\\\localhost\\root\\CIMV2");
                oMs.Connect();

                //Get UUID
                ObjectQuery oQuery = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                //Execute the query
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
                //Get the results
                ManagementObjectCollection oReturnCollection = oSearcher.Get();
                // Only the last row is kept if WMI returns several; for example, on multi-socket
                // machines the last processor wins.
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    // A null UUID property throws here and is caught below, which skips the CPU
                    // query and the comparison.
                    strUUID = oReturn["UUID"].ToString();
                }

                //Get CPU information: Description and Processor ID
                //Get the Windows Management Instrumentation object
                oQuery = new ObjectQuery("SELECT Name,Description,ProcessorID FROM WIN32_PROCESSOR");

                //Execute the query
                oSearcher = new ManagementObjectSearcher(oMs, oQuery);

                //Get the results
                oReturnCollection = oSearcher.Get();
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    strCPU = string.Format("{0}, {1}, {2}", oReturn["Description"], oReturn["Name"], oReturn["ProcessorID"]);
                }

                #endregion

                // Write the output to the file
                // Log if the new value is different
                AddLogHostIDInfo("CrossFire Starting...");
                // Each start appends the current identity to the text log and then compares it
                // with the stored binary copy.
                AddLogHostIDInfo(string.Format("HostID\t:\t{0}\n", strProvidedHostID));
                AddLogHostIDInfo(string.Format("UUID\t:\t{0}\n", strUUID));
                AddLogHostIDInfo(string.Format("CPU\t:\t{0}\n", strCPU));
                CheckHostIDInformation(strProvidedHostID, strUUID, strCPU);
                // -------------------  HOST ID  --------------------
            }
            catch (Exception ex)
            {
                this.AddLogHostIDInfo(string.Format("Exception {0} Trace {1}", ex.Message, ex.StackTrace));
            }

        }

        private void CheckHostIDInformation(string hostid, string uuid, string cpu)
        {
            // The stored identity is kept in a binary file beside the text log, in the common
            // documents folder.
            string fileNameFull = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\HostIDHistory.bin";
            
            HostIDLogInfo hostidinfo = new HostIDLogInfo(
                                                                        hostid,
                                                                        uuid,
                                                                        cpu
                                                                    );

            // The previous identity is compared, then always overwritten with the current one. A
            // change is reported once, at the first start after it.
            if (File.Exists(fileNameFull))
            {
                HostIDLogInfo hostidinfo_file = null;

                // Open the file and read the previously stored host information
                try
                {
                    // A read failure leaves hostidinfo_file null, so no change is reported, and
                    // the file is rewritten with the current values below.
                    using (Stream stream = File.Open(fileNameFull, FileMode.Open))
                    using (BinaryReader reader = new BinaryReader(stream))
                    {
                        // Fields are read in the order they are written below (host ID, UUID,
                        // CPU). Changing either order corrupts the comparison.
                        hostidinfo_file = new HostIDLogInfo(reader.ReadString(), reader.ReadString(), reader.ReadString());
                    }
                }
                catch (Exception ex)
                {
                    this.AddLogHostIDInfo(string.Format("Exception {0} Trace {1}", ex.Message, ex.StackTrace));
                }

                // AreTheseTheSame decides equality. On a mismatch, the problem header and both
                // identities are logged with bTraceError set, so they are traced whatever the
                // switch level.
                if (hostidinfo_file != null && !hostidinfo.AreTheseTheSame(hostidinfo_file))
                {
                    // Add a log message here 
                    AddLogHostIDInfo(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.LICENSEHOSTIDPROBLEM, true);
                    
                    
                    AddLogHostIDInfo(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.OLD, true);
                    AddLogHostIDInfo(string.Format("HostID\t:\t{0}\n", hostidinfo_file.HOSTID), true);
                    AddLogHostIDInfo(string.Format("UUID\t:\t{0}\n", hostidinfo_file.UUID), true);
                    AddLogHostIDInfo(string.Format("CPU\t:\t{0}\n", hostidinfo_file.CPU), true);
                    AddLogHostIDInfo(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.NEW, true);
                    AddLogHostIDInfo(string.Format("HostID\t:\t{0}\n", hostidinfo.HOSTID), true);
                    AddLogHostIDInfo(string.Format("UUID\t:\t{0}\n", hostidinfo.UUID), true);
                    AddLogHostIDInfo(string.Format("CPU\t:\t{0}\n", hostidinfo.CPU), true);

                }
            }

            try
            {
                // FileMode.Create truncates any earlier file, so only the latest identity is kept.
                using (Stream stream = File.Open(fileNameFull, FileMode.Create))
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // Nulls are written as empty strings because BinaryWriter.Write(string)
                    // rejects null.
                    writer.Write(hostid ?? String.Empty);
                    writer.Write(uuid ?? String.Empty);
                    writer.Write(cpu ?? String.Empty);
                }

            }
            catch (Exception ex)
            {
                this.AddLogHostIDInfo(string.Format("Exception {0} Trace {1}", ex.Message, ex.StackTrace));
            }
        }


        // Add and Process to Log File. 
        private void AddLogHostIDInfo(string str, Boolean bTraceError = false)
        {
            try
            {
                DateTime myDate = DateTime.Now;
                // Each line is prefixed with the local time formatted by DTFormatString.
                String logString = String.Format("{0} - {1}", myDate.ToString(DTFormatString), str);
                String logPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\HostIDHistory.log";
                // Appends to a shared log in the common documents folder. Failures only go to
                // trace, so logging never stops licence sync.
                using (StreamWriter sw = new StreamWriter(logPath, true))
                {
                    sw.WriteLine(logString);
                }

                if (bTraceError)
                {
                    Trace.WriteLine(logString);
                }
                else
                {
                    Trace.WriteLineIf(_trace.TraceInfo, logString);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(_trace.TraceError, ex.Message);
            }
        }

        #endregion

        #endregion Private Methods 

        #region License Counters 

        /// <summary>
        /// Increments the access management request/approve count if the license allows it.
        /// </summary>
        public Boolean CanAddAccessMgmtReqAppr()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                // The Can methods both test and take a count. A true result means the count is now
                // held, and the caller must later release it with the matching Decrement method.
                bret = IncrementLicenseValue(GetLicenseItem("AccessMgmt_Req_Appr"));
            }
            return bret;
        }

        public void DecrementAccessMgmtReqAppr()
        {
            lock (_lockLicenseItem)
            {
                // Decrements stop at zero, so releasing more than was taken leaves 0.
                DecrementLicenseValue(GetLicenseItem("AccessMgmt_Req_Appr"));
            }
        }

        public Boolean CanAddBLEOptionCredential()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                bret = IncrementLicenseValue(GetLicenseItem("BLE_Option_Credentials"));
            }
            return bret;
        }

        public void DecrementBLEOptionCredential()
        {
            lock (_lockLicenseItem)
            {
                DecrementLicenseValue(GetLicenseItem("BLE_Option_Credentials"));
            }
        }

        public Boolean CanBringReaderOnline()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                bret = IncrementLicenseValue(GetLicenseItem("Readers"));
            }
            return bret;
        }

        public Boolean CanBringHAReaderOnline()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                // High-assurance readers use an item separate from Readers, so one reader can hold
                // a count in each.
                bret = IncrementLicenseValue(GetLicenseItem("High_Assurance_Readers"));
            }
            return bret;
        }

        public void DecrementReaderOnline()
        {
            lock (_lockLicenseItem)
            {
                DecrementLicenseValue(GetLicenseItem("Readers"));
            }
        }

        public void DecrementHAReaderOnline()
        {
            lock (_lockLicenseItem)
            {
                DecrementLicenseValue(GetLicenseItem("High_Assurance_Readers"));
            }
        }

        public Boolean CanBringInputOnline()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                bret = IncrementLicenseValue(GetLicenseItem("Inputs"));
            }
            return bret;
        }

        public void DecrementInputOnline()
        {
            lock (_lockLicenseItem)
            {
                DecrementLicenseValue(GetLicenseItem("Inputs"));
            }
        }

        public Boolean CanBringOutputOnline()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                bret = IncrementLicenseValue(GetLicenseItem("Outputs"));
            }
            return bret;
        }

        public void DecrementOutputOnline()
        {
            lock (_lockLicenseItem)
            {
                DecrementLicenseValue(GetLicenseItem("Outputs"));
            }
        }

        public Boolean CanAddCardHolder()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                bret = IncrementLicenseValue(GetLicenseItem("Card_Holders"));
            }
            return bret;
        }

        public void DecrementCardHolder()
        {
            lock (_lockLicenseItem)
            {
                DecrementLicenseValue(GetLicenseItem("Card_Holders"));
            }
        }

        public Boolean CanAddConcurrentClient()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                // Unlike CanAddClient, this adds one to the stored value instead of recounting
                // connections.
                ILicenseItem item = GetLicenseItem("Concurrent_Clients");
                if (item != null)
                {
                    bret = IncrementLicenseValue(item);
                    if (_trace.TraceInfo == true)
                    {
                        String msg = String.Format("CanAddConcurrentClient() - License User Value : {0}, Licensed Value :{1}", item.UserValue.ToString(), item.LicenseValue.ToString());
                        Trace.WriteLine(msg);
                    }
                }
            }
            return bret;
        }

        public void DecrementConcurrentClient()
        {
            lock (_lockLicenseItem)
            {
                ILicenseItem item = GetLicenseItem("Concurrent_Clients");
                if (item != null)
                {
                    DecrementLicenseValue(item);
                    if (_trace.TraceInfo == true)
                    {
                        String msg = String.Format("DecrementConcurrentClient() - License User Value : {0}, Licensed Value :{1}", item.UserValue.ToString(), item.LicenseValue.ToString());
                        Trace.WriteLine(msg);
                    }
                }
            }
        }

        public Boolean CanAddBadgingStation()
        {
            Boolean bret = false;
            lock (_lockLicenseItem)
            {
                // The session entry is added only when a station was granted, while the lock is
                // still held.
                bret = IncrementLicenseValue(GetLicenseItem("Badging_Stations"));
                if (bret == true)
                {
                    // Dictionary.Add throws ArgumentException if this session already holds a
                    // badging count, so each session holds at most one.
                    _specialCountBySessionID.Add(CallerContext.ActiveClientInfo.SessionId, "Badging_Stations");
                }
            }
            return bret;
        }

        public void DecrementBadgingStation()
        {
            lock (_lockLicenseItem)
            {
                // Release the count and the session entry together so that RemoveLicenseCounts
                // cannot release the same station again.
                DecrementLicenseValue(GetLicenseItem("Badging_Stations"));
                // The session is the calling client's active session. Its entry is removed only if
                // one exists.
                String sessionID = CallerContext.ActiveClientInfo.SessionId;
                if (_specialCountBySessionID.ContainsKey(sessionID))
                {
                    _specialCountBySessionID.Remove(sessionID);
                }
            }
        }

        private Boolean IncrementLicenseValue(ILicenseItem li)
        {
            Boolean bret = false;
            Trace.WriteLineIf(_trace.TraceInfo, String.Format("Before IncrementLicenseValue : {0}, User Value : {1}, License Value : {2}", li.Name, li.UserValue.ToString(), li.LicenseValue.ToString()));
            // Admits up to and including the limit. With a limit of 5 and a count of 4 it goes to
            // 5; at 5 it refuses and leaves the count unchanged. The item must not be null.
            if (li.LicenseValue >= li.UserValue + 1)
            {
                li.UserValue = li.UserValue + 1;
                bret = true;
                Trace.WriteLineIf(_trace.TraceInfo, String.Format("After IncrementLicenseValue : {0}, User Value : {1}, License Value : {2}", li.Name, li.UserValue.ToString(), li.LicenseValue.ToString()));
            }
            return bret;
        }

        private Boolean IncrementLicenseValue(ILicenseItem li, int nCount)
        {
            Boolean bret = false;
            Trace.WriteLineIf(_trace.TraceInfo, String.Format("Before IncrementLicenseValue : {0}, User Value : {1}, License Value : {2}", li.Name, li.UserValue.ToString(), li.LicenseValue.ToString()));
            // The same rule applied to a batch: with a limit of 10 and a count of 7, adding 3
            // succeeds and adding 4 changes nothing.
            if (li.LicenseValue >= li.UserValue + nCount)
            {
                li.UserValue = li.UserValue + nCount;
                bret = true;
                Trace.WriteLineIf(_trace.TraceInfo, String.Format("After IncrementLicenseValue : {0}, User Value : {1}, License Value : {2}", li.Name, li.UserValue.ToString(), li.LicenseValue.ToString()));
            }
            return bret;
        }

        private void DecrementLicenseValue(ILicenseItem li)
        {
            Trace.WriteLineIf(_trace.TraceInfo, String.Format("DecrementLicenseValue() : {0}", li.Name));
            // The count never goes below zero, so extra releases are absorbed.
            if (li.UserValue > 0)
            {
                li.UserValue = li.UserValue - 1;
            }
        }

        private void DecrementLicenseValue(ILicenseItem li, int nCount)
        {
            Trace.WriteLineIf(_trace.TraceInfo, String.Format("DecrementLicenseValue() : {0}", li.Name));
            // A batch that would go negative is ignored entirely. For example, a count of 2 minus
            // 3 stays 2 rather than clamping to 0.
            int newValue = li.UserValue - nCount;
            if (newValue >= 0)
            {
                li.UserValue = newValue;
            }
        }

        /// <summary>
        /// Reloads the license object from the database.
        /// </summary>
        private void RefreshLicenseObject()
        {
            Trace.WriteLineIf(_trace.TraceInfo, "RefreshLicenseObject()");
            lock (_lockLicenseObject)
            {
                // Reloaded under the object lock so the record and _model change together.
                licenseDSO = base.GetLicenseDataServiceObject();
                this._model = (LicenseStructure.ModelTypes)licenseDSO.Model;
            }
        }

        /// <summary>
        /// Checks that the count of a license item does not exceed its licensed value.
        /// </summary>
        private Boolean CheckLI(String itemName)
        {
            Boolean bret = true;
            ILicenseItem item = GetLicenseItem(itemName);
            // Over-limit is strictly greater than. A count equal to the limit passes. Each failure
            // is journalled; callers stop at the first failure.
            if (item.UserValue > item.LicenseValue)
            {
                bret = false;
                JournalOverageEvent(item);
            }
            return bret;
        }

        /// <summary>
        /// Number of connected clients that count towards the license.
        /// </summary>
        private int ClientCount
        {
            get
            {
                int count = 0;
                // The connection list is copied at the moment of the call, so the count reflects
                // only clients connected then.
                List<ClientInfo> clients = new List<ClientInfo>(ClientServerConnection.Instance.GetClientsInfo());
                if (_trace.TraceInfo == true && clients != null && clients.Count > 0)
                {
                    String msg = "Connected Clients :\n";
                    foreach (ClientInfo ci in clients)
                    {
                        msg = msg + " " + ci.ApplicationName + " : " + ci.GUID.ToString() + "\n";
                    }
                    Trace.WriteLine(msg);
                }

                // WCF clients always count. Other clients count unless their GUID is excluded; the
                // server's own process never counts. Web clients are added from their own item.
                for (int i = 0; i < clients.Count; i++)
                {
                    if (IsWcfClient(clients[i].ClientType))
                    {
                        count++;
                    }
                    else if (clients[i].ClientType != ClientType.LocalServerProcess && !_nonCountableClientListGuids.Contains(clients[i].GUID))
                    {
                        count++;
                    }
                }
                // For example, two remote clients, one local server process, one excluded GUID and
                // three web-client sessions give 2 + 3 = 5.
                return count + WebClientCount;
            }
        }

        /// <summary>
        /// Number of web clients currently counted.
        /// </summary>
        private int WebClientCount
        {
            get
            {
                // The web-client branches of CanAddClient(Guid) and CanSubtractClient(Guid) are
                // the only code here that raises or lowers this item.
                ILicenseItem item = GetLicenseItem(CCURE_WEB_CLIENT_GUID);
                if (item != null)
                {
                    return item.UserValue;
                }
                return 0;
            }
        }

        #endregion License Counters 
    }//end class CurrentProductLicense
}//end namesapce LanneDex.NextGen.Common.SecurityObjects
