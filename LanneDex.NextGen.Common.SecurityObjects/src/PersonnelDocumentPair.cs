/*
 * Stores and maintains the link between one personnel record and one document by holding their
 * numeric IDs. The key properties turn those IDs into object keys, and `Document` loads the linked
 * document lazily and caches it. `Validate` runs only when a parent personnel aggregate is set: it
 * rejects a missing document, copies the parent's ID into the pair, and turns a change of
 * DocumentID into a deletion of the old pair plus a new pair added to the parent's container. The
 * audit override rewrites the base journal entry so it is filed under the parent personnel. The
 * static sync handler turns SQL constraint failures into readable messages.
 */
using System;
using System.Data;
using System.Collections;
using System.Xml.Serialization;
using System.Timers;

using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [UserSelectable(UserSelectableParams.Searchable, MinimumSupportedVersion = "2.01.0.0" )]
    [ForceDirtyOnAggregate]
    [LookUpID(typeof(Documents), "DocumentKey", "DocumentID", "ObjectID", "Name")]
    [LookUpID(typeof(Personnel), "PersonnelKey", "PersonnelID", "ObjectID", "Name")]
    [Guid("A42441B9-BF90-47e8-8A53-5CBC4D373148")]
    [PersistentClass("PersonnelDocumentPair", false)]
    [ClassDescription(typeof(PersonnelDocumentPair), "PersonnelDocumentPairDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [CLSCompliant(false)]
    public class PersonnelDocumentPair : DataServiceObject, IPersonnelDocumentPair, ISynchronizationLinkTable
    {
        private IDocuments _document = null;

        /// <summary>
        /// Handles sync apply failures on the SQL client, which are generally
        /// caused by database constraints.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // The args are cast to the enhanced type, which carries the conflict object, the name
            // lookups and the fields this handler writes back.
            ApplyChangeFailedEnhancedEventArgs e = args as ApplyChangeFailedEnhancedEventArgs;
            // Starting from an empty string lets the check at the end tell whether one of the
            // constraint branches below wrote a message.
            e.CustomSyncError = ""; //so that we can continue while gathering required data

            SqlException sqlExp = e.SyncEvent.Error as SqlException;
            
            DataServiceObject serverDSO = SyncConflictUtilities.returnConflictDso(e);
            if (serverDSO == null)
            {
                // With no server object, there are no IDs to look up names from, so only the raw
                // error text is reported, or an empty string when the event has no error.
                e.CustomSyncError = String.Format(Properties.Resources.SqlErrorWithNoDSO, e.SyncEvent.Error != null ? e.SyncEvent.Error.Message : String.Empty);
                return;
            }
            else if (sqlExp != null)
            {
                // SQL Server error 547 is raised for constraint violations; the constraint name
                // inside the message text decides which branch applies.
                if (sqlExp.Number == 547) //FK constraint
                {
                    String personnelName = Properties.Resources.Unknown;
                    String documentName = Properties.Resources.Unknown;

                    // Both branches set the proxy object from PersonnelID with the Personnel type
                    // name, so the conflict is tied to the person in either case.
                    if (sqlExp.Message.IndexOf("FK_PersonnelDocumentPair_DocumentID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        personnelName = e.GetName(typeof(Personnel), ((IPersonnelDocumentPair)serverDSO).PersonnelID);
                        documentName = e.GetName(typeof(Documents), ((PersonnelDocumentPair)serverDSO).DocumentID);
                        e.CustomSyncError = String.Format(Properties.Resources.PersonnelDoumentPairNotReplicated, personnelName, documentName);
                        e.ProxyObject = new ProxyConflictObject(((PersonnelDocumentPair)serverDSO).PersonnelID, typeof(Personnel).FullName);
                        e.ProxyConflictName = personnelName;
                    }
                    else if (sqlExp.Message.IndexOf("FK_PersonnelDocumentPair_PersonnelID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Here the lookup result can be empty, and the raw PersonnelID is shown
                        // instead; for example, ID 42 with no name found gives "42".
                        personnelName = e.GetName(typeof(Personnel), ((IPersonnelDocumentPair)serverDSO).PersonnelID);
                        if (string.IsNullOrEmpty(personnelName))
                        {
                            personnelName = ((IPersonnelDocumentPair)serverDSO).PersonnelID.ToString();
                        }
                        documentName = e.GetName(typeof(Documents), ((PersonnelDocumentPair)serverDSO).DocumentID);
                        // This resource gets the document name first and the personnel name
                        // second, the reverse of the document-constraint branch.
                        e.CustomSyncError = String.Format(Properties.Resources.PersonnelDocPairNotReplicated, documentName, personnelName);
                        e.ProxyObject = new ProxyConflictObject(((PersonnelDocumentPair)serverDSO).PersonnelID, typeof(Personnel).FullName);
                        e.ProxyConflictName = personnelName;
                    }
                }
                // This is reached for any SQL error number other than 547, and for a 547 whose
                // message names neither constraint. A non-SQL error with a server object leaves
                // the message empty.
                if (e.CustomSyncError == "")//not able to return anything on this sql error.
                {
                    e.CustomSyncError = String.Format(Properties.Resources.UnknownSqlError, sqlExp.Message);
                }
            }
        }

        /// <summary>
        /// The one Documents type used both when building keys and when creating a blank document.
        /// </summary>
        public Type DocumentType
        {
            get
            {
                return typeof(Documents); 
            }
        }

        [UserSelectable(UserSelectableParams.Required)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Documents), "PersonnelDocumentPairDocumentObjectKeyToolTipText")]
        [PropertyCacheEnabled("DocumentID")]
        [ConfigurableAttribute(ConfigurableParams.Display | ConfigurableParams.ThumbnailDisplay)]
        public ObjectKey DocumentKey
        {
            get
            {
                // The getter returns int.MinValue when DocumentID was never stored, so both that
                // and 0 give a key holding 0.
                if (DocumentID != 0 && DocumentID != int.MinValue)
                {
                    return new ObjectKey(DocumentType, DocumentID);
                }
                else
                {
                    return new ObjectKey(DocumentType, 0);
                }
            }
            set
            {
                // A key with no values clears the link to 0; otherwise only the first key value is
                // used as the ID.
                if (value.Values == null)
                {
                    DocumentID = 0;
                }
                else
                {
                    DocumentID = (int)value.Values[0];
                }

                // Dropping the cached document makes the next read of Document fetch the newly
                // linked one.
                _document = null;
            }
            // No backing store here.
        }

        [UserSelectable(UserSelectableParams.Visible)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("PersonnelID")]
        [Configurable]
        [ToolTipText(typeof(Personnel), "DocumentPersonnelKeyToolTipText")]
        public ObjectKey PersonnelKey
        {
            get
            {
                // The same rule as DocumentKey: an unset ID (int.MinValue) and 0 both give a key
                // holding 0.
                if (PersonnelID != 0 && PersonnelID != int.MinValue)
                {
                    return new ObjectKey(typeof(Personnel), PersonnelID);
                }
                else
                {
                    return new ObjectKey(typeof(Personnel), 0);
                }
            }
            set
            {
                if (value.Values == null)
                {
                    PersonnelID = 0;
                }
                else
                {
                    PersonnelID = (int)value.Values[0];
                }
            }
            // No backing store here.
        }

        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(PersonnelDocumentPair), "PersonnelDocumentPairObjectIDToolTipText")]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ObjectID
        {
            // ObjectID is generated by storage, has no setter, and reads 0 until a value exists.
            get { object x = this["ObjectID"]; if (x == null) return 0; else return (int)x; }
        }

        [PersistentProperty("PersonnelID", DbType.Int32, PrimaryKey = false, IsIndex = true)]
        [ToolTipText(typeof(PersonnelDocumentPair), "PersonnelDocumentPairPersonnelIDToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [Configurable(ConfigurableParams.LocalConfig)]

        public virtual int PersonnelID
        {
            // int.MinValue means "never set", as distinct from an explicit 0; Validate and the key
            // getters rely on this.
            get { object x = this["PersonnelID"]; if (x == null) return int.MinValue; else return (int)x; }
            set { this["PersonnelID"] = value; }
        }

        [PersistentProperty("DocumentID", DbType.Int32, PrimaryKey = false, IsIndex = true)]
        [ToolTipText(typeof(PersonnelDocumentPair), "PersonnelDocumentPairDocumentIDToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [Configurable(ConfigurableParams.LocalConfig)]
        public virtual int DocumentID
        {
            get { object x = this["DocumentID"]; if (x == null) return int.MinValue; else return (int)x; }
            set { this["DocumentID"] = value; }
        }

        /// <summary>
        /// Document associated with this personnel document pair.
        /// </summary>
        public IDocuments Document
        {
            get
            {
                // The document is resolved once and cached; the DocumentKey setter clears the
                // cache.
                if (_document == null)
                {
                    if (DocumentID > 0)
                    {
                        _document = ClientServerConnection.Instance.FindObject(DocumentKey, false) as IDocuments;
                    }
                    else
                    {
                        // For an ID that is 0, negative or unset, a new blank Documents object is
                        // created instead of being looked up.
                        _document = ClientServerConnection.Instance.CreateObject(DocumentType) as IDocuments;
                    }
                }
                return _document;
            }
        }

        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // The base entry is built first with reserved forced to false. If it returns null
            // there is nothing to journal.
            Object[] lj = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);
            if (lj == null)
            {
                return null;
            }
            // if the personnel is marked for deletion then the pair will also be deleted.  No need to add an event.
            Personnel personnel = null;

            // With no Aggregate, personnel stays null and the plain base journal entry is
            // returned.
            if (Aggregate != null)
            {
                // When the parent personnel is being deleted, the pair is deleted with it, so no
                // separate entry is written.
                if ( Aggregate.MarkForDeletion )
                {
                    return null;
                }

                personnel = Aggregate as Personnel;
                
                if ( personnel == null )
                {
                    // A parent that is not a Personnel gets the ordinary entry, built again with
                    // the caller's reserved value.
                    return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
                }
                if (this.DocumentKey == null)
                {
                    return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
                }
            }

            // Reached with no Aggregate, so the plain entry is returned.
            if (personnel == null)
            {
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }

            bool bEnablePersonnelFieldAuditing = CCureSystemVariables.GetSystemVariableBool("Audit", "EnablePersonnelFieldAuditing", false);

            try
            {
                // The names and partitions are read before any slot is written. A lookup failure
                // here hits the catch blocks below while the entry is still untouched.
                String personnelName = personnel.Name;
                String documentName = Document.Name;
                int personnelPartitionID = personnel.PartitionID;
                int documentPartitionID = Document.PartitionID;

                // The slots below overwrite the base entry so that it names the personnel as the
                // main object and the document as the linked one.
                lj[3] = DateTime.UtcNow;
                AuditLogMessageHelp.SetServerDateTime(lj, DateTime.Now);

                lj[2] = CoreEnvironment.MachineName;
                lj[13] = personnelName;
                lj[11] = personnel.ClassType.FullName;
                lj[12] = personnel.GUID;

                // Partition slots are filled only for a positive partition ID; otherwise the base
                // entry's values stay.
                if (personnelPartitionID > 0)
                {
                    lj[19] = personnelPartitionID;
                    lj[18] = personnelPartitionID;
                }

                ObjectEditOperation operation = ObjectEditOperation.Link;

                // Any message type other than "ObjectCreated" is logged as a Link operation.
                if (messageType.Equals("ObjectCreated"))
                {
                    operation = ObjectEditOperation.ObjectCreated;
                }

                lj[24] = operation.ToString();

                lj[14] = typeof( Documents ).FullName;
                lj[15] = Document.GUID;
                
                if (documentPartitionID > 0)
                {
                    lj[20] = documentPartitionID;
                }

                // An empty document name selects a different format ID and writes an empty name
                // into the slot.
                if (documentName.Length > 0)
                {
                    lj[16] = Document.Name;
                    lj[5] = JournalFormatObjects.FormatId(operation.ToString(), 1000100);
                }
                else
                {
                    lj[16] = "";
                    lj[5] = JournalFormatObjects.FormatId(operation.ToString(), 1000102);
                }

                lj[8] = "";
                lj[9] = Guid.Empty;      // we are not interested in the operator ID here
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException)
            {
                // A data service failure while reading the related objects falls back to the
                // unmodified base entry.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                // These other failures drop the journal entry entirely instead of writing a
                // partial one.
                return null;
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
            catch (System.ArgumentException)
            {
                return null;
            }

            return lj;
        }

        /// <summary>
        /// All checks apply only to a pair owned by an aggregate; a free-standing pair passes
        /// unchanged.
        /// </summary>
        protected override void Validate()
        {
            if (Aggregate != null)
            {
                // The test catches both an explicit 0 and the unset int.MinValue, so a pair cannot
                // be saved without a document.
                if ( DocumentID <= 0 )
                {
                    throw new DataServiceException(new CrossFireServiceFault(this.GetType(), "PersonnelDocumentLinkNotSpecified"));
                }
                
                // For existing pairs whose parent is not changing PartitionID, PersonnelID is
                // re-synced from the parent. The document's partition is then checked against the
                // parent's partition.
                if ( Aggregate is IPersonnel && State != ObjectState.New && ((Aggregate as IPersonnel) is DataServiceObject) && !(Aggregate as DataServiceObject).ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    this.PersonnelID = (Aggregate as IPersonnel).ObjectID;
                    this.DoAppServerValidation();
                }

                if ( State == ObjectState.Modified )
                {
                    // When an existing pair's DocumentID is edited, a separate pair carrying the
                    // current PersonnelID and DocumentID is added to the parent's container, and
                    // this object is rolled back to its old DocumentID and marked for
                    // deletion, so the save becomes a delete of the old link plus an insert of the
                    // new one.
                    PersonnelDocumentPair oldPair = ClientServerConnection.Instance.CreateObject(typeof(PersonnelDocumentPair)) as PersonnelDocumentPair;
                    oldPair.PersonnelID = PersonnelID;
                    oldPair.DocumentID = DocumentID;
                    // When DocumentID was not among the changed properties, the new object built
                    // above is simply discarded and this pair saves as an ordinary update.
                    if (ChangedPropertyDictionary.ContainsKey("DocumentID"))
                    {
                        PropertyChangedEventArgs args = ChangedPropertyDictionary["DocumentID"];
                        // Example: DocumentID edited from 5 to 9. oldPair carries 9, this object
                        // reverts to 5 and is marked for deletion, and the save removes link 5 and
                        // inserts link 9.
                        DocumentID = (int)args.OldValue;
                        MarkForDeletion = true;  //mark the ole pair for deletion.  This will ensure triggers get kicked off wherever and whenever they exist
                        (Aggregate as IPersonnel).Container.Add(oldPair);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the parent's PartitionID and this pair's DocumentKey, and returns true after the
        /// helper call.
        /// </summary>
        private bool DoAppServerValidation()
        {
            IPersonnel personnel = Aggregate as IPersonnel;
            // Called only from Validate after the aggregate has been checked to be an IPersonnel,
            // so personnel is not null here.
            AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(personnel.PartitionID,
                                                    typeof(Personnel).Name, this.DocumentKey);
            return true;
        }

        public override void CopyTo( IDataServiceObject newObject )
        {
            // Only the two link IDs are copied; ObjectID is left for storage to generate on the
            // target.
            IPersonnelDocumentPair target = newObject as IPersonnelDocumentPair;
            target.DocumentID = this.DocumentID;
            target.PersonnelID = this.PersonnelID;
        }

        public IPersonnel Parent
        {
            get
            {
                // A missing aggregate is looked up by PersonnelID and stored as Aggregate, so
                // later Validate, audit and delete calls see that parent.
                if (Aggregate == null)
                {
                    Aggregate = ClientServerConnection.Instance.FindObject(typeof(Personnel), new object[] { PersonnelID }, false) as DataServiceObject;
                }
                return Aggregate as IPersonnel;
            }
        }

        /// <summary>
        /// Returns 1 when the parent handles deletion of its container,
        /// otherwise -1.
        /// </summary>
        /// <returns></returns>
        public override int PerformCustomDelete()
        {
            // The result follows DeleteHandlesContainer below, so both give the same answer for
            // the same parent.
            if (Aggregate != null && Aggregate.DeleteHandlesContainer)
            {
                return 1;
            }
            return -1;
        }

        public override bool DeleteHandlesContainer
        {
            get
            {
                // The pair has no deletion behaviour of its own and reports whatever its parent
                // reports, or false with no parent.
                return Aggregate != null && Aggregate.DeleteHandlesContainer;
            }
        }

        /// <summary>
        /// The pair is itself the link row handed to synchronization, so the same instance is
        /// returned.
        /// </summary>
        DataServiceObject ISynchronizationLinkTable.NewLinkForMaster
        {
            get
            {
                return this;
            }
        }
    }
}
