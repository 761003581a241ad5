/*
 * Represents a stored link between one visit and one clearance, identified by the two integer IDs
 * VisitID and ClearanceID, which are kept in the inherited property indexer. The Clearance
 * property fetches the referenced clearance through the client-server connection on first read and
 * caches it. ClearanceName, ClearanceDescription, ClearancePartition and NotAvailable read through
 * that cache, and changing ClearanceID empties it so the next read fetches again. Parent loads the
 * visit into Aggregate on first use. Validate copies the aggregate visit's ID into VisitID, and
 * ObjectAuditInfo rewrites journal entries to name the visit and clearance, fetching either one
 * when its key or name is missing.
 */
namespace LanneDex.NextGen.Common.SecurityObjects {
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Xml;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// The two LookUpID attributes and ObjectKeyTagProperties tie VisitID and ClearanceID to the
    /// Visit and Clearance classes, and both ID columns are declared below as primary-key parts, so
    /// a pair is identified by the combination of the two IDs.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "CrossFire never enters an unexpected null value.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "CrossFire DataServiceObject classes require this level of coupling.")]
    [CLSCompliant(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("77C45DFB-1B43-43B4-902B-8B5F22E2DC05")]
    [PersistentClass("VisitClearancePair", false)]
    [ClassDescription(typeof(VisitClearancePair), "VisitClearancePairDescription")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Shared, ExistOnMAS = false, IsGroupable = false)]
    [UserSelectableAttribute(UserSelectableParams.ClassSelectableInMostFields)]
    [ObjectKeyTagProperties("VisitID", "ClearanceID")]
    [LookUpID(typeof(Clearance), "ClearanceKey", "ClearanceID", "ObjectID", "Name")]
    [LookUpID(typeof(Visit), "VisitKey", "VisitID", "ObjectID", "Name")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Visit", "VisitID", "ObjectID", ChildCollectionAccess.Read, 31)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Clearance", "ClearanceID", "ObjectID", ChildCollectionAccess.Read, 32)]
    public class VisitClearancePair : DataServiceObject, IVisitClearancePair {

        /// <summary>
        /// Holds the clearance that the Clearance getter fetched or its setter assigned; the
        /// ClearanceID setter empties it when the ID changes, so a new ID set through that property
        /// forces a fresh lookup.
        /// </summary>
        private IClearance _clearance;
        /// <summary>
        /// Visit name kept only in memory, since it has no persistent column here; ObjectAuditInfo
        /// fills it from Parent when it is empty.
        /// </summary>
        private string _visitName;

        /// <summary>
        /// Initializes a new instance of the VisitClearancePair class.
        /// </summary>
        public VisitClearancePair() {
            // Do not add additional code here.
            // Instead add code to the UC.
        }

        /// <summary>
        /// This is a virtual lookup property. Gets or sets the clearance referenced by this pair.
        /// </summary>
        /// <value>The clearance.</value>
        public IClearance Clearance {
            get {
                // While the thread-level "Deleting" flag is true, the getter returns null without
                // reading the cache or calling the server, so callers that find nothing cached
                // fall back to their no-clearance results.
                if (ThreadData.GetValue("Deleting") != null && (bool)ThreadData.GetValue("Deleting")) {
                    return null;
                }

                if (_clearance != null) {
                    return _clearance;
                }

                // int.MinValue is what ClearanceID returns when the column holds no value, so an
                // unset ID skips the lookup; an ID of 0 still goes to the server.
                if (ClearanceID != int.MinValue) {
                    ObjectKey key = new ObjectKey(typeof(Clearance), ClearanceID);
                    // The fetched object is cached, so later reads reuse it until ClearanceID
                    // changes or the setter replaces it.
                    _clearance = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as Clearance;
                    // A null result, meaning nothing was found or the object is not a Clearance,
                    // leaves the cache empty, so the next read repeats the lookup.
                    return _clearance;
                }

                return null;
            }

            set {
                // ClearanceID must be written first: its setter empties _clearance when the ID
                // changes, and the next line then stores the new object as the cache.
                ClearanceID = value.ObjectID;
                _clearance = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the visit.
        /// </summary>
        /// <value>The name of the visit.</value>
        public virtual string VisitName {
            get {
                // A name that was never set reads as an empty string, and ObjectAuditInfo takes
                // that as its signal to load the name from Parent.
                if (_visitName == null) {
                    return "";
                }

                return _visitName;
            }

            set {
                _visitName = value;
            }
        }

        /// <summary>
        /// Gets the name of the clearance.
        /// </summary>
        /// <value>The name of the clearance.</value>
        public string ClearanceName {
            get {
                string name = null;

                // The else branch calls the Clearance getter only to fill _clearance, which is
                // then read directly.
                if (_clearance != null) {
                    name = _clearance.Name;
                } else if (Clearance != null) {
                    name = _clearance.Name;
                }

                // A clearance that cannot be reached and one whose name is null both yield the
                // NoPrivilege resource text.
                if (name == null) {
                    return LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.NoPrivilege;
                }

                return name;
            }
        }

        /// <summary>
        /// Gets the clearance description.
        /// </summary>
        /// <value>The clearance description.</value>
        public string ClearanceDescription {
            get {
                if (_clearance != null) {
                    return _clearance.Description;
                }

                if (Clearance != null) {
                    return _clearance.Description;
                }

                // With no clearance reachable the description is empty, unlike ClearanceName,
                // which substitutes the NoPrivilege text.
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the name of the partition for the Clearance
        /// </summary>
        /// <value>The clearance partition.</value>
        public string ClearancePartition {
            get {
                string retVal = Utility.GetPartitionName(1);
                int ptnNumber = -1;

                if (_clearance != null) {
                    ptnNumber = _clearance.PartitionID;
                } else if (Clearance != null) {
                    ptnNumber = _clearance.PartitionID;
                }


                // ptnNumber stays -1 only when no clearance could be reached, so that case reports
                // NoPrivilege text instead of a partition name; a clearance whose own PartitionID
                // is -1 reads the same way.
                if (ptnNumber == -1) {
                    return LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.NoPrivilege;
                } else {
                    retVal = Utility.GetPartitionName(_clearance.PartitionID);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Gets the Visit of this pair
        /// </summary>
        public IVisit Parent {
            get {
                // The visit is fetched by VisitID once and stored in the inherited Aggregate
                // property, which Validate and ObjectAuditInfo also check.
                if (this.Aggregate == null) {
                    this.Aggregate = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Visit), new object[] { VisitID }, false) as DataServiceObject;
                }

                return this.Aggregate as IVisit;
            }
        }


        /// <summary>
        /// Verifies if the clearance has a valid reference.
        /// </summary>
        /// <returns>True if the clearance does not exist.</returns>
        public bool NotAvailable() {
            // The cache is refreshed through the getter, so this returns true when the ID is
            // unset, the lookup finds nothing, or a delete is in progress on this thread.
            _clearance = Clearance;
            if (_clearance == null) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets called when the object gets validated
        /// </summary>
        protected override void Validate() {
            // Checks run only when the pair has an aggregate; a pair without one passes validation
            // whatever its IDs are.
            if (Aggregate != null) {
                // Zero and negative IDs are rejected with the ClearanceIDZero fault, and so is the
                // int.MinValue that marks an unset column.
                if (ClearanceID <= 0) {
                    throw new DataServiceException(new CrossFireServiceFault(this.GetType(), "ClearanceIDZero"));
                }

                if (Aggregate is IVisit) {
                    // VisitID is overwritten from the aggregate visit, so the stored row points at
                    // the visit that holds the pair, whatever VisitID held before.
                    VisitID = (Aggregate as IVisit).ObjectID;
                }
            }
        }

        /// <summary>
        /// Method used for implementing the Journal Audit for the Object
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="args">The args.</param>
        /// <param name="noAuditDetailList">The no audit detail list.</param>
        /// <param name="auditProperties">The audit properties.</param>
        /// <param name="enableFieldAudit">if set to<c>true</c> [enable field audit].</param>
        /// <param name="enableNoDetailAudit">if set to <c>true</c> [enable no detail audit].</param>
        /// <param name="reserved">The reserved.</param>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved) {
            // The base call builds the standard audit row, and this method then overwrites
            // selected slots. This call passes false as reserved, while the fallback calls further
            // down forward the caller's value.
            object[] auditValues = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);

            // A null from the base means no audit entry for this change, and that result is kept.
            if (auditValues == null) {
                return null;
            }

            // When the aggregate visit is itself marked for deletion, the pair writes no separate
            // entry.
            if (Aggregate != null && Aggregate.MarkForDeletion == true) {
                return null;
            }

            bool enableFieldAuditing;
            try {
                // If the setting is missing (ArgumentException), field auditing defaults to on;
                // the fallback base calls inside the try receive this value.
                enableFieldAuditing = CCureSystemVariables.GetSystemVariableBool("Audit", "EnableFieldAuditing", false);
            } catch (ArgumentException) {
                enableFieldAuditing = true;
            }

            try {
                string visitName = VisitName;
                string clearanceName = ClearanceName;

                int visitPartitionID = 0;
                int clearancePartitionID = 0;

                Guid visitGuid = Guid.Empty;
                Guid clearanceGuid = Guid.Empty;

                // The visit details are reloaded from Parent when the key is null, the cached name
                // is empty, or the key's Guid is empty. The VisitKey setter on the next lines also
                // copies the parent's ID back into VisitID.
                if (VisitKey == null || visitName.Length == 0 || VisitKey.Guid.Equals(Guid.Empty)) {
                    if (Parent != null) {
                        VisitName = Parent.Name;
                        visitName = VisitName;
                        VisitKey = Parent.ObjectKey;
                        visitGuid = Parent.ObjectKey.Guid;
                        visitPartitionID = Parent.PartitionID;
                    }

                    // Without an aggregate or a visit name there is nothing to name in the
                    // journal, so the unmodified base entry is returned.
                    if (Aggregate == null || visitName.Length == 0) {
                        return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAuditing, enableNoDetailAudit, reserved);
                    }
                } else {
                    if (VisitKey != null) {
                        // The partition comes from the key's tag when that entry exists; otherwise
                        // visitPartitionID stays 0 and slots 18 and 19 keep their values from the
                        // base row.
                        if (VisitKey.Tag.ContainsKey("PartitionID")) {
                            visitPartitionID = (int)VisitKey.Tag["PartitionID"];
                        }

                        if (VisitKey.Guid.Equals(Guid.Empty) && Parent != null) {
                            visitGuid = Parent.ObjectKey.Guid;
                        }
                    }
                }

                // Slot numbers are positions in the row that the base method built; the visit's
                // name, class name and Guid go into slots 13, 11 and 12.
                auditValues[3] = DateTime.UtcNow;
                AuditLogMessageHelp.SetServerDateTime(auditValues, System.DateTime.Now);
                auditValues[2] = CoreEnvironment.MachineName;
                auditValues[13] = VisitName;
                auditValues[11] = VisitKey.ClassType.FullName;
                auditValues[12] = visitGuid;

                if (visitPartitionID > 0) {
                    auditValues[19] = visitPartitionID;
                    auditValues[18] = visitPartitionID;
                }

                // Only ObjectCreated counts as an addition; every other message type is logged as
                // ReferenceRemoved.
                string action = "ReferenceRemoved";

                if (messageType.Equals("ObjectCreated")) {
                    action = "ReferenceAdded";
                }

                auditValues[24] = action;

                // As on the visit side, a missing clearance key or Guid triggers a fetch through
                // Clearance, and if none is found the base entry is returned unchanged.
                // clearanceGuid is set only on this fetch path.
                if (ClearanceKey == null || ClearanceKey.Guid.Equals(Guid.Empty)) {
                    IClearance clearance = this.Clearance;

                    if (clearance != null) {
                        clearanceName = clearance.Name;
                        ClearanceKey = clearance.ObjectKey;
                        clearancePartitionID = clearance.PartitionID;
                        clearanceGuid = clearance.GUID;
                    } else {
                        return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAuditing, enableNoDetailAudit, reserved);
                    }
                } else {
                    if (ClearanceKey != null && (ClearanceKey.Tag.ContainsKey("PartitionID"))) {
                        clearancePartitionID = (int)ClearanceKey.Tag["PartitionID"];
                    }
                }

                auditValues[14] = ClearanceKey.ClassType.FullName;
                auditValues[15] = clearanceGuid;

                if (clearancePartitionID > 0) {
                    auditValues[20] = clearancePartitionID;
                }

                // The format ID depends on whether a clearance name is present. Because
                // ClearanceName substitutes NoPrivilege text for a missing clearance, the second
                // format is reached only when a clearance's name is an empty string.
                if (clearanceName.Length > 0) {
                    auditValues[16] = clearanceName;
                    auditValues[5] = LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.FormatId(action, 1000100);
                } else {
                    auditValues[16] = "";
                    auditValues[5] = LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.FormatId(action, 1000102);
                }

                // Slots 8 and 9 are reset after the visit and clearance details are filled in.
                auditValues[8] = string.Empty;

                auditValues[9] = Guid.Empty;
            } catch (DataServiceException) // Some MAS dll errors encountered.
            {
                // A DataServiceException during the lookups falls back to the plain base entry,
                // while XML, invalid-operation and argument errors drop the entry by returning
                // null.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            } catch (XmlException) // Some MAS dll errors encountered.
            {
                return null;
            } catch (InvalidOperationException) // Some MAS dll errors encountered.
            {
                return null;
            } catch (ArgumentException) // Some MAS dll errors encountered.
            {
                return null;
            }

            return auditValues;
        }

        /// <summary>
        /// Copies the members of this instance to a new object.
        /// </summary>
        /// <param name="newObject">The new object.</param>
        public override void CopyTo(IDataServiceObject newObject) {
            // Only the two IDs are copied; the cached clearance and visit name are not, so the
            // copy resolves its own clearance on first read.
            IVisitClearancePair tmp = newObject as IVisitClearancePair;
            tmp.ClearanceID = ClearanceID;
            tmp.VisitID = VisitID;
        }

        #region MainProperties

        /// <summary>
        /// Gets or sets the VisitClearancePairVisitKey.
        /// </summary>
        [UserSelectable(UserSelectableParams.FullScreenFieldSelectableInMostLayouts)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Visit), "VisitClearancePairVisitKeyToolTipText")]
        [PropertyCacheEnabled("VisitID")]
        [Configurable((ConfigurableParams.LocalOnly | ConfigurableParams.UpdatedOnServer))]
        [NoAuditDetail(LanneDex.CrossFire.Common.Core.NoAuditDetailAttributeOptions.AllOperations)]
        public ObjectKey VisitKey {
            get {
                // Both 0 and the unset marker int.MinValue map to a key with ID 0, so this getter
                // never returns null.
                if (this.VisitID != 0 && this.VisitID != int.MinValue) {
                    return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Visit), this.VisitID);
                }
                return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Visit), 0);
            }

            set {
                // A key with no values clears the link by setting VisitID to 0; otherwise its
                // first value is cast to int and used as the ID.
                if (value.Values == null) {
                    VisitID = 0;
                    return;
                }

                VisitID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the VisitClearancePairClearanceKey.
        /// </summary>
        [UserSelectable(UserSelectableParams.FullScreenFieldSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Visit), "VisitClearancePairClearanceKeyToolTipText")]
        [PropertyCacheEnabled("ClearanceID")]
        [Configurable((ConfigurableParams.LocalOnly | ConfigurableParams.UpdatedOnMAS))]
        [NoAuditDetail(LanneDex.CrossFire.Common.Core.NoAuditDetailAttributeOptions.AllOperations)]
        public ObjectKey ClearanceKey {
            get {
                if (this.ClearanceID != 0 && this.ClearanceID != int.MinValue) {
                    return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Clearance), this.ClearanceID);
                }
                return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Clearance), 0);
            }

            set {
                // Writing through the ClearanceID setter means a changed ID also empties the
                // cached clearance.
                if (value.Values == null) {
                    ClearanceID = 0;
                    return;
                }

                ClearanceID = (int)value.Values[0];
            }
        }
        #endregion


        #region DataProperties

        /// <summary>
        /// Gets the VisitClearancePairObjectID property.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(VisitClearancePair), "VisitClearancePairObjectIDToolTipText")]
        [Configurable((ConfigurableParams.LocalOnly | ConfigurableParams.UpdatedOnServer))]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [NoAuditDetail(LanneDex.CrossFire.Common.Core.NoAuditDetailAttributeOptions.AllOperations)]
        public virtual int ObjectID {
            get {
                object obj = this["ObjectID"];
                // An absent value reads as int.MinValue, the unset marker that Clearance, VisitKey
                // and ClearanceKey check for.
                return obj == null ? int.MinValue : (int)obj;
            }
        }

        /// <summary>
        /// Gets or sets the VisitClearancePairVisitID property.
        /// </summary>
        [PersistentProperty("VisitID", DbType.Int32, IsIndex = false, PrimaryKey = true)]
        [ToolTipText(typeof(VisitClearancePair), "VisitClearancePairVisitIDToolTipText")]
        [Configurable((ConfigurableParams.LocalOnly | ConfigurableParams.UpdatedOnServer))]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int VisitID {
            get {
                object obj = this["VisitID"];
                return obj == null ? int.MinValue : (int)obj;
            }

            set {
                this["VisitID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the VisitClearancePairClearanceID property.
        /// </summary>
        [PersistentProperty("ClearanceID", DbType.Int32, IsIndex = true, PrimaryKey = true)]
        [ToolTipText(typeof(VisitClearancePair), "VisitClearancePairClearanceIDToolTipText")]
        [Configurable((ConfigurableParams.LocalOnly | ConfigurableParams.UpdatedOnServer))]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ClearanceID {
            get {
                object obj = this["ClearanceID"];
                return obj == null ? int.MinValue : (int)obj;
            }

            set {
                // The cache is emptied only when the ID really changes, so writing the same ID
                // again keeps the fetched clearance.
                if (ClearanceID != value) {
                    _clearance = null;
                }

                this["ClearanceID"] = value;
            }
        }

        #endregion
    }
}
