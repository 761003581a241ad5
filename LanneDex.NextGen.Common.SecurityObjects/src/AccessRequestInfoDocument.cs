/*
 * Defines the document classes tied to access requests and visit sites, and the persisted link row
 * between a visit site and a document. AccessRequestInfoDocument copies its name on copy and
 * forces its owner GUID to match its aggregate request. VisitSiteDocumentPair keeps only ObjectID,
 * VisitSiteID and DocumentID in its indexed store. The key properties, the cached Document and
 * Parent are all derived from those IDs. Its Validate fills the visit site ID from the aggregate,
 * and for a new pair it adds a fresh pair to the visit site's container. A static sync handler
 * turns SQL failures on this row into readable conflict messages.
 */
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;


namespace LanneDex.NextGen.Common.SecurityObjects
{
    [CanMonitor(false)]
    [ConfigurableClassAttribute(LocalityType = ConfigurableClassLocalityType.LocalAdd, ExistOnMAS = false, IsGroupable = false)]
    public class AccessRequestInfoDocument : DocumentPrivateBase, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {
        /// <summary>
        /// newObject must implement IDocuments, or the cast yields null and setting Name fails.
        /// Name is written before base.CopyTo runs.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IDocuments document = newObject as IDocuments;

            document.Name = this.Name;
            base.CopyTo(document);
        }

        protected override void Validate()
        {
            // An owner GUID on an access-request document that differs from the aggregate
            // request's GUID is replaced with it.
            if (this.Aggregate != null && this.Aggregate is AccessRequestInfo)
            {
                // The GUID is written only when it differs, so a document already matching its
                // request is left untouched.
                if (this.OwnerGUID != (this.Aggregate as AccessRequestInfo).GUID)
                {
                    this.OwnerGUID = (this.Aggregate as AccessRequestInfo).GUID;
                }
            }
        }
    }

    /// <summary>
    /// Declares no members of its own, so it behaves exactly as DocumentPrivateBase apart from its
    /// attributes and the IImportable marker.
    /// </summary>
    [CanMonitor(false)]
    [ConfigurableClassAttribute(LocalityType = ConfigurableClassLocalityType.LocalAdd, ExistOnMAS = false, IsGroupable = false)]
    public class VisitSiteDocument : DocumentPrivateBase, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {

    }

    /// <summary>
    /// Each instance is one link between a visit site and a document, persisted under the
    /// VisitSiteDocumentPair name, with the two integer IDs as its only stored data besides
    /// ObjectID.
    /// </summary>
    [CLSCompliant(false)]
    [ForceDirtyOnAggregate]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Documents), "DocumentKey", "DocumentID", "ObjectID", "Name")]
    [LookUpID(typeof(VisitSite), "VisitSiteKey", "VisitSiteID", "ObjectID", "Name")]
    [ConfigurableClassAttribute(LocalityType = ConfigurableClassLocalityType.LocalAdd, ExistOnMAS = false, IsGroupable = false)]
    [System.Runtime.InteropServices.Guid("f87a33c1-b7f9-464a-a6e4-dad9d9752e75")]
    [PersistentClass("VisitSiteDocumentPair", false)]
    [ClassDescription(typeof(VisitSiteDocumentPair), "VisitSiteDocumentPairDescription")]
    [System.Runtime.Serialization.DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class VisitSiteDocumentPair : DataServiceObject, IVisitSiteDocumentPair, IDocumentOwnerPair, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, ISynchronizationLinkTable
    {
        /// <summary>
        /// Cache read by Document. The DocumentKey setter clears it, but setting DocumentID
        /// directly leaves an already loaded document in place.
        /// </summary>
        private IDocuments _document = null;

        /// <summary>
        /// args must be an ApplyChangeFailedEnhancedEventArgs. CustomSyncError is reset to an empty
        /// string first so the check further down can tell whether a specific message was set. With
        /// no conflicting object, a generic message is built from the error text, or from an empty
        /// string if there is no error. A non-SQL error that has an object leaves the message
        /// empty.
        /// </summary>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            ApplyChangeFailedEnhancedEventArgs e = args as ApplyChangeFailedEnhancedEventArgs;
            e.CustomSyncError = "";
            System.Data.SqlClient.SqlException sqlArg = e.SyncEvent.Error as System.Data.SqlClient.SqlException;
            DataServiceObject dso = SyncConflictUtilities.returnConflictDso(e);
            if (dso == null)
            {
                e.CustomSyncError = string.Format(Properties.Resources.SqlErrorWithNoDSO, e.SyncEvent.Error != null ? e.SyncEvent.Error.Message : string.Empty);
            }
            else if (sqlArg != null)
            {
                // 547 is SQL Server's constraint-conflict number. The constraint name inside the
                // message text decides which side of the link was missing. For example, a message
                // naming FK_VisitSiteDocumentPair_DocumentID takes the first branch.
                if (sqlArg.Number == 547) // Referential Integrity Error
                {
                    string visitsitename = Properties.Resources.Unknown;
                    string docname = Properties.Resources.Unknown;
                    if (sqlArg.Message.IndexOf("FK_VisitSiteDocumentPair_DocumentID", StringComparison.OrdinalIgnoreCase) >= 0) // Document not replicated
                    {
                        visitsitename = e.GetName(typeof(VisitSite), ((IVisitSiteDocumentPair)dso).VisitSiteID);
                        docname = e.GetName(typeof(LanneDex.CrossFire.Common.Objects.Documents), ((VisitSiteDocumentPair)dso).DocumentID);
                        // Formatted with the visit site name first and the document name second.
                        // The proxy conflict object is the visit site in both branches.
                        e.CustomSyncError = string.Format(Properties.Resources.VisitSiteDocPairNotReplicated, visitsitename, docname);
                        e.ProxyObject = new ProxyConflictObject(((VisitSiteDocumentPair)dso).VisitSiteID, typeof(VisitSite).FullName);
                        e.ProxyConflictName = visitsitename;
                    }
                    else if (sqlArg.Message.IndexOf("FK_VisitSiteDocumentPair_VisitSiteID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        visitsitename = e.GetName(typeof(VisitSite), ((IVisitSiteDocumentPair)dso).VisitSiteID);
                        // A visit site that cannot be named falls back to its numeric ID, so the
                        // message never shows an empty site name.
                        if (string.IsNullOrEmpty(visitsitename))
                            visitsitename = ((IVisitSiteDocumentPair)dso).VisitSiteID.ToString();

                        docname = e.GetName(typeof(LanneDex.CrossFire.Common.Objects.Documents),((VisitSiteDocumentPair)dso).DocumentID);
                        // Uses the same resource as the document branch but with the arguments in
                        // the opposite order, document name first.
                        e.CustomSyncError = string.Format(Properties.Resources.VisitSiteDocPairNotReplicated, docname, visitsitename);
                        e.ProxyObject = new ProxyConflictObject(((VisitSiteDocumentPair)dso).VisitSiteID, typeof(VisitSite).FullName);
                        e.ProxyConflictName = visitsitename;
                    }
                }

                // Reached by every SQL error whose branch set no message, including a 547 that
                // names some other constraint.
                if (e.CustomSyncError == "")
                {
                    //Unknown error
                    e.CustomSyncError = string.Format(Properties.Resources.UnknownSqlError, sqlArg.Message);
                }
            }
        }

        #region IDocumentOwnerPair Members

        /// <summary>
        /// Fixed type used to build DocumentKey and to create a blank document in Document.
        /// </summary>
        public Type DocumentType
        {
            get { return typeof(LanneDex.CrossFire.Common.Objects.Documents); }
        }

        /// <summary>
        /// Alias that lets IDocumentOwnerPair callers read and write DocumentID.
        /// </summary>
        public int OwnerID
        {
            get { return this.DocumentID; }
            set { DocumentID = value; }
        }

        #endregion

        #region Delegates + Properties
        [UserSelectable(UserSelectableParams.Advanced), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipTextAttribute(typeof(VisitSiteDocument), "VisitSiteDocumentPairDocumentObjectKeyToolTipText")]
        [PropertyCacheEnabled("DocumentID")]
        [Configurable(ConfigurableParams.All | ConfigurableParams.Lookup)]
        public ObjectKey DocumentKey
        {
            get
            {
                // Both 0 and int.MinValue, the getter's value when DocumentID is unset, produce a
                // key with ID 0.
                if (this.DocumentID != 0 && this.DocumentID != int.MinValue)
                {
                    return new ObjectKey(DocumentType, this.DocumentID);
                }
                return new ObjectKey(DocumentType, 0);
            }
            set
            {
                // A key with null Values clears the link to 0. Otherwise its first value must be a
                // boxed int, or the cast throws. The cache is dropped so Document reloads for the
                // new ID.
                if (value.Values == null)
                {
                    this.DocumentID = 0;
                }
                else
                {
                    this.DocumentID = (int)value.Values[0];
                }
                _document = null;
            }
        }



        [UserSelectable(UserSelectableParams.Standard), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("VisitSiteID")]
        [Configurable(ConfigurableParams.Key | ConfigurableParams.Lookup)]
        [ToolTipTextAttribute(typeof(VisitSite), "DocumentVisitSiteKeyToolTipText")]
        public ObjectKey VisitSiteKey
        {
            get
            {
                if (this.VisitSiteID != 0 && this.VisitSiteID != int.MinValue)
                {
                    return new ObjectKey(typeof(VisitSite), this.VisitSiteID);
                }
                return new ObjectKey(typeof(VisitSite), 0);
            }
            set
            {
                // Same mapping as DocumentKey, but there is no cached visit site to clear.
                if (value.Values == null)
                {
                    VisitSiteID = 0;
                }
                else
                {
                    VisitSiteID = ((int)value.Values.GetValue(0));
                }
            }
        }

        public IDocuments Document
        {
            get
            {
                // Lazily resolved. A positive DocumentID is looked up through its key. A zero or
                // unset ID creates a new Documents object, and that object stays cached. If the
                // lookup returns null, nothing is cached and the next read searches again.
                if (this._document == null)
                {
                    if (this.DocumentID > 0)
                    {
                        _document = ClientServerConnection.Instance.FindObject(this.DocumentKey, false) as IDocuments;
                    }
                    else
                    {
                        this._document = ClientServerConnection.Instance.CreateObject(this.DocumentType) as IDocuments;
                    }
                }

                return this._document;
            }
        }

        #endregion

        #region Object methods

        [PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(VisitSiteDocumentPair), "VisitSiteDocumentPairObjectIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
        }



        [PersistentProperty("VisitSiteID", System.Data.DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(VisitSiteDocumentPair), "VisitSiteDocumentPairVisitSiteIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [Configurable(ConfigurableParams.All)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowAuditDetailPopulationInMessageDescription)]
        public virtual int VisitSiteID
        {
            get
            {
                // Unset reads as int.MinValue rather than 0, which is why the key getters test for
                // both values.
                object value = this["VisitSiteID"];
                if (value == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
            set
            {
                this["VisitSiteID"] = value;
            }
        }

        [PersistentProperty("DocumentID", System.Data.DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(VisitSiteDocumentPair), "VisitSiteDocumentPairDocumentIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [Configurable(ConfigurableParams.All)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowAuditDetailPopulationInMessageDescription)]
        public virtual int DocumentID
        {
            get
            {
                // The same int.MinValue sentinel applies. Validate rejects any DocumentID that is
                // not positive, including this one.
                object value = this["DocumentID"];
                if (value == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
            set
            {
                this["DocumentID"] = value;
            }
        }

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // No audit information is produced for a pair whose parent is being deleted.
            if (this.IsParentDeleted())
            {
                return null;
            }

            // args is passed by ref, so the base call below audits the substituted lookup values
            // rather than the raw IDs.
            this.SubstituteLookupAuditInfo(messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // After the base builds the info, the document reference is adjusted using the
            // document key and its Name property.
            this.AdjustReferenceInfo(auditInfo, this.DocumentKey, "Name", "Name");

            return auditInfo;
        }

        /// <summary>
        /// Validation runs only for a pair attached to an aggregate. The document check comes
        /// first, so a missing document throws before any ID is copied or any pair is added.
        /// </summary>
        protected override void Validate()
        {
            if (Aggregate != null)
            {
                if (DocumentID <= 0)
                {
                    throw new DataServiceException(new LanneDex.CrossFire.Common.Core.CrossFireServiceFault(this.GetType(), "VisitSiteDocumentLinkNotSpecified"));
                }

                // The visit site's ObjectID is copied and the partition is checked only when the
                // aggregate is a visit site, this pair is not marked for deletion, and the site's
                // PartitionID is not among its pending changes.
                if (Aggregate is IVisitSite && State != ObjectState.MarkedForDeletion && Aggregate is DataServiceObject && !((DataServiceObject)Aggregate).ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    this.VisitSiteID = ((Aggregate as IVisitSite)).ObjectID;
                    this.DoAppServerValidation();
                }

                // A new pair is reissued as a fresh pair carrying the current IDs, and that fresh
                // pair is what gets added to the visit site's container.
                if (State == ObjectState.New)
                {
                    VisitSiteDocumentPair pair = ClientServerConnection.Instance.CreateObject(typeof(VisitSiteDocumentPair)) as VisitSiteDocumentPair;
                    pair.VisitSiteID = this.VisitSiteID;
                    pair.DocumentID = this.DocumentID;

                    // When DocumentID was changed, this instance is put back to its old document
                    // and marked for deletion. OldValue must then be a boxed int, or the cast
                    // throws.
                    if (this.ChangedPropertyDictionary.ContainsKey("DocumentID"))
                    {
                        PropertyChangedEventArgs property = this.ChangedPropertyDictionary["DocumentID"];
                        DocumentID = (int)property.OldValue;
                        MarkForDeletion = true;
                    }

                    (Aggregate as IVisitSite).Container.Add(pair);
                }
            }
        }

        /// <summary>
        /// The result is always true, and Validate ignores it. Only the helper call can signal a
        /// partition mismatch.
        /// </summary>
        private bool DoAppServerValidation()
        {
            AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(((Aggregate as IVisitSite).PartitionID), "VisitSite", this.DocumentKey);
            return true;
        }

        /// <summary>
        /// Copies just the two link IDs. base.CopyTo is not called, and newObject must implement
        /// IVisitSiteDocumentPair.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IVisitSiteDocumentPair newPair = newObject as IVisitSiteDocumentPair;
            newPair.DocumentID = this.DocumentID;
            newPair.VisitSiteID = this.VisitSiteID;
        }

        public IVisitSite Parent
        {
            get
            {
                // A missing aggregate is looked up by VisitSiteID and stored as the Aggregate, so
                // later calls reuse it. The result is null when no IVisitSite is found.
                if (this.Aggregate == null)
                {
                    Aggregate = ClientServerConnection.Instance.FindObject(typeof(VisitSite), new object[] { this.VisitSiteID }, false) as DataServiceObject;
                }

                return this.Aggregate as IVisitSite;
            }
        }

        public override int PerformCustomDelete()
        {
            // Returns 1 when the aggregate's delete handles its container and -1 otherwise, the
            // same condition that DeleteHandlesContainer reports.
            if (Aggregate != null && Aggregate.DeleteHandlesContainer)
                return 1;
            else
                return -1;
        }

        public override bool DeleteHandlesContainer
        {
            get { return Aggregate != null && Aggregate.DeleteHandlesContainer; }
        }

        #endregion

        #region ISynchronizationLinkTable Members

        /// <summary>
        /// For synchronization, the pair itself serves as the new link for its master.
        /// </summary>
        DataServiceObject ISynchronizationLinkTable.NewLinkForMaster
        {
            get
            {
                return this;
            }
        }

        #endregion
    }
}
