/*
 * Persists a link row between a guard tour and a document, holding the two foreign IDs TourID and
 * DocumentID, and handles its audit entry, validation and sync-conflict messages. The pair
 * normally lives inside a GuardTour aggregate: Validate copies the tour's ObjectID into TourID
 * and, for an unlinked pair whose DocumentID changed, splits it into a fresh pair plus a deleted
 * old one. ObjectAuditInfo fills the base audit array with the tour as partner and the document as
 * member, read through the lazily fetched Document. SyncApplyChangeFailed turns SQL foreign-key
 * errors raised during synchronization into readable messages and proxy conflict objects.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using Microsoft.Synchronization.Data;

    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    [PersistentClass("GuardTourDocumentPair", false),
    ClassDescription(typeof(PersonnelDocumentPair), "PersonnelDocumentPairDescription"), CanMonitor(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [CLSCompliant(false)]
    [LookUpID(typeof(Documents), "DocumentKey", "DocumentID", "ObjectID", "Name")]
    [ForceDirtyOnAggregate]
    [Guid("A42441B9-BF90-47e8-8A53-5CBC4D373148")]
    [UserSelectable(UserSelectableParams.Read, MinimumSupportedVersion = "2.01.0.0")]
    public class GuardTourDocumentPair : DataServiceObject, IGuardTourDocumentPair, ISynchronizationLinkTable
    {
        #region member variables       
        /// <summary>
        /// Cached document behind the Document property; setting DocumentKey clears it so the next
        /// read fetches the document for the new ID.
        /// </summary>
        private IDocuments _document;
        #endregion

        #region Synchronization error Methods

        /// <summary>
        /// Sync failure handler that expects args to be ApplyChangeFailedEnhancedEventArgs. It
        /// starts from an empty message so that, after the foreign-key checks, an empty string
        /// still means no specific text was found and the generic unknown-SQL text is used.
        /// </summary>
        internal static void SyncApplyChangeFailed(Object sender, EventArgs args)
        {

            ApplyChangeFailedEnhancedEventArgs eargs = args as ApplyChangeFailedEnhancedEventArgs;
            eargs.CustomSyncError = "";
            // ex is null when the sync error is not a SqlException; the messages below then use an
            // empty text in place of the SQL message.
            SqlException ex = eargs.SyncEvent.Error as SqlException;

            //Get the conflict causing dso
            DataServiceObject conflictDso = SyncConflictUtilities.returnConflictDso(eargs);

            // Without a conflicting object there are no IDs to name, so only the raw SQL message,
            // or nothing, is reported.
            if (conflictDso == null)
            {
                eargs.CustomSyncError = string.Format(Properties.Resources.SqlErrorWithNoDSO, ex != null ? ex.Message : string.Empty);
                return;
            }

            if (ex != null)
            {
                //Check for a FK Violation and parse the error
                if(ex.Number == 547)
                {
                    // 547 is the SQL Server constraint-conflict error, which covers foreign-key
                    // violations; the constraint name inside the message tells which link failed.
                    // Both names default to the Unknown resource text.
                    string offendingTour = Properties.Resources.Unknown;
                    string offendingDoc = Properties.Resources.Unknown;

                    // The DocumentID constraint failed; the tour is still recorded as the proxy
                    // object, keyed by TourID. Note the argument order: this format takes tour
                    // then document, the TourID branch's format takes document then tour.
                    if (ex.Message.IndexOf("FK_GuardTourDocumentPair_DocumentID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        offendingTour = eargs.GetName(typeof(GuardTour), ((GuardTourDocumentPair)(conflictDso)).TourID);
                        offendingDoc = eargs.GetName(typeof(Documents), ((GuardTourDocumentPair)(conflictDso)).DocumentID);

                        eargs.CustomSyncError = string.Format(Properties.Resources.TourDocumentPairNotReplicated, offendingTour, offendingDoc);
                        eargs.ProxyObject = new ProxyConflictObject(((GuardTourDocumentPair)(conflictDso)).TourID, typeof(GuardTour).FullName);
                        eargs.ProxyConflictName = offendingTour;
                    }
                    else if (ex.Message.IndexOf("FK_GuardTourDocumentPair_TourID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        offendingTour = eargs.GetName(typeof(GuardTour), ((GuardTourDocumentPair)(conflictDso)).TourID);
                        // If no tour name comes back, the numeric TourID is shown instead, e.g.
                        // "42".
                        if (string.IsNullOrEmpty(offendingTour))
                            offendingTour = ((GuardTourDocumentPair)(conflictDso)).TourID.ToString();

                        offendingDoc = eargs.GetName(typeof(Documents), ((GuardTourDocumentPair)(conflictDso)).DocumentID);

                        eargs.CustomSyncError = string.Format(Properties.Resources.TourDocPairNotReplicated, offendingDoc, offendingTour);
                        eargs.ProxyObject = new ProxyConflictObject(((GuardTourDocumentPair)(conflictDso)).TourID, typeof(GuardTour).FullName);
                        eargs.ProxyConflictName = offendingTour;
                    }
                }

                // Reached for errors other than 547 and for 547 errors naming neither constraint,
                // so every SqlException ends with some message.
                if (eargs.CustomSyncError == "")
                {
                    eargs.CustomSyncError = string.Format(Properties.Resources.UnknownSqlError, ex.Message);
                }
            }

        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the document
        /// </summary>
        public Type DocumentType
        {
            get
            {
                return typeof(Documents);
            }
        }

        /// <summary>
        /// Gets or sets the document key.
        /// </summary>
        /// <value>The document key.</value>
        [ToolTipText(typeof(Documents), "PersonnelDocumentPairDocumentObjectKeyToolTipText"),
        UserSelectable(UserSelectableParams.Read, UserSelectableParams.Write),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false),
        Configurable(ConfigurableParams.Export, ConfigurableParams.Import),
        PropertyCacheEnabled("DocumentID")]
        public ObjectKey DocumentKey
        {
            get
            {
                // A DocumentID of 0 or the int.MinValue unset marker both give a key with ID 0
                // rather than the raw value; e.g. DocumentID 7 gives the key (Documents, 7),
                // int.MinValue gives (Documents, 0).
                return (this.DocumentID != 0) && (this.DocumentID != int.MinValue) ? new ObjectKey(DocumentType, DocumentID) : new ObjectKey(DocumentType, 0);
            }
            set
            {
                // A key with null Values clears the link to 0; otherwise its first value is taken
                // as the ID, so that value must be a boxed int or the cast throws.
                if (value.Values == null)
                {
                    this.DocumentID = 0;
                }
                else
                {
                    this.DocumentID = (int)value.Values[0];
                }

                // Dropping the cached document forces Document to load the newly keyed object on
                // its next read.
                _document = null;
            }
        }

        public IDocuments Document
        {
            get
            {
                // Loaded once and cached: a positive DocumentID fetches the stored document, while
                // 0 or int.MinValue creates a new blank Documents object. Results are cast with
                // as, so a result that is not an IDocuments leaves _document null and the lookup
                // repeats on later reads.
                if (_document == null)
                {
                    if (DocumentID > 0)
                    {
                        _document = ClientServerConnection.Instance.FindObject(DocumentKey, false) as IDocuments;
                    }
                    else
                    {
                        _document = ClientServerConnection.Instance.CreateObject(DocumentType) as IDocuments;
                    }
                }

                return _document;
            }
        }

        [PersistentProperty("TourID", System.Data.DbType.Int32, PrimaryKey = false, IsIndex = true),
        ToolTipText(typeof(PersonnelDocumentPair), "PersonnelDocumentPairPersonnelIDToolTipText"),
        Configurable(ConfigurableParams.Export),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int TourID
        {
            get
            {
                // An absent value reads as int.MinValue, the unset marker; Parent passes that
                // value straight to FindObject.
                object obj = this["TourID"];

                if (obj == null)
                    return int.MinValue;

                return (int)obj;
            }
            set
            {
                this["TourID"] = value;
            }
        }

        [PersistentProperty("DocumentID", System.Data.DbType.Int32, PrimaryKey = false, IsIndex = true),
        ToolTipText(typeof(PersonnelDocumentPair), "PersonnelDocumentPairDocumentIDToolTipText"),
        Configurable(ConfigurableParams.Export),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int DocumentID
        {
            get
            {
                // int.MinValue stands for unset here; Validate rejects it through its <= 0 check
                // and DocumentKey maps it to 0.
                object obj = this["DocumentID"];

                if (obj == null)
                    return int.MinValue;

                return (int)obj;
            }
            set
            {
                this["DocumentID"] = value;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds the audit entry from the base array, then overwrites slots so the entry reads as
        /// a document linked to its guard tour. It returns null, meaning no entry, when the base
        /// gives none, when the owning aggregate is being deleted, or on XML, invalid-operation or
        /// argument errors; it falls back to the plain base entry when there is no GuardTour parent
        /// or a DataServiceException occurs.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties,
            bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // This first call passes false for reserved and only decides whether an entry exists;
            // each fallback below calls the base again with the caller's reserved value.
            object[] result = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                enableFieldAudit, enableNoDetailAudit, false);

            if (result == null)
                return null;

            GuardTour parentGuardTour = null;

            // Need Document name to create audit log string
            if (Aggregate != null)
            {
                // A pair whose aggregate is being deleted writes no entry of its own.
                if (Aggregate.MarkForDeletion)
                    return null;

                parentGuardTour = Aggregate as GuardTour;

                if (parentGuardTour == null)
                    return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                        enableFieldAudit, enableNoDetailAudit, reserved);

                if (DocumentKey == null)
                    return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                    enableFieldAudit, enableNoDetailAudit, reserved);
            }

            bool detailedAudit = CCureSystemVariables.GetSystemVariableBool("Audit", "EnablePersonnelFieldAuditing", false);

            // Also catches pairs with no aggregate at all, which would otherwise reach the
            // tour-specific code with a null parent.
            if (parentGuardTour == null)
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                    enableFieldAudit, enableNoDetailAudit, reserved);

            try
            {
                // Reading Document may query or create a document object, which is why these reads
                // sit inside the try.
                string guardTourName = parentGuardTour.Name;
                string documentName = Document.Name;

                int guardTourPartitionID = parentGuardTour.PartitionID;
                int documentPartitionID = Document.PartitionID;


                // UTC time goes into slot 3 and local server time is set through the helper, so
                // the entry carries the moment of this call rather than the base's values.
                result[3] = DateTime.UtcNow;
                AuditLogMessageHelp.SetServerDateTime(result, DateTime.Now);
                result[2] = CoreEnvironment.MachineName;

                // Setup the msgLogContext (Association Partner)
                result[13] = guardTourName;
                result[11] = parentGuardTour.ClassType.FullName;
                result[12] = parentGuardTour.GUID;

                // Set PartitionName
                if (guardTourPartitionID > 0)
                {
                    result[19] = guardTourPartitionID;
                    result[18] = guardTourPartitionID;
                }

                 // Creating the pair is logged as a reference added to the tour; every other
                 // message type counts as an object change.
                 string auditTransactionType = ObjectEditOperation.ObjectChanged.ToString();
            if (messageType.Equals(AuditLogMessageTypes.ObjectCreated.ToString()))
            {
                auditTransactionType = ObjectEditOperation.ReferenceAdded.ToString();
            }
            result[24] = auditTransactionType;

                // Setup the msgLogContext (Member)
                result[14] = DocumentType.FullName;
                result[15] = Document.GUID;

                // Set PartitionName
                if (documentPartitionID > 0)
                {
                    result[20] = documentPartitionID;
                }

                // A named document stores its name and uses format 1000100; an empty name blanks
                // slot 16 and uses 1000102, both combined with the transaction type.
                if (documentName.Length > 0)
                {
                    result[16] = Document.Name;
                    result[5] = JournalFormatObjects.FormatId(auditTransactionType, 1000100);
                }
                else
                {
                    result[16] = "";
                    result[5] = JournalFormatObjects.FormatId(auditTransactionType, 1000102);
                }

                // Slots 8 and 9 are reset to an empty string and Guid.Empty, overwriting whatever
                // the base put there.
                result[8] = "";
                result[9] = Guid.Empty;
            }
            catch (DataServiceException)
            {
                // A data-service failure while reading the tour or document falls back to the
                // plain base entry, whereas the three catches below suppress the entry.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                    enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (XmlException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Does nothing for a pair outside an aggregate. Otherwise it requires a positive
        /// DocumentID, so 0 and the int.MinValue marker both throw
        /// PersonnelDocumentLinkNotSpecified, and under a guard tour it overwrites TourID with the
        /// tour's ObjectID so the link points at its owner.
        /// </summary>
        protected override void Validate()
        {

            if (this.Aggregate != null)
            {
                if (DocumentID <= 0)
                {
                    throw new DataServiceException(new CrossFireServiceFault(this.GetType(), "PersonnelDocumentLinkNotSpecified"));
                }

                if (this.Aggregate is IGuardTour)
                {
                    TourID = (this.Aggregate as IGuardTour).ObjectID;

                    // Do Server Validation
                    DoAppServerValidation();
                }

                //Create a seperate Personnel Document Pair to as a a ""Branch"" in case the user has switched the FK associations around.
                if (this.State == ObjectState.Unlinked)
                {
                    // An unlinked pair whose DocumentID changed is split in two: a new pair with
                    // the current IDs is added, while this one goes back to its old DocumentID and
                    // is marked for deletion.
                    GuardTourDocumentPair childPair = ClientServerConnection.Instance.CreateObject(typeof(GuardTourDocumentPair)) as GuardTourDocumentPair;
                    // The replacement pair copies the IDs as they stand now, before any revert
                    // below.
                    childPair.TourID = TourID;
                    childPair.DocumentID = DocumentID;

                    // Handle the DocumentID
                    if (ChangedPropertyDictionary.ContainsKey("DocumentID"))
                    {
                        // Example: tour 5 with a pair switched from document 3 to 9 ends with a
                        // new pair (5, 9) added to the tour's container and this pair reverted to
                        // (5, 3) and marked for deletion. OldValue must be a boxed int for the
                        // cast.
                        PropertyChangedEventArgs obj = ChangedPropertyDictionary["DocumentID"];
                        // Only done when DocumentID changed; otherwise this pair keeps the new IDs,
                        // is not deleted and no second pair is added.
                        DocumentID = (int)obj.OldValue;
                        MarkForDeletion = true;
                        ((this.Aggregate as IGuardTour)).Container.Add(childPair);
                    }
                }
            }
        }

        private bool DoAppServerValidation()
        {
            return true;
        }

        /// <summary>
        /// Copies only the two link IDs; ObjectID and the cached document are not carried over. The
        /// target must implement IGuardTourDocumentPair, since the as-cast result is used without a
        /// null check.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IGuardTourDocumentPair pair = newObject as IGuardTourDocumentPair;

            pair.DocumentID = this.DocumentID;
            pair.TourID = this.TourID;

        }

        #endregion Methods
        #region IGuardTourDocumentPair Members


        /// <summary>
        /// Returns the owning tour, loading it by TourID and storing it as Aggregate when none is
        /// set, so later reads reuse it; a lookup result that is not a DataServiceObject leaves
        /// Aggregate null and the property returns null.
        /// </summary>
        public IGuardTour Parent
        {
            get
            {
                if (Aggregate == null)
                    Aggregate = ClientServerConnection.Instance.FindObject(typeof(GuardTour), new object[] { TourID }, false) as DataServiceObject;
                return Aggregate as IGuardTour;
            }
        }

        #endregion

        #region ISynchronizationLinkTable Members

        DataServiceObject ISynchronizationLinkTable.NewLinkForMaster
        {
            get
            {
                // The pair itself is handed back as the link the synchronization layer uses for
                // the master row.
                return this;
            }
        }

        #endregion

        #region IObject Members

        [ToolTipText(typeof(PersonnelDocumentPair), "PersonnelDocumentPairObjectIDToolTipText"),
        PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false),
        ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // ObjectID is database-generated and has no setter; before the row is stored it
                // reads as 0, unlike the int.MinValue default of TourID and DocumentID.
                object obj = this["ObjectID"];

                if (obj == null)
                    return 0;

                return (int)obj;
            }
        }

        #endregion

    }
}
