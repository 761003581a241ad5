/*
 * Persistent data-service object for a communication port that ApcController records point at
 * through their PortID. It holds the port's connection settings (port type, IP address and TCP
 * port, retry and timeout periods), its folder and partition placement, and its live comm and
 * online status. Each typed property reads the base class's name-indexed store and substitutes a
 * fallback when the slot is null. PartitionKey, HardwareFolderObjectKey, MonitorState and the
 * String properties are computed from those stored values. The base lifecycle calls Initialize to
 * reset connection defaults and gather related action items, Validate to enforce folder,
 * partition, address-uniqueness and disable rules, and Delete to detach and disable dependent
 * controllers before the port is removed.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Collections;

using System.Runtime.Serialization;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using ClientInterfaceLayer = LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The SecurityObjects namespace defines a number of classes that represent complete security objects.
    /// </summary>
    /// <remarks>
    /// The SecurityObjects namespace works in close relationship with the SecurityObjectDefinitions namespace in that the SecurityObjects
    /// namespace consists of classes that implement the interface definitions identified in the SecurityObjectDefinitions namespace.
    /// </remarks>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(CommPortApc), "CommPortApcDescription")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(HardwareFolder), "HardwareFolderObjectKey", "FolderID", "ObjectID", "Name")]
    [PersistentClass("CommPortApc", false)]
    [ObjectKeyTagProperties("MaintenanceMode")]
    [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.False)]
    [System.Runtime.InteropServices.Guid("7576012e-4db7-490e-8182-5598690a4fae")]
    [CLSCompliant(false)]
    public class CommPortApc : DataServiceObject, ICommPortApc, IHardwareObject
    {
        /// <summary>
        /// Trace switch for the CommPortApc object
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch = new TraceSwitch("CommPortApc", "CommPortApc Trace Switch");

        #region interface properties

        /// <summary>
        /// Gets or sets the PartitionKey value.
        /// </summary>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "PartitionToolTipText")]
        [PropertyCacheEnabled("PartitionID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [Configurable(ConfigurableParams.AlwaysCommit | ConfigurableParams.SupportIntegerIDs)]
        public ObjectKey PartitionKey
        {
            // Maps the stored PartitionID to a Partition key. An unset PartitionID reads as
            // Int32.MinValue, and that or any value below 1 yields a key holding 0. Example:
            // PartitionID 4 gives (Partition, 4); PartitionID 0 or unset gives (Partition, 0).
            get
            {
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Partition), PartitionID);
                }
            }
            set
            {
                // A null key, a key with no Values array, or a null first value all fall back to
                // the application server's default partition instead of clearing the ID. The
                // short-circuit order checks Values before Values[0] is indexed.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // The first key value must be a boxed Int32; any other boxed type makes the
                    // unboxing cast throw InvalidCastException.
                    PartitionID = (Int32)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Returns the Monitor State of the Comm port for the UI.
        /// </summary>
        [ToolTipText(typeof(CommPortApc), "CommportMonitorStateToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        [MonitorState]
        [PropertyCacheEnabled("Enabled,CommStatus,OnlineStatus")]
        public CommportMonitorState MonitorState
        {
            // The order of the tests decides the state. Disabled wins over everything, and a
            // connect in progress reports Disconnected even when OnlineStatus still says Online.
            // Example: Enabled true, CommStatus ConnectInProgress and OnlineStatus Online give
            // Disconnected.
            get
            {
                if (!Enabled)
                {
                    return CommportMonitorState.Disabled;
                }
                else if (CommStatus == CommportCommStatus.ConnectInProgress)
                {
                    return CommportMonitorState.Disconnected;
                }
                else if (OnlineStatus == OnlineStatus.Offline)
                {
                    return CommportMonitorState.Disconnected;
                }
                else if (OnlineStatus == OnlineStatus.Online)
                {
                    return CommportMonitorState.Online;
                }
                else
                {
                    // Reached for any OnlineStatus other than Offline or Online, including
                    // Unknown, which the OnlineStatus getter returns for a null slot. So an
                    // enabled port with no status recorded yet shows PartiallyConnected.
                    return CommportMonitorState.PartiallyConnected;
                }
            }
        }
        #endregion

        #region ICopyable Members

        /// <summary>
        /// Copies one object of type CommPortApc into another object of the same type.
        ///
        /// </summary>
        /// <param name="newObject">The object that of type CommPortApc that had the properties of this object imported into it.</param>
        public override void CopyTo(CrossFire.Common.DataServiceLayer.IDataServiceObject newObject)
        {
            // always nice to include a little type checking...
            ICommPortApc copyObject = newObject as ICommPortApc;
            // The target only has to implement ICommPortApc, not be a CommPortApc; anything else
            // is rejected with ArgumentException before any property is written.
            if (copyObject == null)
            {
                throw new ArgumentException("CopyTo of CommPort Object did not get an ICommPort Object passed in.");
            }
            // Only these seven settings reach the copy; Name, Enabled, FolderID, PartitionID, the
            // status fields and the remaining persisted properties keep whatever the target
            // already holds.
            copyObject.Description = this.Description;
            copyObject.PortType = this.PortType;
            copyObject.ReconnectRetryPeriod = this.ReconnectRetryPeriod;
            copyObject.PortTimeoutDelay = this.PortTimeoutDelay;
            copyObject.TCPPort = this.TCPPort;
            copyObject.IPAddress = this.IPAddress;
            copyObject.MaintenanceMode = this.MaintenanceMode;
        }

        #endregion

        #region DataServiceObject overrides

        /// <summary>
        /// Initialize the object to the default values and if necessary its containers. If the loadContainer
        /// parameter is true this
        /// would also ensure that all containers are loaded.
        /// </summary>
        /// <param name="loadContainer">true</param>
        protected override void Initialize(bool loadContainer)
        {
            // Template objects return before defaults are applied or containers loaded, so
            // base.Initialize is not reached for them.
            XFTrace(TraceLevel.Verbose, "In CommPortApc.Initialize");
            if (this.Template)
            {
                return;
            }
            // For new ports or ports not using TCP/IP, reset the TCP/IP settings to their defaults and clear the IP address.
            if (this.State == ObjectState.New || this.PortType != apCPortCommunicationTypes.AP400_TCPIP)
            {
                // Example of the reset: an existing modem port gets TCPPort 3001,
                // ReconnectRetryPeriod 30 and an empty IPAddress. An existing RAS port gets
                // TCPPort 3001 and an empty IPAddress but keeps its retry period. A new port of
                // any type gets only TCPPort 3001 and an empty IPAddress, and an existing TCP/IP
                // port is left untouched. 3001 and 30 match the DefaultValue on the TCPPort and
                // ReconnectRetryPeriod persistent properties.
                this.TCPPort = 3001;
                if (this.State != ObjectState.New && this.PortType != apCPortCommunicationTypes.AP400_RAS)
                {
                    this.ReconnectRetryPeriod = 30;
                }
                this.IPAddress = string.Empty;
            }
            // Action items are gathered only when the caller asks for containers and the object
            // already has a key, because the query uses the key's first value as SourceID.
            if (loadContainer && this.ObjectKey != null)
            {
                try
                {
                    // Get a list of any action items associated with this device and            
                    // add the action item to the container list for future deletion, etc            
                    string criteria = "SourceID = ? and SourceType = ?";
                    // Items are matched by numeric ID plus the full CLR type name of this class,
                    // so the first key value must be a boxed Int32 or the cast throws.
                    object[] parameters = new object[] { (Int32)this.ObjectKey.Values[0], this.ObjectKey.ClassType.FullName };

                    // The result is cast with as, so a lookup returning some other type is treated
                    // like no result and no action items are added.
                    IDataServiceCollection colActionItems = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(ActionItem), criteria, parameters) as IDataServiceCollection;
                    if (colActionItems != null)
                    {
                        // Attach the container to prevent cascade delete in the serverside            
                        colActionItems.LoadContainerOnEnumeration = false;
                        // Load the container            
                        foreach (ActionItem actionItem in colActionItems)
                        {
                            this.Container.Add(actionItem);
                        }
                        // The collection is disposed only after every item has been added to
                        // Container.
                        colActionItems.Dispose();
                    }
                }
                catch (ArgumentException)
                {
                    // Class does not exist in this version
                }
                catch (DataServiceException)
                {
                    // A data-service failure ends Initialize here without calling base.Initialize.
                    // An ArgumentException, by contrast, falls through to the base initialization
                    // below.
                    return;
                }
            }
            // Perform the base class initialization
            base.Initialize(loadContainer);
        }

        /// <summary>
        /// Returns the name of the port
        /// </summary>
        /// <returns>A string detailing the object instance</returns>
        public override string ToString()
        {
            // Name falls back to an empty string when unset, so ToString does not return null for
            // an unloaded name.
            return this.Name;
        }

        /// <summary>
        /// Deletes the specified comm port APC.
        /// </summary>
        protected override void Delete()
        {
            // Dependent controllers are those whose PortID column equals this port's ObjectID.
            IDataServiceCollection controllerList = (IDataServiceCollection)CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.ApcController), "PortID = ?", new object[] { this.ObjectID });
            if (controllerList == null)
            {
                // A null lookup result ends Delete here, so neither the controllers nor the port
                // itself are changed.
                return;
            }
            //
            // Detach all dependent controllers from this port, disable them and persist
            //
            foreach (DataServiceObject dependentObject in controllerList)
            {
                LanneDex.NextGen.Common.SecurityObjects.ApcController controller = (LanneDex.NextGen.Common.SecurityObjects.ApcController)dependentObject;
                // Each controller loses both PortID and PortKey, is disabled and is persisted on
                // its own before the port is deleted. If persisting one throws, those persisted
                // before it stay detached and base.Delete is not reached.
                controller.PortID = 0;
                controller.PortKey = null;
                controller.Enabled = false;
                CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(controller, null);
            }
            controllerList.Dispose();
            //
            // Call base class delete to actually delete the comm port
            //
            base.Delete();
        }

        /// <summary>
        /// Gets the TCP port as a string; empty for modem and RAS ports.
        /// </summary>
        [PropertyCacheEnabled("TCPPort")]
        [ToolTipText(typeof(CommPortApc), "TCPPortStringToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        public string TCPPortString
        {
            get
            {
                // Modem and RAS ports show an empty string; every other type shows the number. An
                // unset TCPPort would show as -2147483648 because the TCPPort getter falls back to
                // Int32.MinValue.
                if (this.PortType == apCPortCommunicationTypes.AP400_MODEM || this.PortType == apCPortCommunicationTypes.AP400_RAS)
                {
                    return string.Empty;
                }
                return this.TCPPort.ToString();
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the reconnect retry period as a string; empty for modem ports.
        /// </summary>
        [PropertyCacheEnabled("ReconnectRetryPeriod")]
        [ToolTipText(typeof(CommPortApc), "ReconnectRetryPeriodStringToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        public string ReconnectRetryPeriodString
        {
            get
            {
                // Only modem ports hide the retry period; RAS ports still show it, unlike
                // TCPPortString, which hides its value for RAS as well.
                if (this.PortType == apCPortCommunicationTypes.AP400_MODEM)
                {
                    return string.Empty;
                }
                return this.ReconnectRetryPeriod.ToString();
            }
            set
            {
            }
        }

        /// <summary>
        /// Handle validation
        /// </summary>
        protected override void Validate()
        {
            // Traces through the shared static switch via the utility helper rather than the
            // instance XFTrace method.
            LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortApc.Validate");
            // These two checks run before any state test, so every validation, templates included,
            // is subject to the local-only rule and fails whenever IsOracle reports true.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
            ValidateOracle();
            // query and parameters are shared by all lookups below; each branch assigns them
            // before use.
            string query = string.Empty;
            object[] parameters;
            if (State == ObjectState.New)
            {
                // A new template is accepted with no folder, address or name checks.
                if (this.Template == true)
                {
                    return;
                }
                // A new port takes its partition from its folder here, then continues to the
                // new-port address and name checks after the state branches.
                ValidateFolder();
            }
            else if (State == ObjectState.Unchanged)
            {
                // For an existing port whose FolderID changed, the folder must exist on the
                // server. Its PartitionID then overwrites the port's own, so port and folder carry
                // the same partition.
                if (this.ChangedPropertyDictionary.ContainsKey("FolderID"))
                {
                    // Get folder
                    query = "ObjectID = ?";
                    object[] parametersFolder = new object[1] { FolderID };

                    IDataServiceObject folder = (IDataServiceObject)CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(HardwareFolder), query, parametersFolder, false);
                    if (folder == null)
                    {
                        DataServiceException dsException = new DataServiceException("HardwareFolderNotFound", typeof(HardwareFolder));
                        dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                        throw dsException;
                    }
                    this.PartitionID = ((HardwareFolder)folder).PartitionID;
                }

                // Templates and disabled ports skip the per-property checks below. The only rule
                // applied to them is that a port being switched to disabled must have no enabled
                // controllers left on it.
                if (this.Template == true || this.Enabled == false)
                {
                    if (this.Enabled == false && this.ChangedPropertyDictionary.ContainsKey("Enabled"))
                    {
                        // string.Format with no placeholders returns the query text unchanged.
                        // Example: port 12 with one enabled controller whose PortID is 12 gives
                        // Count 1, and the disable is refused with apCPortDisableError.
                        query = string.Format(System.Globalization.CultureInfo.CurrentCulture, "PortID=? AND Enabled=1");
                        object[] paramArray = new object[1] { this.ObjectID };
                        IDataServiceCollection controllerCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.ApcController), query, paramArray) as IDataServiceCollection;
                        if (controllerCollection != null)
                        {
                            if (controllerCollection.Count > 0)
                            {
                                DataServiceException dsException = new DataServiceException("apCPortDisableError", typeof(CommPortApc));
                                dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                                throw dsException;
                            }
                            controllerCollection.Dispose();
                        }
                    }
                    return;
                }

                // Each changed property is checked on its own; properties without a case here,
                // such as Name or TCPPort, pass this loop unchecked.
                foreach (PropertyChangedEventArgs tempArg in ChangedProperties)
                {
                    switch (tempArg.Property)
                    {
                        case "Template":
                            break;

                        case "IPAddress":
                            // IPAddress never returns null, so an unset address arrives here with
                            // length 0 and is rejected before the format check.
                            if (this.IPAddress.Length == 0)
                            {
                                DataServiceException dsException = new DataServiceException("IPAddressCannotBeEmpty", typeof(CommPortApc));
                                dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                                throw dsException;
                            }
                            if (!Validation.VerifyIPAddress(this.IPAddress))
                            {
                                DataServiceException dsException = new DataServiceException("InvalidIPAddress", typeof(CommPortApc));
                                dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                                throw dsException;
                            }
                            // Only TCP/IP ports get the uniqueness check, which excludes this
                            // port's own ObjectID and counts only enabled ports. Example: an
                            // enabled port using an address with TCPPort 3001 blocks another port
                            // from taking that address with 3001, but not with 3002.
                            if (this.PortType == apCPortCommunicationTypes.AP400_TCPIP)
                            {
                                query = string.Format(System.Globalization.CultureInfo.CurrentCulture, "TCPPort=? AND IPAddress=? AND ObjectID!=? AND Enabled=1");
                                parameters = new object[] { this.TCPPort, this.IPAddress, this.ObjectID };
                                IDataServiceObject sameCommPortTcp = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(CommPortApc), query, parameters) as IDataServiceObject;
                                if (sameCommPortTcp != null)
                                {
                                    DataServiceException dsException = new DataServiceException("IPAddressNotUnique", typeof(CommPortApc));
                                    dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                                    throw dsException;
                                }
                            }
                            break;

                        case "FolderID":
                            // Get partition from folder
                            ValidateFolder();
                            break;
                    }
                }
            }
            // From here on only new, enabled ports are checked; disabled new ports and every
            // non-new port return here.
            if (State != ObjectState.New || this.Enabled == false)
            {
                return;
            }
            // A new TCP/IP port needs a present, well-formed address not used by any enabled
            // stored port with the same TCPPort. Unlike the per-property check above, this query
            // excludes no ObjectID.
            if (this.PortType == apCPortCommunicationTypes.AP400_TCPIP)
            {
                if (this.IPAddress.Length == 0)
                {
                    DataServiceException dsException = new DataServiceException("IPAddressCannotBeEmpty", typeof(CommPortApc));
                    dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                    throw dsException;
                }
                if (!Validation.VerifyIPAddress(this.IPAddress))
                {
                    DataServiceException dsException = new DataServiceException("InvalidIPAddress", typeof(CommPortApc));
                    dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                    throw dsException;
                }
                query = string.Format(System.Globalization.CultureInfo.CurrentCulture, "TCPPort=? AND IPAddress=? AND Enabled=1");
                parameters = new object[] { this.TCPPort, this.IPAddress };
                IDataServiceObject sameCommPortTcp = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(CommPortApc), query, parameters) as IDataServiceObject;
                if (sameCommPortTcp != null)
                {
                    DataServiceException dsException = new DataServiceException("IPAddressNotUnique", typeof(CommPortApc));
                    dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                    throw dsException;
                }
            }
            // A new modem port's Name must not match any stored CommPortApc or CommPortiSTAR,
            // whatever that port's type or enabled state. Each match raises
            // CommPortAlreadyInSystem tagged with the class that matched.
            if (this.PortType == apCPortCommunicationTypes.AP400_MODEM)
            {
                query = "Name = ?";
                parameters = new object[] { this.Name };
                IDataServiceObject dialUpCommPort = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(CommPortApc), query, parameters) as IDataServiceObject;
                if (dialUpCommPort != null)
                {
                    DataServiceException dsException = new DataServiceException("CommPortAlreadyInSystem", typeof(CommPortApc));
                    dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                    throw dsException;
                }
                IDataServiceObject iSTARDialUpCommPort = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(CommPortiSTAR), query, parameters) as IDataServiceObject;
                if (iSTARDialUpCommPort != null)
                {
                    DataServiceException dsException = new DataServiceException("CommPortAlreadyInSystem", typeof(CommPortiSTAR));
                    dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                    throw dsException;
                }
            }
        }

        /// <summary>
        /// Will validate FolderID - PrtitionID relation
        /// </summary>
        private void ValidateFolder()
        {
            // Resolves the folder from FolderID through HardwareFolder.GetFolder, then writes back
            // that folder's PartitionID and ObjectID. Folder and partition therefore both come
            // from the one returned folder.
            HardwareFolder folder = HardwareFolder.GetFolder<HardwareFolder>(this.FolderID);
            this.PartitionID = folder.PartitionID;
            FolderID = folder.ObjectID;
        }

        /// <summary>
        /// Called when an objects values have been changed and the audit trail value(s) are to be generated for this
        /// object. This method can also be overridden in class implementations so that special encoded audit values
        /// can also be returned. The conversion of these audit values is then handled by the users of this object.
        /// </summary>
        /// <param name="messageType">and audit event message type name</param>
        /// <param name="args">the property arguments that explains the event that happened</param>
        /// <param name="noAuditDetailList">a hashtable of properties that should have their audit details removed</param>
        /// <param name="auditProperties">the auditable properties</param>
        /// <param name="enableFieldAudit">true if individual field audit events are to be generated</param>
        /// <param name="enableNoDetailAudit">true if no detail audit events are to be generated</param>
        /// <param name="reserved">for possible future use</param>
        /// <returns>a list of parameters to generate an audit event for</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // IDs become names only for field-level ObjectChanged audits with both args and
            // auditProperties present. ConvertIdsToNames takes args by ref, so the array handed to
            // the base may differ from the one passed in; every other event reaches the base
            // unchanged.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Throws a PreconditionFailed DataServiceException whenever Utility.IsOracle returns true;
        /// the exception is tagged with the ApcController type, not this class. Validate calls this
        /// before its state checks.
        /// </summary>
        private void ValidateOracle()
        {
            if (LanneDex.CrossFire.Common.Misc.Utility.IsOracle())
            {
                DataServiceException dsException = new DataServiceException("HardwareNotSupportedInOracle", typeof(LanneDex.NextGen.Common.SecurityObjects.ApcController));
                dsException.ReasonCode = DataServiceLayerExceptionCode.PreconditionFailed;
                throw dsException;
            }
        }
        #endregion

        #region Maintenance Mode methods

        /// <summary>
        /// Cleans the container when returning a Maintenance Mode view of the class. Not all classes need to implement this.
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
        }
        #endregion

        #region IParentObject similar interface implementation

        /// <summary>
        /// Gets or sets the ObjectID for the parent of this object
        /// </summary>
        /// <remarks>Classes that need to implement IParentObject must also implement IParentObjectSimilar (as a Port resides in a folder)</remarks>
        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        public int ParentObjectID
        {
            // ParentObjectID is another view of FolderID; reads and writes go straight to
            // FolderID.
            get
            {
                return this.FolderID;
            }
            set
            {
                this.FolderID = value;
            }
        }

        /// <summary>
        /// Gets or sets the Type of the parent of this object
        /// </summary>
        /// <remarks>Classes that need to implement IParentObject must also implement IParentObjectSimilar (as a Port resides in a folder)</remarks>
        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        public Type ParentObjectType
        {
            get
            {
                // Only -1 counts as no parent. An unset FolderID reads as Int32.MinValue and so,
                // like 0, still reports HardwareFolder.
                if (this.FolderID != -1)
                {
                    return typeof(HardwareFolder);
                }
                else
                {
                    return null;
                }
            }
            set
            {
            }
        }

        #endregion

        #region ISelfRef members

        /// <summary>
        /// Gets and sets the object key for the HardwareFolder Object.
        /// </summary>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(CommPortApc), "HardwareFolderObjectKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [PropertyCacheEnabled("FolderID")]
        public ObjectKey HardwareFolderObjectKey
        {
            get
            {
                // Unset (Int32.MinValue), zero and negative folder IDs all give a HardwareFolder
                // key holding 0. Example: FolderID 15 gives (HardwareFolder, 15).
                if (FolderID <= 0)
                {
                    return new ObjectKey(typeof(HardwareFolder), 0);
                }
                else
                {
                    return new ObjectKey(typeof(HardwareFolder), FolderID);
                }
            }
            set
            {
                // Writes through the indexer to the same FolderID slot the FolderID property uses.
                // A null key or a key without Values stores 0; otherwise the first value must be a
                // boxed int.
                if (value != null)
                {
                    if (value.Values != null)
                    {
                        this["FolderID"] = (int)value.Values[0];
                    }
                    else
                    {
                        this["FolderID"] = 0;
                    }
                }
                else
                {
                    this["FolderID"] = 0;
                }
            }
        }
        #endregion

        #region Tracing methods
        /// <summary>
        /// Writes formatted data to the trace.
        /// </summary>
        /// <param name="level">Level of the trace</param>
        /// <param name="format">Format for the text string to be traced</param>
        /// <param name="args">Arguments used for C# custom string formatting</param>
        public void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Each level maps to its switch flag; TraceLevel.Off or any unlisted level leaves
            // shouldTrace false. TraceSwitch flags are cumulative, so a Verbose switch also passes
            // Info, Warning and Error.
            bool shouldTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    shouldTrace = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    shouldTrace = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    shouldTrace = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    shouldTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (shouldTrace)
            {
                // Formatting happens only after the level check, so suppressed levels do no string
                // work. Example: ("Port {0} on {1}", 5, "A") gives "Port 5 on A".
                string formattedString = string.Format(format, args);
                Trace.WriteLine(formattedString);
            }
        }

        /// <summary>
        /// Writes the object's trace method.
        /// </summary>
        /// <param name="level">Level of the trace.</param>
        /// <param name="source">Trace info to write.</param>
        public void XFTrace(TraceLevel level, params object[] source)
        {
            // Same level-to-switch mapping as XFFormattedTrace; this is the overload Initialize
            // calls.
            bool shouldTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    shouldTrace = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    shouldTrace = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    shouldTrace = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    shouldTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (shouldTrace)
            {
                StringBuilder traceString = new StringBuilder();
                // Pieces are joined with no separator, and ToString is called on each, so every
                // element must be non-null. Example: XFTrace(TraceLevel.Info, "Port ", 5, "
                // ready") writes "Port 5 ready".
                foreach (Object sourceObject in source)
                {
                    traceString.Append(sourceObject.ToString());
                }
                Trace.WriteLine(traceString.ToString());
            }
        }
        #endregion




        /// <summary>
        /// Server-generated primary key with no setter. Before the port is stored the slot is null
        /// and the getter reports Int32.MinValue.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [Configurable(ConfigurableParams.AlwaysCommit)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get { object value = this["ObjectID"]; return value == null ? Int32.MinValue : (Int32)value; }
        }

        /// <summary>
        /// Non-nullable in the store; the empty fallback only covers an unloaded slot. ToString
        /// returns it, and the new-modem-port uniqueness check queries on it.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = true)]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcNameToolTipText")]
        public virtual string Name { get { object value = this["Name"]; return value == null ? "" : (String)value; } set { this["Name"] = value; } }

        [PersistentProperty("Description", DbType.String, Size = 500, IsIndex = false, Nullable = true)]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcDescriptionToolTipText")]
        public virtual string Description { get { object value = this["Description"]; return value == null ? "" : (String)value; } set { this["Description"] = value; } }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcGUIDToolTipText")]
        public virtual System.Guid GUID { get { object value = this["GUID"]; return value == null ? new Guid("00000000000000000000000000000000") : (System.Guid)value; } set { this["GUID"] = value; } }

        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, DefaultValue = false, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcProtectedToolTipText")]
        [Configurable(ConfigurableParams.AlwaysCommit)]
        public virtual bool Protected { get { object value = this["Protected"]; return value == null ? false : (Boolean)value; } set { this["Protected"] = value; } }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.AlwaysCommit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        public virtual System.DateTime LastModifiedTime
        {
            // An unset time reads as PlatformValues.MinDate.
            get { object value = this["LastModifiedTime"]; return value == null ? PlatformValues.MinDate : (System.DateTime)value; }
            // ToUniversalTime converts Local and Unspecified values as local time and keeps Utc
            // values, so the stored value is UTC as the attribute's DateTimeKind.Utc declares.
            set
            {
                //make sure the datetime is always in UTC
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// The store default of 1 applies to inserted rows, but an unloaded slot still reads as
        /// Int32.MinValue here.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, DefaultValue = 1, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.AlwaysCommit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int LastModifiedByID { get { object value = this["LastModifiedByID"]; return value == null ? Int32.MinValue : (Int32)value; } set { this["LastModifiedByID"] = value; } }

        /// <summary>
        /// Decides which Validate rules apply and whether MonitorState is Disabled; an unset value
        /// reads as false.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, DefaultValue = 0, IsIndex = false)]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcEnabledToolTipText")]
        public virtual bool Enabled { get { object value = this["Enabled"]; return value == null ? false : (Boolean)value; } set { this["Enabled"] = value; } }

        /// <summary>
        /// An unset value reads as Int32.MinValue, which PartitionKey turns into key 0; Validate
        /// and ValidateFolder overwrite it from the folder.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, DefaultValue = 1, IsIndex = true)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.AlwaysCommit)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PartitionID { get { object value = this["PartitionID"]; return value == null ? Int32.MinValue : (Int32)value; } set { this["PartitionID"] = value; } }

        /// <summary>
        /// A template port skips Initialize entirely and most of Validate.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcTemplateToolTipText")]
        public virtual bool Template { get { object value = this["Template"]; return value == null ? false : (Boolean)value; } set { this["Template"] = value; } }

        [PersistentProperty("ComputerName", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcComputerNameToolTipText")]
        public virtual string ComputerName { get { object value = this["ComputerName"]; return value == null ? "" : (String)value; } set { this["ComputerName"] = value; } }

        /// <summary>
        /// Stored as an int. A null slot reads as AP400_DIRECT, which Initialize treats as a
        /// non-TCP/IP type and so resets the TCP settings for.
        /// </summary>
        [PersistentProperty("PortType", DbType.Int32, Nullable = true, DefaultValue = 0, IsIndex = false)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcPortTypeToolTipText")]
        public virtual apCPortCommunicationTypes PortType { get { object value = this["PortType"]; return value == null ? apCPortCommunicationTypes.AP400_DIRECT : (apCPortCommunicationTypes)value; } set { this["PortType"] = (int)value; } }

        /// <summary>
        /// The empty-string fallback lets Validate test Length without a null check.
        /// </summary>
        [PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, DefaultValue = "", IsIndex = false)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcIPAddressToolTipText")]
        public virtual string IPAddress { get { object value = this["IPAddress"]; return value == null ? "" : (String)value; } set { this["IPAddress"] = value; } }

        [PersistentProperty("LocalCommPort", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcLocalCommportToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int LocalCommport { get { object value = this["LocalCommport"]; return value == null ? Int32.MinValue : (Int32)value; } set { this["LocalCommport"] = value; } }

        [PersistentProperty("Password", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcPasswordToolTipText")]
        public virtual string Password { get { object value = this["Password"]; return value == null ? "" : (String)value; } set { this["Password"] = value; } }

        [PersistentProperty("ShareName", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcShareNameToolTipText")]
        public virtual string ShareName { get { object value = this["ShareName"]; return value == null ? "" : (String)value; } set { this["ShareName"] = value; } }

        /// <summary>
        /// The default 3001 matches the value Initialize resets to; the UI limits entry to
        /// 2000–9999.
        /// </summary>
        [PersistentProperty("TCPPort", DbType.Int32, Nullable = true, DefaultValue = 3001, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcTCPPortToolTipText")]
        [ControlIntegerRangeValidation(2000, 9999)]
        public virtual int TCPPort { get { object value = this["TCPPort"]; return value == null ? Int32.MinValue : (Int32)value; } set { this["TCPPort"] = value; } }

        [PersistentProperty("UseRAS", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcUseRASToolTipText")]
        public virtual bool UseRAS { get { object value = this["UseRAS"]; return value == null ? false : (Boolean)value; } set { this["UseRAS"] = value; } }

        [PersistentProperty("AvailableIPAddresses", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcAvailableIPAddressesToolTipText")]
        public virtual string AvailableIPAddresses { get { object value = this["AvailableIPAddresses"]; return value == null ? "" : (String)value; } set { this["AvailableIPAddresses"] = value; } }

        /// <summary>
        /// Stored as an int; null reads as Disconnected. MonitorState only tests for
        /// ConnectInProgress.
        /// </summary>
        [PersistentProperty("CommStatus", DbType.Int32, Nullable = true, DefaultValue = 0, IsIndex = false)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcCommStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        public virtual CommportCommStatus CommStatus { get { object value = this["CommStatus"]; return value == null ? CommportCommStatus.Disconnected : (CommportCommStatus)value; } set { this["CommStatus"] = (int)value; } }

        /// <summary>
        /// Null reads as Unknown, which MonitorState shows as PartiallyConnected for an enabled
        /// port that is not connecting.
        /// </summary>
        [PersistentProperty("OnlineStatus", DbType.Int32, Nullable = true, DefaultValue = 0, IsIndex = false)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcOnlineStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ChangesInDatabase | NoAuditDetailAttributeOptions.CreationDefaults)]
        public virtual OnlineStatus OnlineStatus { get { object value = this["OnlineStatus"]; return value == null ? OnlineStatus.Unknown : (OnlineStatus)value; } set { this["OnlineStatus"] = (int)value; } }

        /// <summary>
        /// The UI limits entry to 0–99; CopyTo carries this value to the copy.
        /// </summary>
        [PersistentProperty("PortTimeoutDelay", DbType.Int32, Nullable = true, DefaultValue = 0, IsIndex = false)]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcPortTimeoutDelayToolTipText")]
        [ControlIntegerRangeValidation(0, 99)]
        public virtual int PortTimeoutDelay { get { object value = this["PortTimeoutDelay"]; return value == null ? Int32.MinValue : (Int32)value; } set { this["PortTimeoutDelay"] = value; } }

        /// <summary>
        /// The default 30 matches the Initialize reset for existing ports that are neither TCP/IP
        /// nor RAS. The UI range is 0–99.
        /// </summary>
        [PersistentProperty("ReconnectRetryPeriod", DbType.Int32, Nullable = true, DefaultValue = 30, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcReconnectRetryPeriodToolTipText")]
        [ControlIntegerRangeValidation(0, 99)]
        public virtual int ReconnectRetryPeriod { get { object value = this["ReconnectRetryPeriod"]; return value == null ? Int32.MinValue : (Int32)value; } set { this["ReconnectRetryPeriod"] = value; } }

        /// <summary>
        /// Backs ParentObjectID and HardwareFolderObjectKey; changing it on an existing port makes
        /// Validate look the folder up and copy its partition.
        /// </summary>
        [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcFolderIDToolTipText")]
        [Configurable(ConfigurableParams.AlwaysCommit)]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int FolderID { get { object value = this["FolderID"]; return value == null ? Int32.MinValue : (Int32)value; } set { this["FolderID"] = value; } }

        /// <summary>
        /// Named in the class's ObjectKeyTagProperties attribute and copied by CopyTo; null reads
        /// as false.
        /// </summary>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
        [ToolTipText(typeof(CommPortApc), "CommPortApcMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.OnlySupervisor)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode { get { object value = this["MaintenanceMode"]; return value == null ? false : (Boolean)value; } set { this["MaintenanceMode"] = value; } }
    }
}
