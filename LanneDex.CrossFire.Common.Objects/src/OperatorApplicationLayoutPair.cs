/*
 * Defines a persistent link object that pairs an operator with an application layout and carries
 * an order, an application server ID and a monitor instance. The persisted values live in the
 * indexed property bag, while the operator and layout keys and names sit in serialized fields that
 * the link-table members SourceKey and TargetKey expose. Validate fills the operator ID and name
 * from the owning aggregate. ObjectAuditInfo rewrites the base audit record into a two-object
 * entry naming the operator and the layout, and it looks the layout up when its name is unknown.
 * SyncApplyChangeFailed turns a failed synchronization apply into a readable error message.
 */
using System;
using System.Collections;

using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects.Properties;

namespace LanneDex.CrossFire.Common.Objects {
    /// <summary>
    /// Links an operator to an application layout.
    /// </summary>
    [LookUpID(typeof(ApplicationLayout), "ApplicationLayoutKey", "ApplicationLayoutID", "ObjectID", "Name")]
    [LookUpID(typeof(ApplicationServer), "AppServerKey", "AppServerID", "ObjectID", "Name")]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.ApplicationLayout", "ApplicationLayoutID", "ObjectID", ChildCollectionAccess.Read, 51)]
    [Guid("6c188ac7-02d8-4cbb-ac07-e1118996228e")]
    [PersistentClass("OperatorApplicationLayoutPair", false)]
    [ClassDescription(typeof(OperatorApplicationLayoutPair), "OperatorApplicationLayoutPairDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class OperatorApplicationLayoutPair : DataServiceObject, IOperatorApplicationLayoutPair, ISynchronizationLinkTable {
        /// <summary>
        /// Set only through ApplicationLayoutName. When it is empty, ObjectAuditInfo looks the
        /// layout up to get a name.
        /// </summary>
        [DataMember]
        private string _applicationLayoutName;

        /// <summary>
        /// Filled from the aggregate's Name property in Validate and ObjectAuditInfo.
        /// </summary>
        [DataMember]
        private string _operatorName;

        /// <summary>
        /// Backing field shared by TargetKey and ApplicationLayoutKey.
        /// </summary>
        [DataMember]
        private ObjectKey _applicationLayoutKey;

        /// <summary>
        /// Backing field for SourceKey. ObjectAuditInfo overwrites it with the aggregate's key
        /// whenever an aggregate is present.
        /// </summary>
        [DataMember]
        private ObjectKey _operatorKey;

        /// <summary>
        /// The operator name.
        /// </summary>
        public virtual string OperatorName {
            // A null field reads as an empty string, so callers such as ObjectAuditInfo can test
            // Length without a null check.
            get {
                if (null == _operatorName) {
                    return String.Empty;
                } else {
                    return _operatorName;
                }
            }
            set {
                _operatorName = value;
            }
        }

        /// <summary>
        /// The application layout name.
        /// </summary>
        public virtual string ApplicationLayoutName {
            // Same empty-string rule as OperatorName. An empty value makes ObjectAuditInfo fetch
            // the layout to find its name.
            get {
                if (null == _applicationLayoutName) {
                    return String.Empty;
                } else {
                    return _applicationLayoutName;
                }
            }
            set {
                _applicationLayoutName = value;
            }
        }



        #region ILinkTable Members

        /// <summary>
        /// The operator's key.
        /// </summary>
        public virtual ObjectKey SourceKey {
            get {
                return _operatorKey;
            }
            set {
                _operatorKey = value;
            }
        }

        /// <summary>
        /// The application layout key.
        /// </summary>
        public virtual ObjectKey TargetKey {
            get {
                return _applicationLayoutKey;
            }
            set {
                _applicationLayoutKey = value;
            }
        }
        #endregion

        /// <summary>
        /// The application layout key.
        /// </summary>
        [PropertyCacheEnabled("ApplicationLayoutID")]
        [ToolTipText(typeof(OperatorApplicationLayoutPair), "ApplicationLayoutKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [UserSelectable(UserSelectableParams.ObjectPicker)]
        [Configurable(ConfigurableParams.Serialize | ConfigurableParams.NoReset)]
        public ObjectKey ApplicationLayoutKey {
            // This is an alias for TargetKey, so both properties read and write the same field.
            get {
                return TargetKey;
            }
            set {
                TargetKey = value;
            }
        }


        /// <summary>
        /// The application server key.
        /// </summary>
        [PropertyCacheEnabled("AppServerID")]
        [ToolTipText(typeof(OperatorApplicationLayoutPair), "AppServerKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [UserSelectable(UserSelectableParams.ObjectPicker)]
        [Configurable(ConfigurableParams.Serialize | ConfigurableParams.NoReset)]
        public ObjectKey AppServerKey {
            // The key is rebuilt from AppServerID on every read. An unset ID gives a key holding
            // Int32.MinValue.
            get {
                return new ObjectKey(typeof(ApplicationServer), AppServerID);
            }
            set {
                // A null key stores 0. Otherwise the first key value must be an Int32; for
                // example, a key whose Values[0] is 7 sets AppServerID to 7.
                AppServerID = value != null ? (Int32)value.Values[0] : 0;
            }
        }

        /// <summary>
        /// Resets CustomSyncError to an empty string first; the check further down relies on this
        /// to detect that no specific message was chosen.
        /// </summary>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args) {
            ApplyChangeFailedEnhancedEventArgs failedArg = args as ApplyChangeFailedEnhancedEventArgs;
            failedArg.CustomSyncError = "";
            System.Data.SqlClient.SqlException sqlError = failedArg.SyncEvent.Error as System.Data.SqlClient.SqlException;
            // When no conflicting object is found, only the SQL exception text can be reported.
            DataServiceObject failedDso = SyncConflictUtilities.returnConflictDso(failedArg);
            if (failedDso == null) {
                // With no conflicting object the SQL exception is formatted directly; a failure
                // without a SqlException leaves the message empty.
                if (sqlError != null) {
                    failedArg.CustomSyncError = string.Format(Resources.SqlErrorWithNoDSO, sqlError.Message);
                }
            } else {
                // ApplyChangeFailed with a SqlException should not be a conflict so we are assuming it is a sql error.
                if (sqlError != null) {
                    // SQL Server error 547 is a constraint conflict. Matching the layout
                    // foreign-key name in the message selects the message saying the layout did
                    // not replicate for this operator.
                    if (sqlError.Number == 547 && sqlError.Message.IndexOf(@"FK_OperatorApplicationLayoutPair_ApplicationLayoutID", StringComparison.OrdinalIgnoreCase) >= 0) {
                        // Resolves a name of type Operator for the failed pair's ObjectID through
                        // the event args.
                        string operatorName = failedArg.GetName(typeof(Operator), ((OperatorApplicationLayoutPair)failedDso).ObjectID);
                        failedArg.CustomSyncError = string.Format(Resources.OperatorApplicationLayoutPairNotReplicateApplicationLayout, operatorName);
                    }
                    // Any SQL error not matched above falls back to the generic message that
                    // includes the exception text.
                    if (failedArg.CustomSyncError == "") {
                        failedArg.CustomSyncError = string.Format(Resources.UnknownSqlError, sqlError.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the properties of this object to the new object passed in.
        /// </summary>
        /// <param name="newObject">The Object to copy to.</param>
        public override void CopyTo(IDataServiceObject newObject) {
            // Only Order_, ApplicationLayoutID and AppServerID are copied. OperatorID,
            // MonitorInstance, the keys and the names are left untouched, and a target that does
            // not implement the interface is ignored.
            IOperatorApplicationLayoutPair op = newObject as IOperatorApplicationLayoutPair;
            if (null != op) {
                op.Order_ = Order_;
                op.ApplicationLayoutID = ApplicationLayoutID;
                op.AppServerID = AppServerID;
            }
        }
        /// <summary>Takes the operator from the aggregate and validates the link keys in a multi-server environment.</summary>
        protected override void Validate() {
            // Without an aggregate nothing is set or checked, so OperatorID stays as it was.
            if (null != Aggregate) {
                // The operator ID is taken from the first value of the aggregate's key and must be
                // an Int32.
                OperatorID = (Int32)Aggregate.ObjectKey.Values[0];
                OperatorName = (string)Aggregate.Property["Name"];
                // The combined key check runs only when a multi-server environment is authorized
                // and the layout ID is 5000 or above.
                if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationLayoutID >= 5000) {
                    AppServerReferenceValidationHelper.Instance.ValidateLinkObjectKeys(
                        new ObjectKey[] { Aggregate.ObjectKey, new ObjectKey(typeof(ApplicationLayout), ApplicationLayoutID) }, this);
                }
            }
        }

        /// <summary>
        /// Creates an object with audit information.
        /// </summary>
        /// <param name="messageType">The message type.</param>
        /// <param name="args">The changed properties.</param>
        /// <param name="noAuditDetailList">Properties excluded from the audit detail.</param>
        /// <param name="auditProperties">Properties that should be written to the log.</param>
        /// <param name="enableFieldAudit">if set to <c>true</c> [enable field audit].</param>
        /// <param name="enableNoDetailAudit">if set to <c>true</c> [enable no detail audit].</param>
        /// <param name="reserved">The reserved.</param>
        /// <returns>a list of audit info.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved) {
            // Get rid of the numbers. This is for readability the aduit message.
            if (noAuditDetailList == null) {
                // The two ID properties are excluded so the audit detail does not show raw
                // numbers. The names are written into the record further down instead.
                noAuditDetailList = new Hashtable {
                    { "ApplicationLayoutID", NoAuditDetailAttributeOptions.DisableAll },
                    { "OperatorID", NoAuditDetailAttributeOptions.DisableAll }
                };
            } else {
                // Entries already present in the caller's table are kept, and any missing ones are
                // added to that same table.
                if (!noAuditDetailList.ContainsKey("ApplicationLayoutID")) noAuditDetailList.Add("ApplicationLayoutID", NoAuditDetailAttributeOptions.DisableAll);
                if (!noAuditDetailList.ContainsKey("OperatorID")) noAuditDetailList.Add("OperatorID", NoAuditDetailAttributeOptions.DisableAll);
            }
            if (Aggregate != null && Aggregate.MarkForDeletion) { // The owning operator is being deleted, so no audit entry is written for the link.
                return null;
            }
            // IDs are converted to names only for ObjectChanged messages with field audit on, and
            // only when both args and auditProperties are given. args is passed by reference and
            // may be replaced.
            if (enableFieldAudit && messageType.Equals("ObjectChanged")) {
                if (args != null && null != auditProperties) {
                    LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }
            }
            // The base record is requested with reserved set to false and used as a template. A
            // null result means no audit entry at all.
            object[] auditLogInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                enableFieldAudit, enableNoDetailAudit, false);
            if (auditLogInfo == null) {
                return null;
            }
            try {
                // A partition ID of 0 means unknown; such values are never written into the
                // record.
                int partitionID1 = 0;
                int partitionID2 = 0;
                // When an aggregate is present, its name and key replace whatever the caller set.
                // Without one, only a partition tag on SourceKey is used.
                if (null != Aggregate) {
                    OperatorName = (string)Aggregate.Property["Name"]; // Just do it regardless (as long as we have an aggregate).
                    SourceKey = Aggregate.ObjectKey;
                    if (Aggregate.Property.Contains("PartitionID")) {
                        partitionID1 = (int)Aggregate.Property["PartitionID"];
                    }
                }
                else if (SourceKey != null && SourceKey.Tag.ContainsKey("PartitionID")) {
                    partitionID1 = (int)SourceKey.Tag["PartitionID"];
                }
                // Assign the primary objects
                string operatorName = OperatorName;
                string appLayoutName = ApplicationLayoutName;
                // Without an operator key or name, the template is discarded and a fresh base
                // record is returned, built with the caller's reserved value.
                if ((SourceKey == null) || (operatorName.Length == 0)) {
                    return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
                }
                auditLogInfo[3] = DateTime.UtcNow; // Force this to be UTC time
                // The server time is set from local time, unlike the UTC value stored just above.
                AuditLogMessageHelp.SetServerDateTime(auditLogInfo, DateTime.Now);
                auditLogInfo[2] = Environment.MachineName;
                // Slots 13, 11 and 12 receive the operator's name, type name and Guid. Slots 14 to
                // 16 receive the same for the layout further down.
                auditLogInfo[13] = operatorName;
                auditLogInfo[11] = SourceKey.ClassType.FullName;
                auditLogInfo[12] = SourceKey.Guid;
                if (partitionID1 > 0) {
                    auditLogInfo[19] = partitionID1; // Op-PartitionID
                    auditLogInfo[18] = partitionID1; // Dop-PartitionID
                }
                // With no layout name, the layout is fetched by ID and its name and key are taken
                // from it. A DataServiceException returns the record filled so far, without layout
                // details.
                if (appLayoutName.Length == 0) {
                    try {
                        IApplicationLayout appLayout = ClientServerConnection.Instance.FindObject(typeof(ApplicationLayout), ApplicationLayoutID, false) as IApplicationLayout;
                        if (appLayout != null) {
                            appLayoutName = appLayout.Name;
                            TargetKey = appLayout.ObjectKey;
                            if (appLayout.Property.Contains("PartitionID")) {
                                partitionID2 = (int)appLayout.Property["PartitionID"];
                            }
                        }
                    }
                    catch (DataServiceException) {
                        return auditLogInfo;
                    }
                } // otherwise the calling code should have assigned the source and the correct name
                else if (TargetKey != null && TargetKey.Tag.ContainsKey("PartitionID")) {
                    partitionID2 = (int)TargetKey.Tag["PartitionID"];
                }

                // Only ObjectDeleted maps to DualObjectDeleted. Every other message type,
                // ObjectAdded included, uses DualObjectChanged.
                string messageFormatType = AuditLogMessageTypes.DualObjectChanged.ToString(); // obj-obj change is default
                if (messageType.Equals(AuditLogMessageTypes.ObjectDeleted.ToString())) {
                    messageFormatType = AuditLogMessageTypes.DualObjectDeleted.ToString();
                }

                // If the lookup found no layout and no key was supplied, the two-object form
                // cannot be built, so a fresh base record is returned instead.
                if (TargetKey == null) {
                    return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
                }
                // Reassembling
                auditLogInfo[14] = TargetKey.ClassType.FullName;
                auditLogInfo[15] = TargetKey.Guid;
                if (partitionID2 > 0) {
                    auditLogInfo[20] = partitionID2;
                }
                auditLogInfo[24] = messageFormatType;
                // The format ID depends on whether a layout name is known. A key supplied without
                // a name, for example, takes the second format with an empty name slot.
                if (appLayoutName.Length > 0) {
                    auditLogInfo[16] = appLayoutName;
                    auditLogInfo[5] = JournalFormatObjects.FormatId(messageFormatType, 1000100);
                } else {
                    auditLogInfo[16] = "";
                    auditLogInfo[5] = JournalFormatObjects.FormatId(messageFormatType, 1000102);
                }

                // With field audit on, the Order_ value is added as a field item labelled Order.
                if (enableFieldAudit) {
                    AuditLogMessageHelp.AddFieldItems(auditLogInfo,
                        new string[] { "Order" },
                        new object[] { Order_ }
                        );
                }

                auditLogInfo[9] = Guid.Empty;
            }
            catch (DataServiceException) {
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException) {
                return null;
            } catch (System.InvalidOperationException) {
                return null;
            }
            catch (System.ArgumentException) {
                return null;
            }
            return auditLogInfo;
        }

        #region Object Bag Properties
        /// <summary>The object identifier.</summary>
        [PersistentProperty("ObjectID", System.Data.DbType.Int32, IsIndex = true, PrimaryKey = true, AutoGenerated = true)]
        [ToolTipText(typeof(OperatorApplicationLayoutPair), "OperatorApplicationLayoutPairObjectIDToolTipText")]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual System.Int32 ObjectID {
            // Read-only because the value is generated on insert. An unsaved object reads as
            // Int32.MinValue, which lies outside the validated range starting at 1.
            get {
                object obj = this["ObjectID"];
                if (obj == null) return System.Int32.MinValue; else return (System.Int32)obj;
            }
        }

        /// <summary>Operator identifier.</summary>
        [PersistentProperty("OperatorID", System.Data.DbType.Int32, IsIndex = false, Nullable = false)]
        [ToolTipText(typeof(OperatorApplicationLayoutPair), "OperatorApplicationLayoutPairOperatorIDToolTipText")]
        [Configurable(ConfigurableParams.ReferenceLink)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual System.Int32 OperatorID {
            // Every property-bag getter in this region returns Int32.MinValue for a missing value
            // rather than throwing.
            get {
                object obj = this["OperatorID"];
                if (obj == null) return System.Int32.MinValue; else return (System.Int32)obj;
            }
            set {
                this["OperatorID"] = value;
            }
        }

        /// <summary>Application Layout identifier.</summary>
        [PersistentProperty("ApplicationLayoutID", System.Data.DbType.Int32, IsIndex = false, Nullable = false)]
        [ToolTipText(typeof(OperatorApplicationLayoutPair), "OperatorApplicationLayoutPairApplicationLayoutIDToolTipText")]
        [Configurable(ConfigurableParams.ReferenceLink)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual System.Int32 ApplicationLayoutID {
            get {
                object obj = this["ApplicationLayoutID"];
                if (obj == null) return System.Int32.MinValue; else return (System.Int32)obj;
            }
            set {
                this["ApplicationLayoutID"] = value;
            }
        }

        /// <summary>Order of the application layout for the operator.</summary>
        [PersistentProperty("Order_", System.Data.DbType.Int32, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(OperatorApplicationLayoutPair), "OperatorApplicationLayoutPairOrderToolTipText")]
        [UserSelectable(UserSelectableParams.ObjectPicker)]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual System.Int32 Order_ {
            // The column is nullable, so a null order reads as Int32.MinValue, below the validated
            // minimum of 0.
            get {
                object obj = this["Order_"];
                if (obj == null) return System.Int32.MinValue; else return (System.Int32)obj;
            }
            set {
                this["Order_"] = value;
            }
        }

        ///<summary>Application Server identifier.</summary>
        [PersistentProperty("AppServerID", System.Data.DbType.Int32, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(OperatorApplicationLayoutPair), "AppServerIDToolTipText")]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        [Configurable(ConfigurableParams.ReferenceLink)]
        public virtual System.Int32 AppServerID {
            // The column is nullable. Clearing AppServerKey stores 0 here rather than null.
            get {
                object obj = this["AppServerID"];
                if (obj == null) return System.Int32.MinValue; else return (System.Int32)obj;
            }
            set {
                this["AppServerID"] = value;
            }
        }

        /// <summary>
        /// The monitor instance the application layout is shown on.
        /// </summary>
        [PersistentProperty("MonitorInstance", System.Data.DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 1)]
        [ToolTipText(typeof(OperatorApplicationLayoutPair), "MonitorInstanceToolTipText")]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual System.Int32 MonitorInstance {
            // The column defaults to 1, the lowest value the range validation allows.
            get {
                object obj = this["MonitorInstance"];
                if (obj == null) return System.Int32.MinValue; else return (System.Int32)obj;
            }
            set {
                this["MonitorInstance"] = value;
            }
        }

        /// <summary>
        /// The pair object itself is returned as the link for the master.
        /// </summary>
        DataServiceObject ISynchronizationLinkTable.NewLinkForMaster {
            get { return this; }
        }

        #endregion
    }
}
