/*
 * Defines the persisted credential object that ties a card number, a PIN or a smart-card identity
 * to a personnel record, and keeps its derived CHUID, its dates and its temporary status
 * consistent. Each persistent property reads its value by name through the base indexer, and most
 * getters replace a null with a sentinel such as Int32.MinValue, an empty string or
 * PlatformValues.MinDate, which the rest of the class tests for. On save, Validate resolves the
 * parent personnel, sets the temporary status and default dates, and runs per-field checks for
 * whatever changed. It then rebuilds the CHUID through UpdateCHUID and rejects duplicates through
 * ValidateUniqueCHUID. During replication, ApplyingChanges filters downloaded credential rows by
 * partition, and SyncApplyChangeFailed turns SQL errors into readable messages. Audit entries are
 * rewritten so the personnel is the primary object, and deleting a credential also marks its
 * inactivity records for deletion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization.Data;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.LogMessageFormats;
using CCUREIDBadgeData;

using CrossFire = LanneDex.CrossFire;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.VideoObjects;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region Credential

    /// <summary>
    /// Object class from which Credential data store objects are created.
    /// </summary>
    [CrossFire.Common.DataServiceLayer.PersistentClass("CredentialView", false,
                                         SyncTable = "Credential",
                                         ViewIsFullTable = true,
                                         ReverseSyncSupported = true)]
    [ClassDescription(typeof(Credential), "CredentialDescription")]
    [ConfigurableClass(IsGroupable = false, LocalityType=ConfigurableClassLocalityType.LocalOnly)]
    [ObjectKeyTagProperties(new string[] {"PersonnelID", "ProcessingOrder", "NumberOfChangesThisTransaction", "ParentIsDeleted","BLEEnabled"})]
    [ChildCollectionAttribute("LanneDex.NextGen.Common.SecurityObjects.Personnel", "PersonnelID", "ObjectID", ChildCollectionAccess.All, 46,ChildOrder=1)]
    [CanMonitor(false)]
    [Guid("ca7d5633-13b7-40e5-852a-bfa73b38d02e")]
    [UserSelectable(UserSelectableParams.CreateUserSelectable, SelectionColumns = "Name,CardNumber,DisplayableCHUID,Status,PartitionKey,")]
    [DefaultSelectionColumns("Name, CardNumber, DisplayableCHUID, Temporary, Status, IssueDate")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ForceDirtyOnAggregate]
    [CacheExempt(MultiServerOptions = CacheExempt.EnterpriseFlags.ExemptOnMAS | CacheExempt.EnterpriseFlags.ExemptOnSAS)]
    [ServiceRequestEnabled(AuthorizedCallers=CallerTypes.Client)]
    [LookUpID(typeof(BadgeLayout), "BadgeLayoutKey", "BadgeLayoutId", "ObjectID", "Name")]
    [LookUpID(typeof(CHUIDFormat), "CHUIDFormatKey", "CHUIDFormatID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [CLSCompliant(false)]
    public partial class Credential : DataServiceObject, ICredential, ICustomSyncApplyingChanges
    {

        #region Properties and Constructors
        // Plain instance flag behind IsValidated. It is not read or written through the property
        // indexer and has no DataMember attribute, so it is neither persisted nor serialized.
        // Nothing in this class sets it except the IsValidated setter.
        private bool _isValidated;
        // Serialized with the object but not stored in a database column. Validate fills it from
        // the parent's Name for non-temporary credentials, and the PersonnelName getter turns a
        // null into an empty string.
        [DataMember]
        private string _personnelName;
        // Static lock object shared by every Credential in the process. AutoIncrement holds it
        // across the read, increment and save of the card-number system variable, so two threads
        // in this process cannot both read the same counter value. It gives no protection across
        // processes or servers.
        private static object _cardIncrementLock = new object();
        // Shared PIN length. It starts at -1 and is overwritten by DecodedPIN (always with 4), by
        // ImportedDecodedPIN and by ValidatePINOnly (both from system variables). Because the
        // field is static, its value is whatever the most recent of those calls on any instance
        // and any thread wrote.
        private static int _PINLength = -1;
        // Cached copy of the DisplayPIN system variable. ImportedDecodedPIN reloads it on every
        // get and every set, so the initial false is only seen before the first such call.
        private static bool _displayPIN = false;
        // Last value read from the EnablePersonnelFieldAuditing audit variable. ObjectAuditInfo
        // refreshes it on every call and passes it to the base audit builder in place of its own
        // enableFieldAudit argument.
        private static bool _fieldAuditing = false;
        // Refreshed from the AllowActivationAfterExpiration system variable, with a default of
        // false, each time ValidateActivationExpirationDate runs. The static initial value is
        // never consulted before that read.
        private static bool _allowActivationAfterExpiration = false;
        // Refreshed from the UseGeneralPINForPINOnly system variable by ValidatePINOnly
        // immediately before it is tested.
        private static bool _useGeneralPIN = false;
        // Refreshed from AllowActivationEqualExpiration, with a default of true, each time date
        // validation runs for a non-Requested credential.
        private static bool _allowActivationEqualExpiration = true;
        // One cryptographic random source shared by generateRandomCardNumber and NextRandomInt. It
        // is created once for the type, and each call fills its own fresh byte buffer from it.
        private static readonly RandomNumberGenerator _cardNumberRandom = RandomNumberGenerator.Create();

        // Does no setup of its own. The transient tag properties get their starting values in the
        // Initialize override.
        public Credential()
        {
        }
        #endregion
        // Serialized with the object. When it is set, ObjectAuditInfo returns null at once, so no
        // audit entry is built for this credential at all.
        [DataMember]
        private bool _noAuditing;

        #region Sync Code
        // Called for each change set that the sync framework is about to apply. Only the
        // ACCESS.CREDENTIAL table of the batch is changed, in place, and only on download. The
        // first pass must run before the second, because the second examines only the rows that
        // are left. As an example, take global partition 1 and a server that owns partition 5. A
        // row in partition 7 is dropped by the first pass. A partition-1 row whose person is in
        // partition 7 is dropped by the second.
        public void ApplyingChanges(DbApplyingChangesEventArgs e, bool downloading)
        {
            // Uploads pass through untouched; partition filtering applies only to changes arriving
            // at this server.
            if (!downloading)
            {
                return;
            }

            // CredentialFilterBasedOnPartition
            // Remove items that are not in the partitions that this app server is responsible for from the download set.

            int[] globalPartitions = TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions;
            // Read once and reused for both passes and for every SyncPersonnelIsInLocalDB call, so
            // partition responsibility is judged against one view of this server for the whole
            // change set.
            TORLEVO.Enterprise.Common.Services.CoreApplicationServer thisAppServer = ApplicationServerClient.Instance.ApplicationServer;

            // CredentialFilterBasedOnPartition
            // Remove items that are in the global partion, but are personnel for other partitions. If a credential is global partition and its
            // the credential for a personnel that is not global partition, its possible for the personnel record to be due for an update, but not
            // the Credential, thereby triggering a RI violation.
            var credentialTable = e.Context.DataSet.Tables["ACCESS.CREDENTIAL"];
            // A change set that carries no credential table has nothing to filter.
            if (credentialTable == null)
            {
                return;
            }

            // Only downloads are filtered. Rows whose partition is neither global nor owned by
            // this server are dropped first. The result is taken with ToArray before any row is
            // removed, because rows cannot be removed while the enumeration is still running.
            var rowCollection = credentialTable.AsEnumerable().Where(row => (row.RowState != DataRowState.Deleted) &&
                !globalPartitions.Contains((int)row["PartitionID"]) && 
                !thisAppServer.HasPartitionResponsibility((int)row["PartitionID"])).ToArray();
            // Both filters skip rows in the Deleted state, so deletions always pass through.
            // Reading PartitionID from a deleted row's current version would throw. Rows.Remove
            // takes the row out of the batch entirely rather than marking it Deleted, so the
            // change is simply not applied on this server instead of becoming a delete.
            foreach (var row in rowCollection)
            {
                credentialTable.Rows.Remove(row);
            }

            // This scenario only happens on regional app servers.
            var persTable = e.Context.DataSet.Tables["ACCESS.PERSONNEL"];
            // Without a personnel table in the batch, the global-credential check cannot run, so
            // only the first filter applies.
            if (persTable == null)
            {
                return;
            }

            // This second pass keeps global-partition credentials only when their personnel will
            // exist locally. Without it, a global credential could arrive for a person this server
            // never receives, and applying it would break the foreign key to Personnel.
            rowCollection = credentialTable.AsEnumerable().Where(row =>
                (row.RowState != DataRowState.Deleted) &&
                globalPartitions.Contains((int)row["PartitionID"]) &&
                !SyncPersonnelIsInLocalDB(thisAppServer, persTable, row, e, globalPartitions)).ToArray();

            // Same removal as in the first pass. Only rows that survived the first filter can
            // reach this loop.
            foreach (var row in rowCollection)
            {
                credentialTable.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Is the personnel record for this credential in the local database. 
        /// </summary>
        /// <param name="thisAppServer">current app server.</param>
        /// <param name="persTable">The resolved Personnel table (local and remote changes)</param>
        /// <param name="credRow">The row we are checking.</param>
        /// <param name="e">current SyncAppling event.</param>
        /// <returns>true if the personnel record is present on the local database. false if not.</returns>
        private static bool SyncPersonnelIsInLocalDB(TORLEVO.Enterprise.Common.Services.CoreApplicationServer thisAppServer, DataTable persTable,
            DataRow credRow, DbApplyingChangesEventArgs e, IEnumerable<int> globalPartitions)
        {
            // The hidden personnel record counts as always present, so credentials parked on it
            // are never filtered out.
            var credPersonID = (int)credRow["PersonnelID"];
            if (HiddenPersonnel.HIDDEN_PERSONNEL_ID == credPersonID) return true;

            // The personnel row in the same batch wins over the database. Its partition decides
            // whether that person will be kept on this server.
            var placeholderRow = persTable?.AsEnumerable().FirstOrDefault(row => (row.RowState != DataRowState.Deleted) &&
                credPersonID == (int)row["ObjectID"]);

            if (placeholderRow != null)
            {
                // Worked cases: if the batch carries the person in partition 1, and 1 is global,
                // the credential is kept. If the person is in partition 9 and this server does not
                // own 9, false is returned and ApplyingChanges drops the credential from the
                // batch.
                int personPartitionID = (int)placeholderRow["PartitionID"];
                if (globalPartitions.Contains(personPartitionID) ||
                    thisAppServer.HasPartitionResponsibility(personPartitionID))
                {
                    return true;
                }
                return false;
            }

            // If the person is not in the batch, the local store decides. Any match, cached or
            // not, keeps the credential.
            using (IDataServiceCollection personnelCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(Personnel),
                                "ObjectID=?", new object[] { credPersonID },
                                null, CollectionOptions.EnableCaching |
                                CollectionOptions.FilterInMemoryCache |
                                CollectionOptions.NoFilterContainer) as IDataServiceCollection)
            {
                // if personnel is in local DB, then no action.
                return personnelCollection.Count > 0;
            }
        }

        // Turns a failed replication apply into a readable message. The message is chosen from the
        // SQL Server error number and the constraint name in its text.
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // The args are cast with "as" and dereferenced without a check, so this handler must
            // only be attached where the enhanced args are raised.
            ApplyChangeFailedEnhancedEventArgs eargs = args as ApplyChangeFailedEnhancedEventArgs;
            // Cleared first, because the fallback at the end detects "nothing matched" by testing
            // for an empty string. When the error is not a SqlException and an object could be
            // rebuilt, no branch below assigns a message, so the message stays empty.
            eargs.CustomSyncError = "";
            // Null when the failure was not raised by SQL Server. The error-number branches below
            // run only when this is not null.
            SqlException se = eargs.SyncEvent.Error as SqlException;
            // Rebuilds the conflicting row as a data object, so its CardNumber can be placed into
            // the messages below.
            DataServiceObject conflictNew = SyncConflictUtilities.returnConflictDso(eargs);
            // If no object can be rebuilt from the conflict, there is no card number to show. The
            // raw error text is used instead.
            if (conflictNew == null)
            {
                // Prefers the SQL message. Otherwise the raw error's message is used, and the
                // null-conditional access yields null when there is no error object at all.
                eargs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.SqlErrorWithNoDSO, se != null ? se.Message : eargs.SyncEvent.Error?.Message);
            }
            else
            {
              if (se != null)
              {
                  // 547 is SQL Server's constraint-violation error. The foreign key named in the
                  // message tells which referenced object was missing on this server.
                  if (se.Number == 547)
                  {
                      // Constraint names are matched as case-insensitive substrings anywhere in
                      // the server's message text.
                      if (se.Message.IndexOf("FK_Credential_BadgeLayoutId", StringComparison.OrdinalIgnoreCase) >= 0)
                      {
                          eargs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.CredentialNotReplicateBadgeLayout, conflictNew["CardNumber"]);

                      }
                      // The checks are not exclusive. If several names matched, the last
                      // assignment would be the message that remains.
                      if (se.Message.IndexOf("FK_Credential_PersonnelId", StringComparison.OrdinalIgnoreCase) >= 0)
                      {
                          // This message takes no card number argument, unlike the other messages
                          // in this group.
                          eargs.CustomSyncError = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.CredentialNoReplicatePriorPerson;
                      }
                      // A missing CHUID format on this server is reported with the credential's
                      // card number.
                      if (se.Message.IndexOf("FK_Credential_CHUIDFormatID", StringComparison.OrdinalIgnoreCase) >= 0)
                      {
                          eargs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.CredentialNoReplicationCHUIDFormat,  conflictNew["CardNumber"]);
                      }
                      // A failure on the user-defined-field table is reported against the same
                      // card number.
                      if (se.Message.IndexOf("FK_CredentialUDF_ObjectID", StringComparison.OrdinalIgnoreCase) >= 0)
                      {
                          eargs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.CredentialUdfNotReplicate,  conflictNew["CardNumber"]);
                      }  
                   } else if (se.Number == 2601)
                   {
                       // 2601 is SQL Server's duplicate-key error for a unique index. Only the
                       // named unique-CHUID index gets a specific message here. Any other index
                       // falls through to the generic message at the end.
                       if (se.Message.IndexOf("IX_View_SAS_UniqueCHUID", StringComparison.OrdinalIgnoreCase) >= 0)
                       {
                           eargs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.CredentialNoReplicationDuplicateCHUID,  conflictNew["CardNumber"]);
                       }
                   } else if (se.Number == 50000)
                   {
                       // 50000 is the number SQL Server gives to messages raised with RAISERROR
                       // and no explicit number. Every such error is reported as a duplicate CHUID
                       // without its text being examined.
                       eargs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.CredentialNoReplicationDuplicateCHUID, conflictNew["CardNumber"]); 
                   }
                   // Any SQL error left unmatched above still gets a message, so the message is
                   // never left empty when a SqlException is present.
                   if (eargs.CustomSyncError == "")
                   {     
                       eargs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.UnknownSqlError, se.Message);
                   }
              }
            }
        }

        #endregion
        #region Credential Properties


        // Exposes PersonnelID as an ObjectKey for selection controls. The getter picks the key
        // type from the ID: the hidden personnel ID gives a HiddenPersonnel key, and any other
        // real ID gives a Personnel key. Both 0 and Int32.MinValue, which PersonnelID returns for
        // a null column, give a Personnel key with ID 0.
        [UserSelectable(UserSelectableParams.Configurable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Personnel), "CredentialPersonnelKeyToolTipText")]
        [PropertyCacheEnabled("PersonnelID")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public ObjectKey PersonnelKey
        {
            get
            {
                // As an example, PersonnelID 42 gives ObjectKey(Personnel, 42), and an unset ID
                // gives ObjectKey(Personnel, 0).
                if ((PersonnelID != 0) && (PersonnelID != Int32.MinValue))
                {
                    if ((PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID))
                    {
                        return new ObjectKey(
                        typeof(HiddenPersonnel),
                        PersonnelID);
                    }
                    else
                    {
                        return new ObjectKey(
                        typeof(Personnel),
                        PersonnelID);
                    }
                }
                return new ObjectKey(typeof(Personnel), 0);
            }
            set
            {
                // A key with no values clears the link by storing 0.
                if (value.Values == null)
                {
                    PersonnelID = 0;
                    return;
                }
                // Only the first key value is used, and it is cast to int. A key whose first value
                // is not a boxed int throws InvalidCastException.
                PersonnelID = (int)value.Values[0];
            }
        }


        // Exposes PartitionID as a Partition key. Any ID below 1 is shown as key 0, and that
        // includes the Int32.MinValue returned for a null column.
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof (Credential), "PartitionToolTipText")]
        [PropertyCacheEnabled("PartitionID")]
        [ConfigurableAttribute(ConfigurableParams.DoNotImport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public ObjectKey PartitionKey
        {
            get
            {
                return PartitionID < 1
                    ? new ObjectKey(typeof(Partition), 0)
                    : new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A missing key puts the credential in this server's default partition.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    // DefaultPartitionId comes from the application server this process is
                    // connected to, so the same missing key can land in different partitions on
                    // different servers.
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }
                // Casts the first key value to int, as the PersonnelKey setter does.
                PartitionID = (int)value.Values[0];
            }
        }


        /// <summary>
        /// 'ObjectDefinitions.ICredential' interface implementation
        /// Description: For credential this should return the CHUID
        /// </summary>
        public string Description
        {
            // Reading this goes through DisplayableCHUID, which can left-pad CHUID and write it
            // back. A description lookup can therefore change the object.
            get { return DisplayableCHUID; }
        }


        /// <summary>
        /// 'SecurityObjectDefinitions.ICredential'.'Personnel' property.
        /// </summary>
        [NoAuditDetail]
        #region Credential.Personnel


        public IPersonnel Personnel
        {
            // The lookup runs only when Aggregate is null or holds something other than a person.
            // Otherwise the cached aggregate is returned, with no lookup.
            get
            {
                // The person is fetched once and cached as the aggregate. The hidden personnel ID
                // is looked up as the hidden type.
                if ((Aggregate == null || !(Aggregate is IPersonnel)))
                {
                    if ((PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID))
                    {
                        Aggregate = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(HiddenPersonnel),
                        PersonnelID,
                        false) as IDataServiceObject;
                    }
                    else
                    {
                        Aggregate = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Personnel),
                        PersonnelID,
                        false) as IDataServiceObject;
                    }
                }
                // The "as" cast yields null when the lookup found nothing. Callers such as
                // AssignedToPersonnelName and ObjectAuditInfo check for null before they use the
                // result.
                return Aggregate as IPersonnel;
            }
        }


        #endregion // Credential.Personnel

        // Computed from stored values and not persisted itself. PropertyCacheEnabled names
        // AccessType and CHUID, the two stored values this getter depends on.
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(Credential), "CredentialCHUIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [ConfigurableAttribute(ConfigurableParams.DoNotImport)]
        [PropertyCacheEnabled("AccessType,CHUID")]
        public virtual string DisplayableCHUID
        {
            // Builds the text shown for the CHUID: left-pads with zeros to CHUID_MAX_LENGTH, then
            // keeps the rightmost system-length characters. As an example, with a maximum of 20
            // and a system length of 10, "123" becomes "0000000123".
            get
            {
                // The smart card template has format specifier of zero.  
                if (ThreadData.GetValue("Deleting") != null && (bool)ThreadData.GetValue("Deleting"))
                {
                    // A thread-level "Deleting" flag makes the getter return "0" before CHUID is
                    // read. During a delete, reading the property therefore cannot write a padded
                    // value back.
                    return "0";
                }

                // PIN-only credentials have no CHUID to display; a localized PIN label is shown
                // instead.
                if (AccessType == PersonnelAccessTypes.PINOnly)
                {
                    // Returns the localized PIN label. CHUID is neither read nor padded on this
                    // path.
                    return string.Format(CultureInfo.CurrentCulture, LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PIN);
                }

                // The system length decides how many of the rightmost characters of the padded
                // CHUID are shown.
                int formatLength = CHUIDFormat.GetSystemChuidLength();

                if (CHUID.Length < CHUIDFormat.CHUID_MAX_LENGTH)
                {
                    // The padding is written back to CHUID, so reading this property can mark the
                    // object as changed.
                    while (CHUID.Length < CHUIDFormat.CHUID_MAX_LENGTH)
                    {
                        CHUID = "0" + CHUID;
                    }
                }

                // Substring takes formatLength characters, starting at CHUID_MAX_LENGTH minus
                // formatLength. If CHUID is already longer than the maximum, no padding happens,
                // and characters past that window are not shown.
                return CHUID.Substring(CHUIDFormat.CHUID_MAX_LENGTH - formatLength, formatLength);
            }
        }

        // Read-only text for the issue date. It is empty when IssueDate is unset, which means
        // either PlatformValues.MinDate (what the IssueDate getter returns for null) or
        // DateTime.MinValue.
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [UserSelectable(UserSelectableParams.Configurable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(Credential), "CredentialIssueDateToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        public virtual string DisplayableIssueDate
        {
            get
            {
                string issueDate = String.Empty;

                if (IssueDate != PlatformValues.MinDate && IssueDate != DateTime.MinValue)
                {
                    // ToString without a format uses the current culture's date and time pattern.
                    issueDate = IssueDate.ToString();
                }

                return issueDate;
            }
        }

        /// <summary>
        /// 'ICredential'.'IsExp' property.  This is here to avoid some formatting issues with
        /// DataTypeObjectDescription.
        /// </summary>
        [PropertyCacheEnabled("ExpirationDateTime,ActivationDateTime")]
        [ConfigurableAttribute(ConfigurableParams.DoNotImport)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [ToolTipText(typeof(Credential), "CredentialIsExpToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public bool IsExp
        {
            // Recomputed against the clock on every read, so the value can change even though no
            // property has changed.
            get
            {
                return IsCredentialExpiredNow(this.ActivationDateTime, this.ExpirationDateTime);
            }
        }//End - IsExp - ICredential.IsExp

        // Worked cases, taking now as the 10th. Activation on the 1st and expiration on the 20th
        // gives false (not expired). Activation on the 15th and expiration on the 20th gives true,
        // because the window has not started. Equal dates are never expired.
        public static bool IsCredentialExpiredNow(DateTime activationDateTime, DateTime expirationDateTime)
        {
            // Equal activation and expiration is treated as "no limit" rather than as an empty
            // window.
            if (expirationDateTime == activationDateTime)
            {
                return false;
            }
            else if (expirationDateTime > activationDateTime)
            {
                // Both ends count as outside the window. An expiration at exactly now, or an
                // activation at now or later, returns true. DateTime.Now is read separately in
                // each comparison.
                if (expirationDateTime <= DateTime.Now || activationDateTime >= DateTime.Now)
                {
                    return true;
                }
            }
            // inverted must expire then activate
            else if (activationDateTime > DateTime.Now && expirationDateTime < DateTime.Now)
            {
                // Inverted dates count as expired only while now is strictly after expiration and
                // before activation. With expiration on the 5th and activation on the 15th, the
                // 10th gives true and the 20th gives false.
                return true;
            }

            // Reached for a normal window that contains now, and for inverted dates when now is
            // outside the gap between them.
            return false;
        }


        /// <summary>
        /// Calculates if credential is valid.
        /// </summary>
        public bool IsCheckInReady
        {
            // Lost, Stolen and the activation/expiration window are checked. Disabled and the
            // temporary Status are not examined here, so a disabled credential can still report
            // ready.
            get
            {
                if (this.Lost) return false;
                if (this.Stolen) return false;
                if (Credential.IsCredentialExpiredNow(this.ActivationDateTime, this.ExpirationDateTime))
                {
                    return (false);
                }
                return (true);
            }
        }


        #region Credential.NoAuditing

        /// <summary>
        /// 'ICredential'.'NoAuditing' property.
        /// </summary>
        public bool NoAuditing
        {
            get
            {
                return _noAuditing;
            }
            set
            {
                _noAuditing = value;
            }
        }


        #endregion // Credential.NoAuditing


        // Exposes BadgeLayoutId as a BadgeLayout key. A negative ID, including the Int32.MinValue
        // returned for a null column, is shown as key 0.
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Credential), "CredentialBadgeLayoutKeyToolTipText")]
        [PropertyCacheEnabled("BadgeLayoutId")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public ObjectKey BadgeLayoutKey
        {
            get
            {
                if (BadgeLayoutId < 0)
                {
                    return new ObjectKey(typeof(BadgeLayout), 0);
                }
                else
                {
                    return new ObjectKey(typeof(BadgeLayout), BadgeLayoutId);
                }
            }
            set
            {
                if (value == null || value.Values == null)
                {
                    // A null key or null key values clear the layout by storing 0.
                    // ValidateBadgeLayout later turns 0 into a database null.
                    BadgeLayoutId = 0;
                    return;
                }

                // Writes only when the ID actually differs, so assigning the current layout again
                // does not go through the indexer.
                if (BadgeLayoutId != (int)(value.Values[0]))
                {
                    BadgeLayoutId = (int)(value.Values[0]);
                }
            }
        }


        // Same shape as BadgeLayoutKey, for the CHUID format. Unlike BadgeLayoutKey, the setter
        // writes even when the ID has not changed.
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Credential), "CredentialCHUIDFormatKeyTipText")]
        [PropertyCacheEnabled("CHUIDFormatID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public ObjectKey CHUIDFormatKey
        {
            get
            {
                if (CHUIDFormatID < 0)
                {
                    return new ObjectKey(typeof(CHUIDFormat), 0);
                }
                else
                {
                    return new ObjectKey(typeof(CHUIDFormat), CHUIDFormatID);
                }
            }
            set
            {
                if (value == null || value.Values == null)
                {
                    // A null key stores 0, not null, so CHUIDFormatID then reads back 0 and not
                    // Int32.MinValue.
                    CHUIDFormatID = 0;
                }
                else
                {
                    CHUIDFormatID = (int)(value.Values[0]);
                }

            }
        }


        /// <summary>
        /// 'ICredential'.'Parent' property.
        /// </summary>
        [NoAuditDetail]
        #region Credential.Parent


        public IPersonnel Parent
        {
            // Same object as Personnel, with the same caching in Aggregate and the same null
            // result when no person is found.
            get
            {
                return (this.Personnel);
            }
        }


        #endregion // Credential.Parent

        /// <summary>
        /// 'ICrendential'.'IsValidated' property.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [PropertyCacheEnabled(null)]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        #region Credential.IsValidated
        public virtual bool IsValidated
        {
            get
            {
                return this._isValidated;
            }
            set
            {
                this._isValidated = value;
            }
        }
        #endregion // Credential.IsValidated

        // Converts between the stored, encoded PIN and its plain digits. The getter decodes on
        // every read, and the setter encodes on every write. The decoder is given this
        // credential's ObjectID together with the stored value.
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [PropertyCacheEnabled("ObjectID, PIN")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [UserSelectable(UserSelectableParams.Configurable)]
        public int DecodedPIN
        {
            // Zero or null means no PIN, and decoding is skipped. The decode always uses a length
            // of 4, and the shared static _PINLength is overwritten with 4.
            get
            {
               
                object rawPIN = this.PIN;
                
                if (rawPIN == null)
                {
                    return 0;
                }

                if ((int)rawPIN == 0)
                {
                    // A stored 0 is the "no PIN" value, and it is returned without calling the
                    // decoder.
                    return 0;
                }
                
                _PINLength = 4;

                // The last argument matches the one passed by the setter's encodePIN call below.
                return SecurityObjectUtilities.decodePIN(this.ObjectID, this.PIN, _PINLength, true);
            }
            set
            {
                // Stores the encoded form; PIN never holds the clear value.
                this.PIN = SecurityObjectUtilities.encodePIN(value, 0, true);
            }
        }

        // Import and report view of the PIN, gated by the DisplayPIN system variable. The getter
        // returns -1 when display is off, 0 when no PIN is stored, and the decoded value
        // otherwise. On the master application server, when there is a parent, both variables are
        // read for the parent's AppServerID. Elsewhere the global values are used.
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow | ConfigurableParams.DoNotImport)]
        [PropertyCacheEnabled("PIN")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [ToolTipText(typeof(Credential), "CredentialImportedDecodedPINToolTipText")]
        public int ImportedDecodedPIN
        {
            // default "display PIN" to false, as admins may not want to display PINs at all in the system
            get 
            {
                // AppServerIDCheckWarning: AppServerID not available when setting credential. Created when personnel is created.
                _displayPIN = ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && Parent != null ?
                    CCureSystemVariables.GetSystemVariableBool("Personnel", "DisplayPIN", false, Parent.AppServerID) :
                    CCureSystemVariables.GetSystemVariableBool("Personnel", "DisplayPIN", false);

                // -1 keeps "hidden" apart from 0, which means "no PIN stored".
                if (!_displayPIN) return -1;

                // Reads the raw indexer slot, which is null for an unset column, unlike the PIN
                // property, which would return Int32.MinValue.
                object rawPIN = this["PIN"];
                if (rawPIN == null) return 0;
                if ((int)rawPIN == 0) return 0;

                // For PINs, return an int

                // AppServerIDCheckWarning: AppServerID not available when setting credential. It is created when Personnel is created.
                _PINLength = ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && Parent != null ?
                    CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength", 4, Parent.AppServerID) :
                    CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength");

                // Unlike DecodedPIN, which always decodes with 4, this decodes with the configured
                // PINLength. That value is also left in the shared static field for other callers
                // to see.
                int decodedPIN = SecurityObjectUtilities.decodePIN(this.ObjectID, this.PIN, _PINLength, true);

                return decodedPIN;
            }
            set 
            {
                // With DisplayPIN off, assignments are ignored, so an import cannot set a PIN that
                // cannot be shown.
                _displayPIN = CCureSystemVariables.GetSystemVariableBool("Personnel", "DisplayPIN", false);

                // The setter reads DisplayPIN without an AppServerID, even on the master server.
                // It follows the global value while the getter may follow the parent server's
                // value.
                if (_displayPIN)
                {
                    int encodedPIN = SecurityObjectUtilities.encodePIN(value, 0, true);
                    this.PIN = encodedPIN;
                }
            }
        }


        /// <summary>
        /// 'Credential'.'PersonnelName' property.
        /// </summary>
        #region Credential.PersonnelName
        public string PersonnelName
        {
            get
            {
                if (_personnelName == null)
                    return ("");
                return (_personnelName);
            }
            set
            {
                _personnelName = value;
            }
        }
        #endregion // Credential.PersonnelName

		// Name of the person holding the credential, for reports and lists. It reads Personnel, so
		// the first read can trigger a lookup and fill Aggregate as a side effect.
		[PropertyCacheEnabled("PersonnelID, Status")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(Credential), "CredentialAssignedToPersonnelNameToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.DoNotShow)]
		public string AssignedToPersonnelName
        {
			get
			{
				// Not-required and requested credentials show no assignee.
				if ((Status == TemporaryCredentialStatus.NotRequired) || (Status == TemporaryCredentialStatus.Requested))
				{
					return string.Empty;
				}

				IPersonnel p = this.Personnel;
				if (p == null)
				{
					return string.Empty;
				}

				return p.Name;
			}
		}

        // Looks up the badge layout by ID on every read, and nothing is cached. Any exception from
        // the lookup is swallowed and produces an empty string.
        public string BadgeName
        {
            get
            {
                // Only 0 returns early. Any other ID goes to the lookup, including the
                // Int32.MinValue returned for a null column.
                if (this.BadgeLayoutId == 0)
                {
                    return "";
                }

                try
                {
                    object[] data = { BadgeLayoutId };
                    // The direct cast throws InvalidCastException if the lookup returns another
                    // type. That exception is caught below like any other.
                    BadgeLayout badgeLayout = (BadgeLayout)ClientServerConnection.Instance.FindObject(
                        (typeof(BadgeLayout)),
                        "ObjectID = ?",
                        data);
                    if (badgeLayout != null)
                    {
                        return badgeLayout.Name;
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        #region Credential.SourceKey

        /// <summary>
        /// 'ICredential'.'SourceKey' property.
        /// </summary>
        public virtual ObjectKey SourceKey
        {
            // Key of the personnel that this credential's audit entries are filed under. It is
            // serialized through _personnelKey, and ObjectAuditInfo sets it from Parent when it is
            // missing.
            get
            {
                return (this._personnelKey);
            }
            set
            {
                this._personnelKey = value;
            }
        }
        // Backing field for SourceKey. ObjectAuditInfo reads it directly when it writes the
        // primary object type and GUID.
        [DataMember]
        private ObjectKey _personnelKey;


        #endregion // Credential.SourceKey

        #region ProcessingOrder
        // Transient value held in a property slot that has no PersistentProperty attribute. It is
        // one of the ObjectKeyTagProperties named on the class. Initialize sets it to 0, and an
        // unset slot also reads as 0.
        [PropertyCacheEnabled("")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public int ProcessingOrder
        {
            get
            {
                object o = this["ProcessingOrder"];
                if (o == null)
                    return (0);
                return ((int)o);
            }
            set
            {
                this["ProcessingOrder"] = value;
            }
        }
        #endregion
        #region NumberOfChangesThisTransaction
        // Another transient tag value of the same kind. When a credential is deleted without its
        // parent, Delete writes 1 straight into ObjectKey.Tag rather than going through this
        // property.
        [PropertyCacheEnabled("")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public int NumberOfChangesThisTransaction
        {
            get
            {
                object o = this["NumberOfChangesThisTransaction"];
                return o != null ? (int)o : 0;
            }
            set
            {
                this["NumberOfChangesThisTransaction"] = value;
            }
        }
        #endregion
        #region ParentIsDeleted
        // Transient tag flag that reads false when unset. Initialize sets it to false for every
        // new instance.
        [PropertyCacheEnabled("")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public bool ParentIsDeleted
        {
            get
            {
                object o = this["ParentIsDeleted"];
                return o != null ? (bool)o : false;
            }
            set
            {
                this["ParentIsDeleted"] = value;
            }
        }
        #endregion
        #endregion

        #region Credential.UpdateCHUID
        /// <summary>
        /// 'Credential'.'UpdateCHUID' method.
        /// </summary>
        public bool UpdateCHUID()
        {
            // Rebuilds CHUID from this credential's own format. When the format is missing or
            // anything throws, it stores "000" and returns false. Otherwise it hands the format's
            // specifier to the two-argument overload and returns true.
            CHUIDFormat chuidFormat = null;

            try
            {
                // Get the format specifier to be used to format the CHUID per iso 1143  
                chuidFormat = CHUIDFormat.GetCHUIDFormat(CHUIDFormatID, true);

                // A missing format stores "000" and reports failure; callers that ignore the
                // result keep that placeholder.
                if (chuidFormat == null)
                {
                    CHUID = "000";
                    return false;
                }

                String formatString = chuidFormat.FormatSpecifier;
                // The overload's return value is not checked here. That overload sets CHUID
                // itself, including its own "000" when it fails.
                UpdateCHUID(0, formatString);

                chuidFormat.Dispose();
            }

            catch (Exception)
            {
                CHUID = "000";
                return false;
            }
            return true;
        }
        #endregion // Credential.UpdateCHUID


        #region Credential.UpdateCHUID(int,String)
        /// <summary>
        /// 'Credential'.'UpdateCHUID' method.
        /// </summary>
        public bool UpdateCHUID(Int32 minChuidLength, String formatSpecifier)
        {
            // Formats the CHUID from up to sixteen values. The placeholders are {0} the card
            // number (or the PIN for PIN-only access), {1} FacilityCode, {2} IssueCode, {3}
            // AgencyCode, {4} SystemCode, {5} CredentialSeries, {6} CredentialIssue, {7} HMAC, {8}
            // to {11} CardInt1 to CardInt4, {12} PersonnelIdentifier, {13} AssociationCategory,
            // {14} OrganizationalCategory and {15} OrganizationalIdentifier. As an example, a
            // specifier of "{0:D10}" with card number 123 stores "0000000123".
            try
            {
                // Select the appropriate value to use in the format string either card number or PIN.
                string chuid;

                ulong cardnum = 0;

                if (this.AccessType == LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes.PINOnly)
                {
                    // For PIN-only access, the stored encoded PIN feeds {0}, not the decoded
                    // digits.
                    cardnum = (ulong)this.PIN;
                }
                else
                {
                    // The explicit decimal-to-ulong conversion throws OverflowException for a
                    // negative or too-large card number. That includes the Decimal.MinValue
                    // returned for a null column. The outer catch then stores "000".
                    cardnum = (ulong)this.CardNumber;
                }

                try
                {
                    chuid = string.Format(formatSpecifier,
                                                cardnum,
                                                this.FacilityCode,
                                                this.IssueCode,
                                                this.AgencyCode,
                                                this.SystemCode,
                                                this.CredentialSeries,
                                                this.CredentialIssue,
                                                this.HMAC,
                                                this.CardInt1,
                                                this.CardInt2,
                                                this.CardInt3,
                                                this.CardInt4,
                                                this.PersonnelIdentifier,
                                                this.AssociationCategory,
                                                this.OrganizationalCategory,
                                                this.OrganizationalIdentifier);

                }
                catch (System.FormatException )
                {
                    // A malformed specifier, or one that refers to an index above {15}, raises
                    // FormatException from string.Format.
                    chuid = "0000000000"; // zero CHUID is built on the server when template is defined
                }
                catch (System.ArgumentNullException )
                {
                    // string.Format raises ArgumentNullException when the specifier itself is
                    // null.
                    chuid = "0000000000"; // zero CHUID is built on the server when template is defined
                }

                // Trailing spaces from padded specifiers are trimmed so equal CHUIDs compare equal
                // in the uniqueness check.
                chuid = chuid.TrimEnd(' ');

                //PADDING IS NOW PERFORMED AT FORMATING TIME
                //PERSIST VALUE AS PRODUCED AT FORMATING TIME
                this.CHUID = chuid;
            }
            catch (Exception)
            {
                // Any other failure, such as the conversion overflow above, stores the three-zero
                // placeholder and returns false.
                CHUID = "000";
                return false;
            }

            return true;
        }
        #endregion // Credential.UpdateCHUID



        #region Credential.GetBytes
        // Converts exactly 32 hex characters into 16 bytes, for example "0A" becomes 10. It
        // returns null for null input, any other length, or a non-hex character; the error is only
        // traced.
        public byte[] GetBytes(string s)
        {
            string hexCharacters = "0123456789ABCDEF";


            // nothing to convert
            if (s == null) return null;

            byte[] data=null;

			try
			{

				// is the length correct
				if(s.Length != 32)
				{
					// Thrown only to reach the shared catch, so a wrong length is traced and
					// returns null in the same way as a bad digit.
					throw new Exception("The field has length other than 32");
				}

				// create a new byte with half the length of the string
				// as we need 2 characters to represent a single byte
				data = new byte[s.Length >> 1];
				// Each pair of characters is one byte: the high nibble comes first, and i >> 1 is
				// the byte index.
				for (int i = 0; i < s.Length; i += 2)
				{
					// Characters are upper-cased first, so lowercase hex is accepted. "ff" gives
					// 255, the same as "FF".
					int digit1 = hexCharacters.IndexOf(char.ToUpperInvariant(s[i]));
					int digit2 = hexCharacters.IndexOf(char.ToUpperInvariant(s[i + 1]));

				    if (digit1 == -1 || digit2 == -1)
					{
						throw new ArgumentException("The string contains an invalid digit.", "s");
					}

					// The first digit is shifted into the high four bits. For "A3", digit1 is 10
					// and digit2 is 3, giving (10 << 4) | 3 = 163.
					data[i >> 1] = (byte)((digit1 << 4) | digit2);
				}
			}
			catch(Exception ex)
			{
				// The message goes to Trace, which reaches only configured listeners. Callers see
				// nothing but the null result.
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,"SmartID string has an exception {0}.", ex.Message));
				return null;
			}

			return data;

		}

        #endregion



        #region Credential.listOfFieldNamesAndValues
        // Name and value pair stored in the ArrayList that listOfFieldNamesAndValues returns. It
        // is a struct, so each Add boxes a separate copy.
        public struct fieldPair
        {
            public string fieldName;
            public string fieldValue;


            public fieldPair(string name, string value)
            {
                fieldName = name;
                fieldValue = value;
            }
        }


        /// <summary>
        /// 'Credential'.'listOfFieldNamesAndValues' method.
        /// </summary>
        public ArrayList listOfFieldNamesAndValues(bool bDoValue, IPersonnel person)
        {
            // Returns a fixed, ordered list of field names, each paired with a value. Person
            // fields such as the names, Int1 to Int6, the Text fields, the dates and the logicals
            // come from the person. The card fields come from this credential. With bDoValue
            // false, every pair except the magnetic-track entries carries a single space.
            ArrayList aryFields = new ArrayList();
            string strFieldName;
            string strFieldValue;
            fieldPair nextFieldPair;

            // IMPORTANT: if you need to get the value of a field that is not in this object you
            // can always call person.GetUDF("UDFName") for UDFs and person.MemberofPerson[key] for
            // predefined fields
            if (person == null)
            {
                // When no person is passed in, the credential's own Personnel is used, which can
                // trigger a lookup and fill Aggregate.
                person = this.Personnel;
            }
            if (person == null)
            {
                // With no person at all, values are turned off for every field, card fields
                // included, so nothing below dereferences a null person.
                bDoValue = false;
            }

            strFieldName = "ObjectID";
            // Set once, to a single space. It is reassigned only when bDoValue is true, so in
            // name-only mode every pair reuses this value.
            strFieldValue = " ";
            if (bDoValue)
                strFieldValue = person.ObjectID.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "LastName";
            if (bDoValue)
                strFieldValue = person.LastName;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "FirstName";
            if (bDoValue)
                strFieldValue = person.FirstName;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "MiddleName";
            if (bDoValue)
                strFieldValue = person.MiddleName;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "CardNumber";
            if (bDoValue)
                strFieldValue = this.CardNumber.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);


            strFieldName = "AssociationCategory";
            if (bDoValue)
                strFieldValue = this.AssociationCategory.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "OrganizationCategory";
            if (bDoValue)
                strFieldValue = this.OrganizationalCategory.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "OrganizationalIdentifier";
            if (bDoValue)
                strFieldValue = this.OrganizationalIdentifier.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "PersonnelIdentifier";
            if (bDoValue)
                strFieldValue = this.PersonnelIdentifier.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "Int1";
            if (bDoValue)
                strFieldValue = person.Int1.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Int2";
            if (bDoValue)
                strFieldValue = person.Int2.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Int3";
            if (bDoValue)
                strFieldValue = person.Int3.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Int4";
            if (bDoValue)
                strFieldValue = person.Int4.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Int5";
            if (bDoValue)
                strFieldValue = person.Int5.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Int6";
            if (bDoValue)
                strFieldValue = person.Int6.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Text1";
            if (bDoValue)
                strFieldValue = person.Text1;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Text2";
            if (bDoValue)
                strFieldValue = person.Text2;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Text3";
            if (bDoValue)
                strFieldValue = person.Text3;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Text4";
            if (bDoValue)
                strFieldValue = person.Text4;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Text5";
            if (bDoValue)
                strFieldValue = person.Text5;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Text6";
            if (bDoValue)
                strFieldValue = person.Text6;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            // Text12 follows Text6 directly. No pairs are produced for Text7 to Text11.
            strFieldName = "Text12";
            if (bDoValue)
                strFieldValue = person.Text12;
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Date1";
            // ToShortDateString uses the current culture, so the same date can give different text
            // on machines with different settings.
            if (bDoValue)
                strFieldValue = person.Date1.ToShortDateString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Date2";
            if (bDoValue)
                strFieldValue = person.Date2.ToShortDateString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Logical1";
            if (bDoValue)
                strFieldValue = person.Logical1.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);
            strFieldName = "Logical2";
            if (bDoValue)
                strFieldValue = person.Logical2.ToString();
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "PersonType";
            if (bDoValue)
            {
                // Default value, kept when the type lookup returns no collection or an empty one.
                strFieldValue = "Unknown_General";

                object[] data = { person.PersonnelTypeID };
                string whereClause = "ObjectID = ?";

                // Looks up the person's type by its ID so that the type's Name can go into the
                // list.
                CrossFire.Common.DataServiceLayer.IDataServiceCollection PersonnelCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(
                    typeof(PersonnelType),
                    whereClause,
                    data) as CrossFire.Common.DataServiceLayer.IDataServiceCollection;

                if (PersonnelCollection != null)
                {
                    if (PersonnelCollection.Count > 0)
                    {
                        PersonnelType pType = (PersonnelType)PersonnelCollection[0];
                        strFieldValue = pType.Name;
                    }

                    // Disposed whenever a collection came back, whether or not it held a row.
                    PersonnelCollection.Dispose();
                }
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "ActivationDateTime";
            if (bDoValue)
            {
                // Both credential dates use ToString with the current culture, including the time,
                // unlike the person dates above, which are short dates.
                strFieldValue = ActivationDateTime.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "ExpirationDateTime";
            if (bDoValue)
            {
                strFieldValue = ExpirationDateTime.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "IssueCode";
            if (bDoValue)
            {
                strFieldValue = IssueCode.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "FacilityCode";
            if (bDoValue)
            {
                strFieldValue = this.FacilityCode.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "AgencyCode";
            if (bDoValue)
            {
                strFieldValue = this.AgencyCode.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "SystemCode";
            if (bDoValue)
            {
                strFieldValue = this.SystemCode.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "CredentialSeries";
            if (bDoValue)
            {
                strFieldValue = this.CredentialSeries.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "CredentialIssue";
            if (bDoValue)
            {
                strFieldValue = this.CredentialIssue.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "CardInt1";
            if (bDoValue)
            {
                strFieldValue = this.CardInt1.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "CardInt2";
            if (bDoValue)
            {
                strFieldValue = this.CardInt2.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "CardInt3";
            if (bDoValue)
            {
                strFieldValue = this.CardInt3.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "CardInt4";
            if (bDoValue)
            {
                strFieldValue = this.CardInt4.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            strFieldName = "HMAC";
            if (bDoValue)
            {
                strFieldValue = this.HMAC.ToString();
            }
            nextFieldPair = new fieldPair(strFieldName, strFieldValue);
            aryFields.Add(nextFieldPair);

            // The magnetic-track entries are added whenever the credential has a badge layout,
            // whatever bDoValue says, and only for tracks whose card format ID is above 0. Track 2
            // is built with zero padding, and tracks 1 and 3 are built with spaces.
            if (BadgeLayoutId > 0)
            {
                const string whereClause = "ObjectID = ?";
                Object[] temp = { BadgeLayoutId };
                CrossFire.Common.DataServiceLayer.IDataServiceCollection badgeCollection =
                    CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(
                    (typeof(BadgeLayout)),
                    whereClause,
                    temp) as CrossFire.Common.DataServiceLayer.IDataServiceCollection;

                if (badgeCollection != null && badgeCollection.Count > 0)
				{
					BadgeLayout badgeLayout = (BadgeLayout)badgeCollection[0];
					if (badgeLayout.CardFormatID1 > 0)
					{
						strFieldName = "MagTrack1";
                        // getStripe returns an empty string when the card format is missing or is
                        // not magnetic, and that empty value is still added to the list.
                        strFieldValue = getStripe(badgeLayout.CardFormatID1, false);
						nextFieldPair = new fieldPair(strFieldName, strFieldValue);
						aryFields.Add(nextFieldPair);
					}
					if (badgeLayout.CardFormatID2 > 0)
					{
						strFieldName = "MagTrack2";
                        strFieldValue = getStripe(badgeLayout.CardFormatID2, true);
						nextFieldPair = new fieldPair(strFieldName, strFieldValue);
						aryFields.Add(nextFieldPair);
					}
					if (badgeLayout.CardFormatID3 > 0)
					{
						strFieldName = "MagTrack3";
                        strFieldValue = getStripe(badgeLayout.CardFormatID3, false);
						nextFieldPair = new fieldPair(strFieldName, strFieldValue);
						aryFields.Add(nextFieldPair);
					}
					badgeCollection.Dispose();
				}
			}



            return aryFields;
        }


        #endregion // Credential.listOfFieldNamesAndValues



        #region Credential.GetPersonnelByCardNumber
        // Service entry point, limited to server callers. An empty or null card number returns an
        // empty result rather than an error. Any other text is parsed as a decimal and passed to
        // the overload below.
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Server)]
        public static ServerResult GetPersonnelByCardNumber(String cardNumber)
        {
            if (String.IsNullOrEmpty(cardNumber))
            {
                return new ServerResult(new Object[0]);
            }

            // A number that fails to parse comes back as an error result, not an exception.
            try
			{
                // decimal.Parse follows the current culture's rules for separators. A string that
                // does not parse throws, and the exception is returned inside the ServerResult
                // instead of escaping.
                DataServiceCollection personnelCollection = GetPersonnelByCardNumber(decimal.Parse(cardNumber));
				return new ServerResult(EnhancedDataAccess.CreateEnhancedCoreDSOs(personnelCollection));
			}

			catch (Exception e)
			{
				return new ServerResult(e);
			}
        }

        // Returns the personnel whose credential has this card number, with name, ID and portrait
        // only. It returns null when nothing matches.
        public static DataServiceCollection GetPersonnelByCardNumber(Decimal cardNumber)
        {
			// Returns the people whose credential carries this card number. The mapping below acts
			// as a join, the where clause filters credentials, and only Personnel columns are
			// fetched.
			string fromProperty = "PersonnelID";
			string toProperty = "ObjectID";

			// Joins Credential.PersonnelID to Personnel.ObjectID, so matching credentials lead to
			// their people.
			DataServiceCollectionMapping mapping = new DataServiceCollectionMapping(typeof(Credential), typeof(Personnel), new String[] { fromProperty }, new String[] { toProperty });


            // The column is qualified with the full type name, because the complex query spans two
            // types.
            string credentialCriteria = String.Format("{0}.CardNumber = ?", typeof(Credential).FullName);
            Object[] data = { cardNumber };


            ComplexCollectionCriteria collectionCriteria = new ComplexCollectionCriteria();
            collectionCriteria.PrimaryType = typeof(Credential).FullName;

            collectionCriteria.Mappings = new DataServiceCollectionMapping[] { mapping };

            collectionCriteria.Types = new String[] { typeof(Personnel).FullName };

            collectionCriteria.CollectionCriteria = new CollectionCriteria();
            collectionCriteria.CollectionCriteria.WhereClause = credentialCriteria;
            collectionCriteria.CollectionCriteria.Arguments = data;

            // There is one property list for each entry in Types, and only these five personnel
            // columns are fetched.
            collectionCriteria.Properties = new string[][] { 
                new string[] { "FirstName", "MiddleName", "LastName", "ObjectID", "PrimaryPortrait" } };

            // Results are localized with the current culture and local time zone of this process.
            ComplexDataServiceCollection complexCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindComplexCollection(collectionCriteria,
                null,
                new LocalizationInfo(CultureInfo.CurrentCulture, System.TimeZone.CurrentTimeZone)) as ComplexDataServiceCollection;


            if ((complexCollection != null) && (complexCollection.Count > 0))
            {
                // Only the Personnel part of the complex result is returned. The credential rows
                // that matched are not.
                return complexCollection.GetCollection(typeof(Personnel)) as DataServiceCollection;
            }

            return null;
        }


        #endregion // Credential.GetPersonnelByCardNumber

        #region CoreDataServiceObject Members

        // The transient tag properties start at zero/false for every new instance.
        protected override void Initialize(bool loadContainer)
        {
            ProcessingOrder = 0;
            ParentIsDeleted = false;
            NumberOfChangesThisTransaction = 0;
        }

        #endregion


        #region Credential.Validate
        // Order matters here. Import rules and aggregate resolution run first, then temporary
        // status, then per-property checks, then date checks. The CHUID is rebuilt and checked for
        // uniqueness last, after every field that feeds it has been validated.
        protected override void Validate(IDataServiceObject currentOperator)
        {

			// During import without a parent, only temporary credentials are accepted. A new one
			// is parked on the hidden personnel record as Requested.
			bool importMode = this.ContextId == ImportProcessor.Context;
			// A ContextId equal to the import processor's context marks an import. The import
			// rules run before anything else, so the parent handling below already sees the hidden
			// personnel ID.
			if (importMode && Aggregate == null)
			{
				if (Temporary)
				{
					if (State == ObjectState.New)
					{
						// Only a new temporary credential is parked on the hidden person. An
						// existing import row keeps its PersonnelID and Status.
						PersonnelID = HiddenPersonnel.HIDDEN_PERSONNEL_ID;
						Status = TemporaryCredentialStatus.Requested;
					}
				}
				else
				{
					// A non-temporary import row has no parent to attach to, so validation fails
					// and the error carries the credential's ID.
					DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
						"InvalidParentForCredential",
						typeof(Credential),
						new Object[] { this.ObjectID });
					ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
					throw ex;
				}

			}
			else if (importMode && Aggregate != null && Temporary)
			{
				// An imported temporary credential that arrives under a parent is taken out of
				// that parent's container, and validation stops here, so it is not saved with the
				// person.
				Aggregate.Container.Remove(this);
				return;
			}

            // Set when Lost, Stolen or Disabled is cleared. It triggers the inactivity-record
            // reset near the end of this method.
            bool personnelAddedThisValidation = false;
            // Only the branch that loads a missing aggregate fills this. The general-PIN copy in
            // the PIN case therefore happens only on that path.
            IPersonnel personnel = null;

            // First case: the credential is validated as the child of a real person, so values
            // flow from the parent into the credential.
            if ((Aggregate != null) && (PersonnelID != HiddenPersonnel.HIDDEN_PERSONNEL_ID))
            {
                IPersonnel personnelObject = Aggregate as IPersonnel;
                if (personnelObject != null)
                {
                    // Copies the parent's ID, which a new child may not have received yet.
                    PersonnelID = personnelObject.ObjectID;

                    if (!Temporary)
                    {
                        // Template and name follow the parent for normal credentials. Temporary
                        // credentials keep their own values.
                        Template = personnelObject.Template;
                        PersonnelName = personnelObject.Name;
                    }

					// If this isn't a child of global personnel object, then set the partition of this object to that of the parent.
					// This is done by default on the MS server since its not sync'ed, so we must only do this for the MasterServer app server.
					bool setPartition = true;
					// Outside an authorized multi-server system, setPartition stays true, so every
					// non-temporary credential takes the parent's partition.
					if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
					{
						bool thisIsGlobalObject = CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID);
						bool parentIsGlobalObject = CoreAppServerPartitions.GlobalPartitions.Contains(personnelObject.PartitionID);
						// A global credential under a non-global person keeps its own partition.
						// With global partition 1, a credential in 1 under a person in 5 stays in
						// 1, while a credential in 5 under a person in 6 moves to 6.
						if (thisIsGlobalObject && parentIsGlobalObject == false)
						{
							setPartition = false;
						}
					}

					// Temporary credentials never take the parent's partition, whatever the checks
					// above decided.
					setPartition = setPartition && Temporary == false;

					if (setPartition)
					{
						PartitionID = personnelObject.PartitionID;
					}
                }
                else
                {

                    // An aggregate that is not a person is refused, and the error carries the
                    // credential's ID.
                    Object[] data = { ObjectID };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                        "InvalidParentForCredential",
                        typeof(Credential),
                        data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }
            }
            else if (Aggregate == null && this.State == ObjectState.New)
            {
                // Second case: a new credential with no parent. Only temporary credentials may be
                // created this way.
                if (!Temporary)
                {
                    Object[] data = { ObjectID };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                        "AddingOfCredentialsNotAllowed",
                        typeof(Credential),
                        data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }
            }
            else if (Aggregate == null && PersonnelID != HiddenPersonnel.HIDDEN_PERSONNEL_ID)
            {
                // Third case: an existing credential saved on its own. The parent person is
                // loaded, stamped with the current time and operator, and added to the same
                // container so both are saved together. currentOperator must be an Operator, or
                // the cast throws.
                Aggregate = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Personnel),
                PersonnelID,
                false) as IDataServiceObject;
                personnel = Personnel;

                if (personnel != null)
                {
                    personnel.LastModifiedTime = DateTime.Now;
                    personnel.LastModifiedByID = ((Operator)currentOperator).ObjectID;
                }


                // Create the aggregate only if it is not a new object being validated
                this.Container.Add(Aggregate);
            }

            // Runs before the date and CHUID checks, because Status decides whether dates are
            // required and whether defaults are filled in.
            UpdateTemporaryCredentialStatus();

            bool validateCHUID = false;
            bool encodeSmartID = false;

            // The format must exist and be enabled on every save, new or changed.
            ValidateCHUIDFormatEnabled();

            // New credentials get every check, whatever fields were set. Changed credentials are
            // checked property by property in the loop below.
            if (this.State == ObjectState.New)
            {
                // Update integer fields
                this.ValidateIntegerFields();
                // A new credential always has its CHUID rebuilt and checked for uniqueness.
                validateCHUID = true;

                // A new credential that is not a Requested temporary gets activation = now and a
                // computed expiration. If the result is inverted, activation is pulled back to
                // expiration.
                if (this.ActivationDateTime.CompareTo(PlatformValues.MinDate) == 0 ||
                    this.ExpirationDateTime.CompareTo(PlatformValues.MinDate) == 0)
                {
                    // Requested temporaries keep unset dates. Their dates are filled in when the
                    // status moves on.
                    if (Status != TemporaryCredentialStatus.Requested)
                    {
                        DateTime datetimeNow = DateTime.Now;

                        if (this.ActivationDateTime.CompareTo(PlatformValues.MinDate) == 0)
                        {
                            this.ActivationDateTime = datetimeNow;
                        }

                        if (this.ExpirationDateTime.CompareTo(PlatformValues.MinDate) == 0)
                        {
                            // Runs after activation has been set, because the default expiration
                            // is computed from ActivationDateTime.
                            CalculateDefaultExpirationDateTime();
                        }

                        if (this.ExpirationDateTime < this.ActivationDateTime)
                        {
                            // As an example, if activation becomes today and the default
                            // expiration comes out as last month, activation is moved back to last
                            // month so the window is not inverted.
                            this.ActivationDateTime = this.ExpirationDateTime;
                        }
                    }
                    else
                    {
                        // Hide PropertyAccessException when adding calling Credential outside of active transation
                        this.ActivationDateTime = this.ActivationDateTime;
                        this.ExpirationDateTime = this.ExpirationDateTime;
                    }
                }
                

                // A template credential must still have card number 0 at this point.
                ValidateCardTemplates();

                // Checks that the format exists, is enabled and matches the access type.
                ValidateChuidFormat();

                // Turns an ID of 0, or the null marker, into a database null, and otherwise checks
                // the layout's partition.
                ValidateBadgeLayout();

                if (AccessType == PersonnelAccessTypes.PINOnly)
                {
                    // PIN-only credentials also get the PIN length and PIN format checks.
                    ValidatePINOnly();
                }

                // Every new credential gets an inactivity record stamped now.
                ICredentialInactivity credentialInactivity = ClientServerConnection.Instance.CreateObject(typeof(CredentialInactivity)) as ICredentialInactivity;
                // The inactivity record is created here and added to the same container, so it is
                // saved together with the new credential.
                credentialInactivity.LastUsedOrResetDate = DateTime.Now;
                this.Container.Add(credentialInactivity);
            }
            else
            {
                // If any changed properties were in the CHUIDFormat property list
                String firstField = String.Empty;
                // Unlisted property changes fall to default, which forces CHUID revalidation.
                foreach (PropertyChangedEventArgs chargs in ChangedProperties)
                {
                    // Holds the property currently being examined. It is overwritten on each pass
                    // and is not read after the loop.
                    firstField = chargs.Property;
                    // Localized field name used in the range-error messages raised by the cases
                    // below.
                    String fieldName = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Credential), firstField);

                    switch (chargs.Property)
                    {
                        // These two cases leave validateCHUID unchanged, so a change to them alone
                        // does not rebuild the CHUID.
                        case "DisabledByInactivityDateTime":
                            // Do nothing this is a system generated property.
                            break;
                        case "Name":
                            // Warn?
                            break;
                        case "CHUID":
                            // Validate format of CHUID
                            validateCHUID = true;
                            break;
                        case "CHUIDFormatID":
                            {
                                validateCHUID = true;
                                if (Aggregate == null )
                                {
                                    // Loads the personnel aggregate.
                                    IPersonnel aggregatePersonnel = Personnel;
                                }

                                // The new format must exist, be enabled and match the access type
                                // before the CHUID is rebuilt from it.
                                ValidateChuidFormat();
                                break;
                            }

                        case "BadgeLayoutId":
                            {
                                ValidateBadgeLayout();
                                break;
                            }

                        case "Lost":
                            {
                                // The hidden person has no counters to update. As an example, a
                                // person with 2 lost credentials goes to 3 when Lost is set and
                                // back to 2 when it is cleared. Clearing it from 0 stays at 0.
                                if ((Personnel != null) && ((Personnel.ObjectID) != (HiddenPersonnel.HIDDEN_PERSONNEL_ID)))
                                {
                                    // The person's lost count moves with the flag and never drops
                                    // below 0. The stolen count below works the same way.
                                    Personnel.LostCredentials = Math.Max(0, Personnel.LostCredentials + ((Lost) ? 1 : -1));
                                }

                                // Setting Lost only changes the counter. Clearing it also resets
                                // the inactivity clock.
                                if (Lost)
                                {
                                    break;
                                }

                                // Clearing Lost, Stolen or Disabled resets the inactivity clock,
                                // which is handled after the switch.
                                personnelAddedThisValidation = true;

                                break;
                            }



                        case "Stolen":
                            {
                                if ((Personnel != null) && ((Personnel.ObjectID) != (HiddenPersonnel.HIDDEN_PERSONNEL_ID)))
                                {
                                    // Same counter rule as for Lost, applied to StolenCredentials.
                                    Personnel.StolenCredentials = Math.Max(0, Personnel.StolenCredentials + ((Stolen) ? 1 : -1));
                                }
                                if (Stolen)
                                {
                                    break;
                                }
                                personnelAddedThisValidation = true;
                                break;
                            }


                        case "Disabled":
                            {
                                // Disabling needs no further work. Only re-enabling resets state.
                                if (Disabled)
                                {
                                    break;
                                }
                                personnelAddedThisValidation = true;
                                // Re-enabling also clears every inactivity-disable marker.
                                DisabledByInactivity = false;
                                // The minimum date is assigned and the column is then set to null,
                                // so null is what gets saved.
                                DisabledByInactivityDateTime = PlatformValues.MicrosoftMinDate;
                                SetNull("DisabledByInactivityDateTime");
                                SetNull("DisabledByID");
                                break;
                            }

                        case "DisabledByInactivity":
                            {
                                if (!DisabledByInactivity)
                                {
                                    break;
                                }
                                // Records when the inactivity disable happened. Clearing the flag
                                // leaves the date as it was.
                                DisabledByInactivityDateTime = DateTime.Now;
                                break;
                            }


                        // The access type is fixed once the credential exists.
                        case "AccessType":
                            {
                                if (State == ObjectState.New)
                                {
                                    break;
                                }
                                Object[] data = { ObjectID };
                                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                    "NotAllowedToChangeAccesType",
                                    typeof(Personnel),
                                    data);
                                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                                throw ex;
                            }
                        // A partition can only change through the parent. Moving into a global
                        // partition forces the CHUID to be checked across all partitions.
                        case "PartitionID":
                            // Without a parent, any partition change is refused outright.
                            if (Aggregate == null)
                            {
                                Object[] pData = { ObjectID };
                                throw new DataServiceException("PartitionChangeNotAllowed", typeof(Personnel), pData)
                                {
                                    ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure
                                };
							}
							else if (CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID))
							{
								validateCHUID = true;
							}
							// The badge layout must be usable from the new partition.
							ValidateBadgeLayoutPartition();
                            break;

                        case "PIN":
                            //Validating for valid pin
                            validateCHUID = true;
                            // PIN-only credentials are checked again for length and format when
                            // the PIN changes.
                            if (AccessType == PersonnelAccessTypes.PINOnly)
                            {
                                ValidatePINOnly();

                                // for system wide PIN
                                if ((personnel != null) && CCureSystemVariables.GetSystemVariableBool("Personnel", "UseGeneralPINForPINOnly", false))
                                {
                                    // With a general PIN in use, the person's PIN is made equal to
                                    // this credential's stored, encoded PIN.
                                    personnel.PIN = PIN;
                                }
                            }
                            else
                            {
                                // Non-PIN-only credentials have any PIN change reset to 0.
                                this.PIN = 0;
                            }

                            break;

                        // A changed card number is checked for range and for the template rule,
                        // and then the CHUID is rebuilt.
                        case "CardNumber":
                            {
                                validateCHUID = true;

                                // field overflow
                                if (CardNumber.ToString().Contains(".") || CardNumber < 0 || CardNumber > UInt64.MaxValue)
                                {
                                    // As an example, 12.5 prints with a dot and is refused, and so
                                    // is any negative number.
                                    Object[] data = { fieldName, UInt64.MaxValue.ToString() };
                                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException("InvalidIntegerFieldValue4", typeof(Personnel), data);
                                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                                    throw ex;
                                }

                                ValidateCardTemplates();
                            }

                            break;

                        case "SmartID":
                            validateCHUID = true;
                            encodeSmartID = true; // only sets these fields if the value is updated OR this is an update operation
                            break;

                        #region Int Cases
                        case "IssueCode":
                            {
                                validateCHUID = true;
                                int value = this.IssueCode;
                                // An int cannot exceed Int32.MaxValue, so only negative issue
                                // codes are refused.
                                if (value < 0 || value > Int32.MaxValue)
                                {
                                    Object[] data = { fieldName, Int32.MaxValue.ToString() };
                                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException("InvalidIntegerFieldValue4", typeof(Personnel), data);
                                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                                    throw ex;
                                }
                                break;
                            }
                        case "FacilityCode":
                        case "CardInt1":
                        case "CardInt2":
                        case "CardInt3":
                        case "CardInt4":
                        case "AgencyCode":
                        case "SystemCode":
                        case "CredentialIssue":
                        case "CredentialSeries":
                        case "HMAC":
                        case "PersonnelIdentifier":
                        case "AssociationCategory":
                        case "OrganizationalCategory":
                        case "OrganizationalIdentifier":
                            {
                                // The new value is unboxed as long, which matches these long-typed
                                // properties. The range test reads the change record rather than
                                // the property.
                                validateCHUID = true;
                                // The range test uses the new value as a long, so in practice only
                                // negatives are rejected.
                                long value = (long)chargs.NewValue;
                                if (value < 0 || value > Int64.MaxValue)
                                {
                                    Object[] data = { fieldName, Int64.MaxValue.ToString() };
                                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException("InvalidIntegerFieldValue4", typeof(Personnel), data);
                                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                                    throw ex;

                                }
                                break;
                            }
                            #endregion //Int Case
                        case "Status":
                            // Only a move to NotCheckedIn or Preauthorized adjusts activation.
                            if ((Status == TemporaryCredentialStatus.NotCheckedIn) || (Status == TemporaryCredentialStatus.Preauthorized))
                            {
                                // Checking in a temporary credential sets activation to now unless
                                // the same edit changed it. Activation is then clamped so it is
                                // not after expiration. If equal dates are not allowed, activation
                                // moves back one minute.
                                if (!ChangedProperties.Any(cp => cp.Property == "ActivationDateTime"))
                                {
                                    // An unset activation becomes now. An activation that is
                                    // already set is kept and only clamped below.
                                    if (ActivationDateTime.CompareTo(PlatformValues.MinDate) == 0)
                                    {
                                        ActivationDateTime = DateTime.Now;
                                    }

                                    // These two reads pass no default value, unlike the reads in
                                    // ValidateActivationExpirationDate.
                                    bool allowActivationAfterExpiration = CCureSystemVariables.GetSystemVariableBool("Personnel", "AllowActivationAfterExpiration");
                                    bool allowActivationEqualExpiration = CCureSystemVariables.GetSystemVariableBool("Personnel", "AllowActivationEqualExpiration");
                                    bool updateExpiration = ChangedProperties.Any(c => c.Property == "ExpirationDateTime");

                                   // 17695 allow to change activation date if expiration is being updated (Example:enrolling Preauthorized credential and trying to change both dates on the form)
                                   if (!updateExpiration && !allowActivationAfterExpiration)
                                   {
                                        if (ActivationDateTime.CompareTo(ExpirationDateTime) > 0)
                                        {
                                            ActivationDateTime = ExpirationDateTime;
                                        }
                                   }

                                   // 17695: allow to change activation date if expiration is being updated (Example: enrolling Preauthorized credential and trying to change both dates on the form)
                                   if (!updateExpiration && !allowActivationEqualExpiration)
                                   {
                                       if (ActivationDateTime.CompareTo(ExpirationDateTime) == 0)
                                       {
                                            // As an example, activation and expiration both at
                                            // 12:00 moves activation to 11:59.
                                            ActivationDateTime = ActivationDateTime.Subtract(new TimeSpan(0, 1, 0));
                                        }
                                    }
                                }
                            }

                            // Any status change stamps an unset issue date with now, whichever
                            // status it moves to.
                            if (IssueDate.CompareTo(PlatformValues.MinDate) == 0)
                            {
                                IssueDate = DateTime.Now;
                            }

                            break;

                        default:
                            // Any property not named above, such as ExpirationDateTime or
                            // Template, forces the CHUID to be rebuilt and checked again.
                            validateCHUID = true;
                            break;
                    }
                }
            }

            // Runs for new and changed credentials alike, after all the defaults above have been
            // filled in.
            ValidateActivationExpirationDate();


            // Validate CHUID Changes and update.
            if (validateCHUID)
            {
                // Permission means only that the format can be found.
                if (!CheckPrivToChuidFormat(CHUIDFormatID))
                {
                    // The error carries the format ID. CheckPrivToChuidFormat fails only when the
                    // format cannot be found.
                    Object[] data = { CHUIDFormatID };
                    DataServiceException ex = new DataServiceException(
                        "NoPermissionCHUIDFormat",
                        typeof(Personnel),
                        data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }

                // -2 and any positive code stop validation here; 0 and -1 fall through.
                int lengthViolation = this.ValidateCHUIDFieldLengths();
                // -2 means no format was found for CHUIDFormatID.
                if (lengthViolation == -2)
                {
                    Object[] data = { CHUIDFormatID };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                        "CHUIDFormatIDNotValid",
                        typeof(Personnel),
                        data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }

                // A result of 0 also passes this test, so a card number that does not fit a
                // fixed-length format is reported through the same CHUIDFieldNotValid error as a
                // field that is too long.
                if (lengthViolation > -1)
                {
                    Type credFieldIdType = typeof(CredentialFieldId);
                    // The resource ID is the enum type name, an underscore and the member name for
                    // the code, for example "CredentialFieldId_X" for a member named X.
                    string fieldId = credFieldIdType.Name + "_" + Enum.GetName(credFieldIdType, lengthViolation);
                    string fieldName = CoreUtilities.GetTranslatedStringFromResourceId(typeof(Credential), fieldId);

                    Object[] data = { fieldName, Name };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                        "CHUIDFieldNotValid",
                        typeof(Credential),
                        data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;

                }

                // SmartID-derived card fields are updated before the CHUID is built from them.
                validateSmartIDAndUpdateCardInts(encodeSmartID);

                // The result is not tested here. After a failure, CHUID holds "000", and the
                // uniqueness check runs on that value.
                UpdateCHUID();

                if (!ValidateUniqueCHUID())
                {
                    // The format is read again only to choose which identifier goes into the error
                    // message.
                    CHUIDFormat chuidFormat = CHUIDFormat.GetCHUIDFormat(CHUIDFormatID,false);
                    DataServiceObjectValidationException ex;
					// The error names the card number for non-SmartID formats. Otherwise, or when
					// the format cannot be found, it names the SmartID.
					if (chuidFormat != null && chuidFormat.EnableSmartID == false)
					{
					    Object[] data = { ObjectID, Name, CardNumber };
					    ex = new DataServiceObjectValidationException("NonUniqueCHUID", typeof(Credential), data);
					}
					else
					{
						Object[] data = { ObjectID, Name, SmartID };
						ex = new DataServiceObjectValidationException("NonUniqueCHUIDBySmartID", typeof(Credential), data);
					}
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }
            }


            // The inactivity record is keyed per credential and per app server, and is created if
            // missing.
            if (personnelAddedThisValidation)
            {
                // Inactivity is tracked per credential and per application server, so only this
                // server's record is reset.
                const string crede = "CredentialID = ? and AppServerID = ?";
                Object[] data = { ObjectID, ApplicationServerClient.Instance.ApplicationServer.ObjectID };
                CredentialInactivity obj = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                    typeof(CredentialInactivity),
                    crede,
                    data) as CredentialInactivity;
                // A missing record is created so that the reset still takes effect.
                if (obj == null)
                {
                    obj = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(CredentialInactivity)) as CredentialInactivity;
                }

                if (obj != null)
                {
                    obj.LastUsedOrResetDate = DateTime.Now;
                    Container.Add(obj);
                }
            }

            // The random-card-number flag survives only on templates; CopyTo reads it when it
            // copies a template.
            if (!Template)
            {
                this.AssignRandomCardNumber = false;
            }
        }


        #endregion // Credential.Validate
        // Templates must keep card number 0, because copies receive their own numbers.
        private void ValidateCardTemplates()
        {
            // Template holder must have Template property has sequential CardNumber overrides
            if (Template)
            {
                // Only positive numbers are refused. Both 0 and the Decimal.MinValue returned for
                // a null card number pass.
                if (CardNumber > 0)
                {
                    Object[] data = { PersonnelName, CardNumber };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                        "TemplatesMustHaveCardNumberZero",
                        typeof(Personnel),
                        data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }
            }
        }

        // The expiration source is tried in this order: the person type, the system default, a
        // date property named by that rule on the credential or on the person, and finally a plain
        // default from the activation date. A based-on date at or below MicrosoftMinDate is
        // treated as unset.
        public void CalculateDefaultExpirationDateTime(IPersonnel personnel = null)
        {
            DefaultExpirationTimeHelper expirationHelper = null;
            // Starts as the activation date. It is replaced by the named property's date only on
            // the based-on paths.
            DateTime basedOnDateTime = this.ActivationDateTime;
            
            // The optional person lets callers supply the parent before Aggregate is set.
            // Otherwise Personnel is looked up.
            if (personnel == null) personnel = this.Personnel; //see if this class has personnel aggregate

            if (personnel != null)
            {
                ObjectKey ptKey = personnel.PersonnelType;
                // A person type ID of 0 or a non-int ID counts as no type.
                if (null != ptKey && ptKey.Values[0] is int && (int)ptKey.Values[0] != 0)
                {
                    // FindObject is given the type key directly. If no type comes back, the helper
                    // stays null and the system default is tried next.
                    IPersonnelType personnelType = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(ptKey) as IPersonnelType;
                    if (personnelType != null)
                    {
                        expirationHelper = personnelType.DefaultExpirationTime;
                    }
                }

                if (expirationHelper == null) //no default expiration on Personnel Type see if the system has one
                {
                    expirationHelper = CCureSystemVariables.GetDefaultExpirationHelper();
                }

                if (expirationHelper != null
                    && !string.IsNullOrEmpty(expirationHelper.ExpirationBasedOnProperty)
                    && !string.IsNullOrEmpty(expirationHelper.ExpirationPropertyClassType)) //check if the Personnel or system has expiration based on 
                {
                    // The rule names its class by full type name, so only Credential and Personnel
                    // properties can act as based-on sources.
                    if (expirationHelper.ExpirationPropertyClassType == typeof(Credential).FullName)
                    {
                        if (this.Property.Contains(expirationHelper.ExpirationBasedOnProperty))
                        {
                            // The property value is cast to DateTime, so the named property must
                            // hold a date or the cast throws.
                            basedOnDateTime = (DateTime)Property[expirationHelper.ExpirationBasedOnProperty];
                            if (basedOnDateTime > PlatformValues.MicrosoftMinDate)
                            {
                                // The three-argument form receives the activation date, the
                                // based-on date and the flag for ignoring the year.
                                this.ExpirationDateTime = expirationHelper.CaclulateDefaultExpiration(this.ActivationDateTime, basedOnDateTime, expirationHelper.ExpirationIgnoreYear);
                                return;
                            }
                        }
                    }
                    else if (expirationHelper.ExpirationPropertyClassType == typeof(Personnel).FullName)
                    {
                        if (personnel.Property.Contains(expirationHelper.ExpirationBasedOnProperty))
                        {

                            basedOnDateTime = (DateTime)personnel.Property[expirationHelper.ExpirationBasedOnProperty];
                            if (basedOnDateTime > PlatformValues.MicrosoftMinDate)
                            {
                                this.ExpirationDateTime = expirationHelper.CaclulateDefaultExpiration(this.ActivationDateTime, basedOnDateTime, expirationHelper.ExpirationIgnoreYear);
                                return;
                            }
                        }
                    }
                }
            }

            // Falls back to the system helper here as well, because with no person the block above
            // never runs.
            if (expirationHelper == null)
            {
                expirationHelper = CCureSystemVariables.GetDefaultExpirationHelper();
            }

            // Plain default: only the activation date is passed. Rules with no based-on property,
            // and based-on dates at or below the minimum, all end here.
            this.ExpirationDateTime = expirationHelper.CaclulateDefaultExpiration(this.ActivationDateTime);
        }

        /// <summary>
        /// Returns 'true' if the CHUID of this Credential is unique in the system.  Returns 'false' if the
        /// CHUID of this Credential conflicts with the CHUID of one or more credentials in the system.
        /// </summary>
        /// <returns>'true' if the CHUID of this credential is unique; 'false' otherwise.</returns>
        #region Credential.ValidateUniqueCHUID
        private bool ValidateUniqueCHUID()
        {
            // Stays true unless one of the queries below finds another credential.
            bool CHUIDisUnique = true;

            // Zero CHUIDs skip the lookup and are always treated as unique. This lets many
            // credentials share the default value.
            DataServiceCollection chuidCollection = null;

            if (CHUID != CHUIDFormat.ZeroCHUID)
            {
                // A clash needs the same CHUID and the same access type, and the credential's own
                // row is excluded. A card credential and a PIN-only credential with the same CHUID
                // therefore do not clash.
                string whereClause = "CHUID = ? and AccessType = ? and ObjectID != ?";

                const CollectionOptions cOptions = CollectionOptions.EnableCaching | CollectionOptions.FilterInMemoryCache | CollectionOptions.NoFilterContainer;
                Object[] data = { CHUID, AccessType, ObjectID };

                // A global-partition credential is checked against every partition. Any other
                // credential is checked only against partitions this server is responsible for,
                // plus the global ones on non-master servers.
                if (CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID))
                {
                    chuidCollection = ClientServerConnection.Instance.FindCollection(typeof(Credential),
                        whereClause,
                        data,
                        null,
                        cOptions) as DataServiceCollection;

                    if (chuidCollection != null && chuidCollection.Count > 0)
                    {
                        CHUIDisUnique = false;
                    }
                }
                else // [DEFECT - 13470] - find credentials that are either global or in partitions managed by this app service
                {
                    InStatementInfo inStatementInfo = null;

                    CollectionCriteria cc = new CollectionCriteria(typeof(Credential), whereClause, data);

                    //[DEFECT - 17232] - include global partition in the allowed partition IDs.
                    List<int> allowedPartitionIDs = ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities;

                    // On a non-master server of an authorized multi-server system, global
                    // partitions are added to the allowed list, so a regional credential also
                    // clashes with global ones.
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                        ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer==false)
                    {
                        foreach(var partitionId in CoreAppServerPartitions.GlobalPartitions)
                        {
                            allowedPartitionIDs.Add(partitionId);
                        }
                    }

                    if (allowedPartitionIDs.Count > 0)
                    {
                        // When the server has no partitions, the IN filter is omitted and the
                        // query is not partition-limited.
                        inStatementInfo = new InStatementInfo(null, "PartitionID",
                            Array.ConvertAll(allowedPartitionIDs.ToArray(),
                                            new Converter<int, object>(delegate(int i) { return i; })),
                            InStatementInfo.InStatmentOperator.InStatement);
                        // The collection options are set on the criteria only when an IN filter is
                        // used.
                        cc.InStatementInfo = inStatementInfo;
                        cc.CollectionOptions = cOptions;
                    }

                    chuidCollection = ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;

                    if (chuidCollection != null && chuidCollection.Count > 0)
                    {
                        CHUIDisUnique = false;
                    }
                }
            }

            if (chuidCollection != null)
            {
                // Disposed after either query path, whichever one ran.
                chuidCollection.Dispose();
            }

            return CHUIDisUnique;
        }
        #endregion // Credential.ValidateUniqueCHUID


        /// <summary>
        /// Validates if Credential's Integer Fields (excluding CHUID) are withing the ranges specified 
        /// for Integer objects in the DataTypeObjectDescription structure 
        /// </summary>
        #region Credential.ValidateIntegerFieldRanges
        public void ValidateIntegerFields()
        {
            // Maps the first invalid field to an error. The card number's limit is UInt64, SmartID
            // must be decimal digits, "SmartID32" must be hex, and everything else is limited to
            // Int64.
            string invalidField = this.GetFirstInvalidField();
            if (invalidField != null)
            {
                // The returned name is compared with resource strings, so each field is recognised
                // by its localized text.
                if (invalidField == Properties.Resources.CredentialFieldId_CardNumber)
                {
                    Object[] data = { invalidField, UInt64.MaxValue.ToString() };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException("InvalidIntegerFieldValue4", typeof(Personnel), data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }
                if (invalidField == Properties.Resources.CredentialFieldId_SmartID)
                {
                    Object[] data = { invalidField, "'0123456789'" };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException("Invalid40DecSmartID", typeof(Personnel), data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }
                // A "32" suffix on the SmartID name marks the hexadecimal SmartID error.
                if (invalidField == (Properties.Resources.CredentialFieldId_SmartID + "32"))
                {
                    Object[] data = { invalidField, "'0123456789abcdefABCDEF'" };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException("Invalid32HexSmartID", typeof(Personnel), data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }
                else
                {
                    // Every other field is reported against the Int64 limit.
                    Object[] data = { invalidField, Int64.MaxValue.ToString() };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException("InvalidIntegerFieldValue4", typeof(Personnel), data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }
            }
        }
        #endregion //Credential.ValidateIntegerFieldRanges


        /// <summary>
        /// Returns Integer value of next Auto Increment Card number.
        /// Returns default value of 1 if not set
        /// Increments by 1 and stores new Increment Card Number
        /// </summary>
        /// <returns>Integer card number value</returns>
        #region Credential.AutoIncrement
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Server)]
        static public Int32 AutoIncrement()
        {
			// The counter is kept per partition and keyed on this server's default partition.
			var partitionId = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
            Int32 assignableCardNumber = 1;

            const string whereClause = "Category = ? and Name = ? and VariableType = ? and PartitionID = ?";
            Object[] data = { "Personnel", "AutoIncrementCardNumberStart", "SystemVariable", partitionId };

            // The read, increment and save happen under the static lock, so calls in this process
            // run one at a time. Other processes are not covered by this lock.
            lock (_cardIncrementLock)
            {
                SystemVariables autoVariable = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                    (typeof(CCureSystemVariables)),
                    whereClause,
                    data) as SystemVariables;

                if (autoVariable != null)
                {
                    // As an example, a stored value of 500 returns 500 and saves "501". A stored
                    // value below 1 returns 1.
                    assignableCardNumber = (autoVariable.IntValue > 0) ?
                        (autoVariable.IntValue) :
                        1;

                    autoVariable.Value = (autoVariable.IntValue + 1).ToString();
                    // Saved at once, inside the lock, so the next caller reads the incremented
                    // value.
                    CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.PersistObject(autoVariable, null);

                    autoVariable.Dispose();
                }
            }

            // If no variable is found for the partition, 1 is returned and nothing is saved.
            return assignableCardNumber;
        }
        #endregion //Credential.AutoIncrement

        /// <summary>
        /// Checks to ensure CHUIDFormat is in database and it enabled
        /// </summary>
        public void ValidateCHUIDFormatEnabled()
        {
            // Missing and disabled formats raise separate errors, and both carry the format ID and
            // the credential name.
            Object[] data = { CHUIDFormatID, Name };
            CHUIDFormat chuidFormat = CHUIDFormat.GetCHUIDFormat(CHUIDFormatID,false);
            if (chuidFormat == null)
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "CHUIDFormatIDNotValid",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }

            if (chuidFormat.Enabled == false)
            {
                data = new Object[] { CHUIDFormatID, Name };
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "CHUIDFormatNotEnabled",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }
        }

        /// <summary>
        /// Checks to ensure Credential CHUID Format is in database,it enabled, and that it's Access Type context matches the Credential's
        /// </summary>
        private void ValidateChuidFormat()
        {
            Object[] data = { CHUIDFormatID, Name };
            CHUIDFormat chuidFormat = CHUIDFormat.GetCHUIDFormat(CHUIDFormatID,true);
            if (chuidFormat == null)
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "CHUIDFormatIDNotValid",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }

            if (chuidFormat.Enabled == false)
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "CHUIDFormatNotEnabled",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }

            // Any format that is not PIN-only requires CardAccess. As an example, a card format on
            // a credential whose AccessType is PINOnly or CardAndPIN is refused.
            if ((chuidFormat.CHUIDFormatType != LanneDex.NextGen.Common.SecurityObjectDefinitions.ChuidFormatType.PINOnly) &&
                (this.AccessType != PersonnelAccessTypes.CardAccess))
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "AccessTypeMustBeCardOnly",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;

            }

            // A PIN-only format requires PIN-only access, so pairing it with CardAccess is
            // refused.
            if ((chuidFormat.CHUIDFormatType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ChuidFormatType.PINOnly) &&
                (this.AccessType != PersonnelAccessTypes.PINOnly))
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "AccessTypeMustBePINOnly",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }

            if (CHUIDFormat.GetCHUIDFormat(CHUIDFormatID,true) == null)
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "CHUIDFormatIDNotValid",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }
        }

        /// <summary>
        /// Checks to ensure user has permission to use specified chuidFormat
        /// </summary>
        /// <param name="chuidId">chuidFormat ObjectID</param>
        private bool CheckPrivToChuidFormat(int chuidId)
        {
            // Permission is granted whenever the format for this credential's CHUIDFormatID can be
            // found. No user rights are examined.
            bool permission = true;
            CHUIDFormat chuidFormat = CHUIDFormat.GetCHUIDFormat(CHUIDFormatID, true);

            // no CHUIDFormat or it is not CrossFire's
            if (chuidFormat == null)
            {
                permission = false;
            }
            
            return permission;
        }

        /// <summary>
        /// Verifies that the credential maximum field lengths do not exceed the maximum lengths of the associated CHUIDFormat fields.
        /// </summary>
        /// <returns>Returns -2 for a missing CHUIDFormat, 0 for inconsistent Access Type or CardNumber/PIN, -1 for valid entry, >0 for CHUIDField with an entry that is too long</returns>
        public int ValidateCHUIDFieldLengths()
        {
            // Return codes: -2 means the format is missing, 0 means the card number does not fit
            // the format type, -1 means valid, and a positive value is the CredentialFieldId of
            // the first field that is too long.
            CHUIDFormat chuidFormat = CHUIDFormat.GetCHUIDFormat(CHUIDFormatID,true);
            if (chuidFormat == null)
            {
                return -2;
            }

            if (chuidFormat.CHUIDFormatType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ChuidFormatType.tenDigitPacs)
            {
                // Ten-digit PACS cards accept numbers up to 0xFFFFFFFE, which is 4294967294.
                if (this.CardNumber > 0xFFFFFFFE)
                {
                    return 0;
                }
                return -1;
            }
            else if (chuidFormat.CHUIDFormatType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ChuidFormatType.twentyDigitCHUID)
            {
                // The 20-digit type checks the printed length, so 99999999999999999999 passes and
                // any 21-digit number fails.
                if ((this.CardNumber.ToString().Length > 20) || (this.CardNumber < 0))
                {
                    return 0;
                }
                return -1;
            }
            else if (chuidFormat.CHUIDFormatType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ChuidFormatType.PINOnly)
            {
                return -1;
            }

            // Custom formats check each field's value, as printed, against its declared length.
            // The first field that exceeds its length is the one reported.
            AggregateCollection chuidFields = CHUIDFormat.GetCHUIDFormatFields(CHUIDFormatID, false);

            // Each field's value is found by the name of its FieldNumber, so a field numbered
            // CardNumber reads Property["CardNumber"]. With a FieldLength of 5, a value of 123456
            // prints six characters, and that field's number is returned.
            foreach (CHUIDField chuidField in chuidFields)
            {
                if (Property[chuidField.FieldNumber.ToString()].ToString().Length > chuidField.FieldLength)
                {
                    return (int)chuidField.FieldNumber;
                }
            }

            // No field was too long, so the entry is valid.
            return -1;
        }

        #region GetRandomCardNumber
        /// <summary>
        /// Returns randomly generated card number to be used to override server generated CardNumber at personnel creation
        /// </summary>
        public static string GetRandomCardNumber(int chuidFormatID, int cardObjectID)
        {
            string cardNumber = string.Empty;
            // Ten digits, unless the format defines a card-number field with its own length.
            int digits = 10;

            if (chuidFormatID > 0)
            {
                CHUIDFormat chuidFormat = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                             typeof(CHUIDFormat),
                             chuidFormatID,
                             true) as CHUIDFormat;

                if (chuidFormat != null)
                {
                    // The format's container is searched for the field whose number is CardNumber,
                    // and the first match sets the digit count.
                    foreach (CHUIDField field in chuidFormat.Container)
                    {
                        if (field.FieldNumber.ToString() == CredentialFieldId.CardNumber.ToString())
                        {
                            digits = field.FieldLength;
                            break;
                        }
                    }
                }
            }

            // The credential's own ID is passed so its own row does not count as a clash.
            cardNumber = generateUniqueRandomCardNumber(digits, cardObjectID);

            return cardNumber;
        }

        /// <summary>
        /// Returns a random card number with the given number of digits that no other credential uses.
        /// Returns an empty string if none could be found.
        /// </summary>
        public static string generateUniqueRandomCardNumber(int digits, int credentialId)
        {
            string cardNumber = "";
            bool done = false;
            // Argument array reused for every attempt. Only the first slot is replaced each time.
            object[] data = { 0, credentialId };
            int attempts = 0;

            while (!done)
            {
                cardNumber = generateRandomCardNumber(digits);
                if (cardNumber != "")
                {
                    // The string is passed as the query argument and compared against the decimal
                    // CardNumber column.
                    data[0] = cardNumber;
                    IDataServiceCollection credentialCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(
                        typeof(Credential),
                        "CardNumber = ? and ObjectID != ?",
                        data,
                        null,
                        CollectionOptions.EnableCaching) as IDataServiceCollection;

                    if (credentialCollection != null)
                    {
                        // Attempts are counted only on clashes. The post-increment compares before
                        // it adds, so the method gives up on the 1,002nd clash and returns an
                        // empty string.
                        if (credentialCollection.Count == 0)
                        {
                            done = true;
                        }
                        else if (attempts++ > 1000)
                        {
                            done = true;
                            cardNumber = "";
                        }
                        credentialCollection.Dispose();
                    }
                    else
                    {
                        // No collection means the check could not run, so an empty string is
                        // returned.
                        done = true;
                        cardNumber = "";
                    }
                }
                else
                {
                    // An empty number from the generator, as for more than 20 digits, ends the
                    // loop and returns that empty string.
                    done = true;
                }
            }

            return cardNumber;
        }

        /// <summary>
        /// Returns a random card number with the given number of digits, or an empty string if it cannot be generated.
        /// </summary>
        public static string generateRandomCardNumber(int digits)
        {
            string cardNumber = "";

            // More than 20 digits cannot come from a 64-bit draw, so an empty string is returned.
            if (digits > 20)
            {
                return cardNumber;
            }

            // The 11-20 digit path starts from a 64-bit draw and drops low-order digits to fit.
            // For digits 12, a 20-digit value such as 18446744073709551614 is divided by 10^8,
            // giving 184467440737.
            if (digits > 10)
            {
                byte[] randomBytes = new byte[8];
                _cardNumberRandom.GetBytes(randomBytes);
                ulong value = 0;
                try
                {
                    // Subtracting 1 from 0 wraps to UInt64.MaxValue, because the arithmetic is
                    // unchecked.
                    value = BitConverter.ToUInt64(randomBytes, 0) - 1ul;
                    int valueDigits = (int)Math.Log10(value) + 1;
                    if (valueDigits > digits)
                    {
                        value = (ulong)(value / Math.Pow(10, valueDigits - digits));
                    }
                    // The number can have fewer digits than requested when the draw is small,
                    // because no padding is added.
                    cardNumber = value.ToString();
                }
                catch (Exception)
                {
                    cardNumber = "";
                }
            }
            else if (digits < 10)
            {
                // As an example, 4 digits gives maxValue 10000 and a number from 1 to 9999. With 0
                // digits, maxValue is 1 and NextRandomInt returns 1.
                int maxValue = (int)Math.Pow(10, digits);
                cardNumber = NextRandomInt(1, maxValue).ToString();
            }
            else
            {
                // Exactly 10 digits: a 4-byte draw minus 1 covers 0 to 4294967295, because 0 minus
                // 1 wraps to the maximum. The result is not padded, so it may be shorter than ten
                // digits.
                byte[] randomBytes = new byte[4];
                _cardNumberRandom.GetBytes(randomBytes);
                uint value = 0;
                try
                {
                    value = BitConverter.ToUInt32(randomBytes, 0) - 1u;
                    cardNumber = value.ToString();
                }
                catch (Exception)
                {
                    cardNumber = "";
                }
            }

            return cardNumber;
        }

        /// <summary>
        /// Returns a uniformly distributed random number from minValue up to, but not including, maxValue.
        /// </summary>
        private static int NextRandomInt(int minValue, int maxValue)
        {
            // An empty or inverted range returns minValue without drawing.
            if (maxValue <= minValue)
            {
                return minValue;
            }

            // The subtraction is done in long so that wide int ranges cannot overflow before the
            // cast to ulong.
            ulong range = (ulong)((long)maxValue - minValue);
            // Rejection limit: the largest multiple of range that is not above 2^32. For range
            // 9999, 2^32 mod 9999 is 6835, so the limit is 4294960461. Draws at or above it are
            // retried so that every remainder is equally likely.
            ulong limit = (1ul << 32) - ((1ul << 32) % range);
            byte[] randomBytes = new byte[4];
            ulong value;
            do
            {
                _cardNumberRandom.GetBytes(randomBytes);
                value = BitConverter.ToUInt32(randomBytes, 0);
            }
            while (value >= limit);

            // As an example, a draw of 12345 with range 9999 and minValue 1 gives 12345 mod 9999 =
            // 2346, plus 1, which is 2347.
            return (int)(minValue + (long)(value % range));
        }
        #endregion

        #region getStripe
        /// <summary>
        /// Builds the magnetic stripe data of the given card format for this credential.
        /// </summary>
        public string getStripe(int cardFormatID, bool do4Bit)
        {
            // Builds a magnetic stripe image. Track 2 (do4Bit) pads with '0' and the other tracks
            // pad with spaces. An empty string means there is no such format or it is not a
            // magnetic-stripe format.
            string padCharacter;
            string stripe = "";
            string fieldValue = "";
            StringBuilder stripeBuilder = new StringBuilder();

            if (do4Bit)
            {
                // Track 2 pads with zeros, and the other tracks pad with spaces.
                padCharacter = "0";
            }
            else
            {
                padCharacter = " ";
            }

            CardFormat cardFormat;
            try
            {
                cardFormat = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                    typeof(CardFormat),
                    cardFormatID,
                    false) as CardFormat;
                if (cardFormat == null)
                {
                    // A missing format and a lookup exception both give an empty stripe.
                    return stripe;
                }
            }
            catch (Exception)
            {
                return stripe;
            }

            if (cardFormat.CardTechnology != CardTechnologyType.Magnetic)
            {
                return stripe;
            }

            // The buffer is pre-filled to cardFormat.Length - 3 characters so fields can be
            // written by index.
            while (stripeBuilder.Length < cardFormat.Length - 3)
            {
                // As an example, a format length of 40 fills 37 pad characters. A length of 3 or
                // less leaves the buffer empty.
                stripeBuilder.Insert(0, padCharacter);
            }

            // Fields are read for this format and written at their start positions in collection
            // order. Where fields overlap, a later field overwrites an earlier one.
            object[] data = { cardFormat.ObjectID };
            string whereClause = "CardFormatID=?";
            IDataServiceCollection fieldCollection = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(
                typeof(CardFormatField),
                whereClause,
                data) as IDataServiceCollection;

            if (fieldCollection != null && fieldCollection.Count >= 1)
            {
                foreach (CardFormatField field in fieldCollection)
                {
                    switch (field.FieldType)
                    {
                        case CardFormatFieldType.CardFacilityCode:
                        case CardFormatFieldType.SiteCode:
                        case CardFormatFieldType.ConstantValue:
                            {
                                // 99999 acts as a "none found" sentinel. The smallest 4-byte value
                                // below it in FieldData is used, and an empty FieldData leaves the
                                // field blank.
                                uint minimum = 99999;
                                // FieldData is read as consecutive 4-byte unsigned values in the
                                // machine's byte order. As an example, two entries of 12 and 7
                                // give "7".
                                for (int i = 0; i < field.FieldData.Length; i += 4)
                                {
                                    uint value = BitConverter.ToUInt32(field.FieldData, i);
                                    if (value < minimum)
                                    {
                                        minimum = value;
                                    }
                                }

                                if (minimum != 99999)
                                {
                                    fieldValue = minimum.ToString();
                                }
                                else
                                {
                                    fieldValue = "";
                                }
                                break;
                            }
                        case CardFormatFieldType.CardNumber:
                            // The card number is written as its plain decimal text.
                            fieldValue = CardNumber.ToString();
                            break;
                        case CardFormatFieldType.IssueCode:
                            fieldValue = IssueCode.ToString();
                            break;
                        case CardFormatFieldType.ExpirationDate:
                            // The date is written as yyMMdd, for example 2025-12-31 gives
                            // "251231".
                            fieldValue = ExpirationDateTime.ToString("yyMMdd");
                            if (fieldValue.Length > field.FieldLength)
                            {
                                // Removing two characters from index 4 drops the day, so "251231"
                                // becomes "2512".
                                fieldValue = fieldValue.Remove(4, 2);
                            }
                            break;
                        case CardFormatFieldType.EvenParity:
                        case CardFormatFieldType.OddParity:
                        case CardFormatFieldType.Separator:
                        case CardFormatFieldType.LRC:
                            // Parity, separator and LRC fields are not filled here, so their
                            // buffer slots keep the pad character.
                            continue;
                    }

                    // Longer values keep their leading characters. Shorter values are left-padded
                    // with the pad character.
                    if (fieldValue.Length > field.FieldLength)
                    {
                        fieldValue = fieldValue.Substring(0, field.FieldLength - 1);
                    }
                    else if (fieldValue.Length < field.FieldLength)
                    {
                        while (fieldValue.Length < field.FieldLength)
                        {
                            // As an example, on track 2 a value of "42" in a 6-character field
                            // becomes "000042".
                            fieldValue = padCharacter + fieldValue;
                        }
                    }

                    // StartPosition is offset by 2, so a field with StartPosition 2 lands at
                    // buffer index 0. The buffer has to be long enough for StartPosition - 2 +
                    // FieldLength.
                    for (int i = 0; i < fieldValue.Length; i++)
                    {
                        stripeBuilder[i + field.StartPosition - 2] = fieldValue[i];
                    }
                }
            }

            if (fieldCollection != null)
            {
                fieldCollection.Dispose();
            }

            stripe = stripeBuilder.ToString();
            return stripe;
        }
        #endregion

        #region ValidateBadgeLayout
        /// <summary>
        /// Checks BadgeLayoutId property.
        /// Converts MIN_INT to zero.
        /// </summary>
        private void ValidateBadgeLayout()
        {
            // Both int.MinValue (read back for null) and 0 are stored as null.
            if (this.BadgeLayoutId == int.MinValue)
            {
                this.SetNull("BadgeLayoutId"); // Zero is Not Null constant value
                return;
            }
            if (this.BadgeLayoutId == 0)
            {
                this.SetNull("BadgeLayoutId"); // Zero is Not Null constant value
                return;
            }

			ValidateBadgeLayoutPartition();
		}

		/// <summary>
		/// Checks that the badge layout may be used from the partition of this credential.
		/// </summary>
		private void ValidateBadgeLayoutPartition()
		{
			// No layout, meaning 0 or the Int32.MinValue returned for null, leaves nothing to
			// check.
			if (this.BadgeLayoutId <= 0)
			{
				return;
			}

			// The partition check against the badge layout only runs on authorized multi-server
			// systems.
			if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
			{
				// The check is given this credential's current partition and the layout key.
				AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(PartitionID, "Credential",
					BadgeLayoutKey);
			}
        }
        #endregion
        // Skipped for Requested temporaries, which have no dates yet. Both dates must lie between
        // 1990-01-01 and 2038-01-01. Comparing activation to 1970-01-01 is how an unset date is
        // detected.
        private void  ValidateActivationExpirationDate()
        {
            Object[] data = {ObjectID};

            // 1970-01-01 is the value treated as "no date" for both fields.
            DateTime earliestDateAllowed = new DateTime( 1970, 1, 1);
            // Lower bound for both dates. Anything before 1990-01-01 is refused.
            DateTime latestDateAllowed = new DateTime( 1990, 1, 1, 0, 0, 0);
            // Upper bound. 2038-01-01 at midnight itself passes, and anything later is refused.
            DateTime endDate2038 = new DateTime(2038, 1, 1, 0, 0, 0);

            if (this.Status != TemporaryCredentialStatus.Requested)
            {
                if (this.ActivationDateTime.CompareTo(earliestDateAllowed) == 0)
                {

                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                 "ActivationDateMustNotBeNull",
                                 typeof(Personnel),
                                 data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }

                // As an example, an activation of 1989-12-31 is refused as too early.
                if (DateTime.Compare(this.ActivationDateTime, latestDateAllowed) < 0)
                {
                    data = new Object[] { latestDateAllowed.ToString(CultureInfo.CurrentCulture.DateTimeFormat) };

                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                 "ActivationDateTooEarly",
                                 typeof(Personnel),
                                 data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;

                }

                if (DateTime.Compare(this.ActivationDateTime,  endDate2038) > 0)
                {
                    data = new Object[] { endDate2038.ToString(CultureInfo.CurrentCulture.DateTimeFormat) };

                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                 "ActivationDateTooLate",
                                 typeof(Personnel),
                                 data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }

                if (this.ExpirationDateTime.CompareTo(earliestDateAllowed) == 0)
                {

                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                 "ExpirationDateMustNotBeNull",
                                 typeof(Personnel),
                                 data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;

                }
                
                if (DateTime.Compare(this.ExpirationDateTime, latestDateAllowed) < 0)
                {
                    data = new Object[] { latestDateAllowed.ToString(CultureInfo.CurrentCulture.DateTimeFormat) };

                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                 "ExpirationDateTooEarly",
                                 typeof(Personnel),
                                 data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;

                }

                if (DateTime.Compare(this.ExpirationDateTime, endDate2038) > 0)
                {
                    data = new Object[] { endDate2038.ToString(CultureInfo.CurrentCulture.DateTimeFormat) };

                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                 "ExpirationDateTooLate",
                                 typeof(Personnel),
                                 data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;

                }

                // The order rules come from system variables: activation after expiration is
                // refused by default, and equal dates are allowed by default.
                _allowActivationAfterExpiration = CCureSystemVariables.GetSystemVariableBool("Personnel", "AllowActivationAfterExpiration", false);

                // As an example, activation on the 10th with expiration on the 5th is refused
                // unless the variable allows it, and the error carries the card number.
                if ((_allowActivationAfterExpiration == false) && (this.ActivationDateTime > this.ExpirationDateTime))
                {
                    data = new Object[] { this.CardNumber.ToString() };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                    "ActivationDateGtExpirationDate",
                                    typeof(Credential),
                                    data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }



                _allowActivationEqualExpiration = CCureSystemVariables.GetSystemVariableBool("Personnel", "AllowActivationEqualExpiration", true);

                // Equal dates are refused only when the variable has been set to false.
                if ((_allowActivationEqualExpiration == false) && (this.ActivationDateTime == this.ExpirationDateTime))
                {
                    data = new Object[] { this.CardNumber.ToString() };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                                    "ActivationDateEqExpirationDate",
                                    typeof(Credential),
                                    data);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                    throw ex;
                }            
            }
        }

        #region ValidatePINOnly
        /// <summary>
        /// Checks:
        /// AccessType must be PIN.
        /// ChuidFormat must be PIN.
        /// If UseGeneralPINForPINOnly system variable is set then general Personnel can not be edited.
        /// PIN length must match what is specified in system variables.
        /// </summary>
        private void ValidatePINOnly()
        {
            // The PIN must be positive and have no more digits than PINLength. For a length of 4,
            // 9999 passes and 10000 fails.
            _PINLength = CCureSystemVariables.GetSystemVariableInt("Personnel", "PINLength", 4);
            // The format type is checked below. This lookup uses the same second argument as
            // ValidateChuidFormat.
            CHUIDFormat chuidFormat = CHUIDFormat.GetCHUIDFormat(CHUIDFormatID,true);

            Object[] data = { ObjectID, Name };

            if (AccessType != PersonnelAccessTypes.PINOnly)
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "AccessTypeMustBePINOnly",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }

            if (chuidFormat.CHUIDFormatType != LanneDex.NextGen.Common.SecurityObjectDefinitions.ChuidFormatType.PINOnly)
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "CHUIDFormatIDNotValid",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }

            _useGeneralPIN = CCureSystemVariables.GetSystemVariableBool("Personnel", "UseGeneralPINForPINOnly", false);
            // When a general PIN is used for PIN-only access, the PIN can only change through the
            // personnel.
            if ((_useGeneralPIN) && (Aggregate == null))
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "InvalidAttemptToUpdateCredentialPIN",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }

            // The left operand reads _PINLength before DecodedPIN runs, so the configured length
            // is the one compared, even though the DecodedPIN getter then sets the static field to
            // 4. DecodedPIN is decoded twice in this test.
            if (_PINLength < this.DecodedPIN.ToString().Length || this.DecodedPIN <= 0)
            {
                DataServiceObjectValidationException ex = new DataServiceObjectValidationException(
                    "InvalidPINforCredential",
                    typeof(Personnel),
                    data);
                ex.ReasonCode = DataServiceLayerExceptionCode.InternalValidationFailure;
                throw ex;
            }
        }
        #endregion

        // Card number as text. A null card number prints as Decimal.MinValue.
        public override string ToString()
        {
            return CardNumber.ToString();
        }

        #region Credential.CopyTo
        /// <summary>
        /// CopyTo 'CoreDataServiceObject'
        /// Copies this object in Credential to another object of the same type
        /// </summary>
        /// <param name="newObject">Object of correct type to have properties set to match</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Copies the status flags, dates, format, badge layout, ownership, partition, name,
            // access type, every CHUID input field, SmartID and BLEEnabled. CardNumber, PIN, CHUID
            // and Template are not copied, so the copy's card number stays as it was unless a
            // random one is assigned below.
            ICredential credential = newObject as ICredential;
            credential.Lost = this.Lost;
            credential.Disabled = this.Disabled;
            credential.Stolen = this.Stolen;

            credential.ActivationDateTime = this.ActivationDateTime;
            credential.ExpirationDateTime = this.ExpirationDateTime;


            // NON Nullable property, therefore default to illegal value
            credential.CHUIDFormatID = this.CHUIDFormatID;

            // set to empty (0) not null
            if (this.BadgeLayoutId == Int32.MinValue)
            {
                // An unset layout is copied as 0, which ValidateBadgeLayout later saves as null.
                credential.BadgeLayoutId = 0;
            }
            else
            {
                credential.BadgeLayoutId = this.BadgeLayoutId; // set to default (Add only)
            }

            credential.Status = this.Status;
            credential.PersonnelID = this.PersonnelID;
            credential.PartitionID = this.PartitionID;
            credential.Name = this.Name;
            credential.AccessType = this.AccessType;
            credential.AgencyCode = this.AgencyCode;
            credential.SystemCode = this.SystemCode;
            credential.FacilityCode = this.FacilityCode;
            credential.IssueCode = this.IssueCode;
            credential.CredentialIssue = this.CredentialIssue;
            credential.CredentialSeries = this.CredentialSeries;
            credential.CardInt1 = this.CardInt1;
            credential.CardInt2 = this.CardInt2;
            credential.CardInt3 = this.CardInt3;
            credential.CardInt4 = this.CardInt4;
            credential.HMAC = this.HMAC;
            credential.AssociationCategory = this.AssociationCategory;
            credential.OrganizationalCategory = this.OrganizationalCategory;
            credential.OrganizationalIdentifier = this.OrganizationalIdentifier;
            credential.PersonnelIdentifier = this.PersonnelIdentifier;
            credential.SmartID = this.SmartID;
            credential.BLEEnabled = this.BLEEnabled;

            // Random numbers are assigned only when a template that carries the flag is copied.
            // Validate clears the flag on every non-template.
            if (this.Template && this.AssignRandomCardNumber)
            {
                try
                {
                    // The copy's ObjectID is passed so its own row does not count as a clash.
                    String cardNumberString = GetRandomCardNumber(CHUIDFormatID, credential.ObjectID);
                    // An empty random number makes the conversion throw, and the copy then keeps
                    // card number 0.
                    UInt64 cardNumber = Convert.ToUInt64(cardNumberString, CultureInfo.CurrentCulture); // Convert.ToUInt64 throws exception which is why this is in tryc/catch block
                    credential.CardNumber = cardNumber;
                }
                catch (Exception )
                {
                    // do nothing, overrided CardNumber stays at zero
                }
            }

            // Each user-defined field in the type description is copied one by one. A field that
            // throws keeps the copy's existing value.
            foreach (FieldDescriptor fd in CrossFire.Common.Objects.DataTypeService.Instance.GetTypeDescription("LanneDex.NextGen.Common.SecurityObjects.Credential"))
            {
                if (fd.IsUdf)
                {
                    try
                    {
                        credential.Property[fd.FieldName] = this.Property[fd.FieldName];
                    }
                    catch (Exception )
                    {
                        //Validation of User Defined Fields occurs in replication server. Fields that fail validation will be omitted.
                    }
                }
            }

            // Each copy gets its own inactivity record in the same container.
            IDataServiceObject obj = ClientServerConnection.Instance.CreateObject(typeof(CredentialInactivity)) as IDataServiceObject;
            // The new inactivity record is added to this credential's container, not to the
            // copy's.
            this.Container.Add(obj);

        }
        #endregion // Credential.CopyTo


        #region Audit Info Section

        #region Audit Info
        // Rewrites the base audit entry so it is filed under the personnel. The credential's
        // class, ID and partition move to the source slots, and the card number becomes the audit
        // object name.
        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            if (NoAuditing)
                return null;
            // This will be returned as a new object.
            string oldValue = string.Empty;
            if ("ObjectDeleted" == messageType)
            {
                // On delete, the old CHUID, format and access type are kept as
                // "chuid,formatId,accessType".
                oldValue = CHUID + "," + Convert.ToString(CHUIDFormatID) + "," + Convert.ToString((int)AccessType);
            }

            #region Check for Field Value Display Name Substitution Based on DynamicView Attribute and Data Objct Type

            // Only for change entries with field auditing on. ID values in args are replaced by
            // display names, which changes the array the caller passed in.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            #endregion

            PropertyChangedEventArgs[] localArgs = null;

            if (args != null)
            {
                // localArgs starts as an array the same length as args, and it is replaced by the
                // filtered list when that list has any entry.
                localArgs = new PropertyChangedEventArgs[args.Length];
                List<PropertyChangedEventArgs> argsList = new List<PropertyChangedEventArgs>();
                foreach (PropertyChangedEventArgs arg in args)
                {
                    if (arg.Property == "BadgeLayoutId")
                    {
                        String oldBadge = "";
                        if (arg.OldValue != null)
                        {
                            oldBadge = arg.OldValue.ToString();
                        }
                        String newBadge = "";
                        if (arg.NewValue != null)
                        {
                            newBadge = arg.NewValue.ToString();
                        }

                        // A badge change from "0" to empty is dropped, since both mean "no
                        // layout".
                        if ((oldBadge == "0" && newBadge == "") == false)
                        {
                            // As an example, a change from "0" to null is left out, while a change
                            // from "0" to "7" is kept.
                            argsList.Add(arg);
                        }
                    }
                    else
                    {
                        argsList.Add(arg);
                    }
                }

                if (argsList.Count > 0)
                {
                    localArgs = argsList.ToArray();
                }
            }


            try 
            {
                // The base call below uses this variable instead of the enableFieldAudit argument.
                // An ArgumentException from the lookup is treated as auditing on.
                _fieldAuditing = CCureSystemVariables.GetSystemVariableBool("Audit", "EnablePersonnelFieldAuditing", false); 
            }
            catch (ArgumentException ) 
            { 
                _fieldAuditing = true; 
            }

            // A null result from the base builder means there is no entry, and that null is passed
            // on.
            object[] retValue = base.ObjectAuditInfo(messageType, localArgs, noAuditDetailList, auditProperties, _fieldAuditing, enableNoDetailAudit, false);
            if (retValue == null)
                return null;

            string credentialName = null;
            try
            {
                if ("ObjectChanged" == messageType)
                {
                    bool chuidChanged = false;
                    string chuid = CHUID;
                    string oldchuid = CHUID;
                    int chuidFormatID = CHUIDFormatID;
                    int oldchuidFormatID = CHUIDFormatID;
                    LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes credentialType = AccessType;
                    LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes oldcredentialType = AccessType;
                    // Scans the unfiltered args for CHUID or AccessType changes to read their old
                    // and new values.
                    foreach (PropertyChangedEventArgs pArg in args)
                    {
                        if ("CHUID" == pArg.Property)
                        {
                            chuid = (string)pArg.NewValue;
                            oldchuid = (string)pArg.OldValue;
                            chuidChanged = true;
                        }
                        else if ("AccessType" == pArg.Property)
                        {
                            credentialType = (LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes)pArg.NewValue;
                            oldcredentialType = (LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes)pArg.OldValue;
                            chuidChanged = true;
                        }
                    }
                    if (chuidChanged)
                    {
                        oldValue = "(new=" + chuid + "," + Convert.ToString(chuidFormatID) + "," + Convert.ToString((int)credentialType) +
                            ";old=" + oldchuid + "," + Convert.ToString(oldchuidFormatID) + "," + Convert.ToString((int)oldcredentialType) + ")";
                    }
                }

                // Now that full-object version is enhanced if possible (as when there's interest in the full object as well as individually reported properties)
                // Need to further enhance by adding in the specific personnel information of interest
                //
                // all Credentials do not necessarily have personnelkeysets, so get the info from elsewhere

                credentialName = Name;  // Default

                int sourceObjPartitionID = 0;
                // Without a stored personnel key or name, the parent is used. With neither, the
                // entry stays filed under the credential.
                if ((SourceKey == null) || (credentialName.Length == 0))
                {
                    if ((Parent != null) && (Parent.ObjectID != HiddenPersonnel.HIDDEN_PERSONNEL_ID))
                    {
                        credentialName = Parent.Name;
                        SourceKey = Parent.ObjectKey;
                        sourceObjPartitionID = Parent.PartitionID;
                    }

                    // if still not defined, then just return the auditable object that we have, if it is defined
                    if ((SourceKey == null) || (credentialName.Length == 0))
                        return retValue;
                }
                else if (SourceKey != null && SourceKey.Tag.ContainsKey("PartitionID"))
                {
                    // With a stored key and a non-empty name, the partition comes from the key's
                    // tag when the tag carries one.
                    sourceObjPartitionID = (int)SourceKey.Tag["PartitionID"];
                }

                // The credential's own type, ID and partition move to the secondary slots. As an
                // example, card number 123 becomes the secondary name while the person's name
                // becomes the primary name.
                retValue[(int)AuditLogMessageItems.SecondaryObjectName] = CardNumber.ToString();
                retValue[(int)AuditLogMessageItems.SecondaryObjectType] = retValue[(int)AuditLogMessageItems.PrimaryObjectType];
                retValue[(int)AuditLogMessageItems.SecondaryObjectIdentity] = retValue[(int)AuditLogMessageItems.PrimaryObjectIdentity];
                retValue[(int)AuditLogMessageItems.SecondaryPartitionID] = retValue[(int)AuditLogMessageItems.PrimaryPartitionID];

                retValue[(int)AuditLogMessageItems.PrimaryObjectType] = _personnelKey.ClassType.FullName;
                // The personnel GUID, not its int ID, identifies the audited object.
                retValue[(int)AuditLogMessageItems.PrimaryObjectIdentity] = _personnelKey.Guid;
                retValue[(int)AuditLogMessageItems.PrimaryObjectName] = credentialName;

                // Only a positive partition from the person or its key replaces the credential's
                // partition in the primary slot.
                if (sourceObjPartitionID > 0)
                {
                    retValue[(int)AuditLogMessageItems.PrimaryPartitionID] = sourceObjPartitionID;
                }

                // A non-empty card number selects the credential operation formatter. An empty one
                // selects the anonymous formatter.
                if ((retValue[(int)AuditLogMessageItems.SecondaryObjectName] != null) && (((string)retValue[(int)AuditLogMessageItems.SecondaryObjectName]).Length > 0))
                {
                    retValue[(int)AuditLogMessageItems.FormatterID] = JournalFormatObjects.FormatId(messageType, (int)AuditKeys.CredentialOperationHeader);
                }
                else
                {
                    retValue[(int)AuditLogMessageItems.FormatterID] = JournalFormatObjects.FormatId(messageType, (int)AuditKeys.CredentialAnonymousOperationHeader);
                }

                // The incident GUID is set to empty on every rewritten entry.
                retValue[(int)AuditLogMessageItems.IncidentGUID] = System.Guid.Empty;
            }
            catch (DataServiceException)
            {
                // A data-service failure while rewriting falls back to a fresh base entry, built
                // with the caller's own arguments and filed under the credential.
                return base.ObjectAuditInfo(messageType, localArgs, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                // XML, invalid-operation and argument failures drop the audit entry entirely.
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

            return retValue;
        }
        #endregion // Credential.ObjectAuditInfo
        #endregion // Audit Info Section

        #region Credential Delete

        #region Credential.Delete
        /// <summary>
        /// 'Delete' 'CoreDataServiceObject'
        /// Deletes related Credential data objects from all the parents
        /// </summary>
        protected override void Delete()
        {
            // The CHUID and PersonnelID are captured before deletion so later handlers can still
            // read them.
            if (DeletedPropertyDictionary.ContainsKey("CHUID") == false)
            {
                // Adds the entry if it is missing and replaces it otherwise, so a second call
                // records the current values.
                DeletedPropertyDictionary.Add("CHUID", new PropertyDeletedEventArgs("CHUID", CHUID));
            }
            else
            {
                DeletedPropertyDictionary["CHUID"] = new PropertyDeletedEventArgs("CHUID", CHUID);
            }

            if (DeletedPropertyDictionary.ContainsKey("PersonnelID") == false)
            {
                DeletedPropertyDictionary.Add("PersonnelID", new PropertyDeletedEventArgs("PersonnelID", PersonnelID));
            }
            else
            {
                DeletedPropertyDictionary["PersonnelID"] = new PropertyDeletedEventArgs("PersonnelID", PersonnelID);
            }

            const string whereClause = "CredentialID = ? ";
            Object[] data = { ObjectID };
            // The inactivity rows are removed in the same container as the credential.
            IDataServiceCollection inactivityDSCollection = ClientServerConnection.Instance.FindCollection(typeof(CredentialInactivity), whereClause, data) as IDataServiceCollection;
            if (inactivityDSCollection != null)
            {
                foreach (IDataServiceObject inactivity in inactivityDSCollection)
                {
                    // Each inactivity row is marked for deletion and joins the same container, so
                    // it is deleted in the same save.
                    inactivity.MarkForDeletion = true;
                    Container.Add(inactivity);
                }
                inactivityDSCollection.Dispose();
            }

            // When a credential is deleted without its parent, the person is stamped and saved
            // with it, and the key is tagged as a single change.
            if (Aggregate == null)
            {
                IPersonnel personnel = Personnel;
                // Personnel is used without a null check, so a credential deleted on its own must
                // still have its person available.
                personnel.LastModifiedTime = DateTime.Now;
                personnel.LastModifiedByID = ((Operator)Operator.GetCurrentOperator()).ObjectID;
                Container.Add(Personnel);
                ObjectKey.Tag["NumberOfChangesThisTransaction"] = 1;
            }

            // The base delete runs last, after the values are captured and the related objects are
            // in the container.
            base.Delete();
        }
        #endregion // Credential.Delete

        #region Credential.PerformCustomDelete
        /// <summary>
        /// 'PerformCustomDelete' 'CoreDataServiceObject'
        /// A custom delete procedure for the Credential
        /// </summary>
        public override int PerformCustomDelete()
        {
            // 1 hands the delete to the aggregate's container; -1 uses the normal path.
            return (null != Aggregate && Aggregate.DeleteHandlesContainer) ? 1 : -1;
        }
        #endregion // Credential.PerformCustomDelete

        #region Credential.DeleteHandlesContainer
        // Mirrors the parent's setting and is false without a parent. PerformCustomDelete applies
        // the same test.
        public override bool DeleteHandlesContainer
        {
            get
            {
                return (Aggregate != null && Aggregate.DeleteHandlesContainer);
            }
        }
        #endregion // Credential.DeleteHandlesContainer

        #endregion //Delete

		#region Temporary

		// The IsTemporaryCredentialQueryAdapter attribute turns queries on this property, which
		// has no column, into queries on Status.
		[PropertyCacheEnabled("Status")]
        [ToolTipText(typeof(Credential), "CredentialTemporaryToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[ConfigurableAttribute(ConfigurableParams.DoNotImport)]
		[IsTemporaryCredentialQueryAdapter]
		public virtual bool Temporary
		{
			get
			{
				// Temporary is derived from Status and has no column of its own. Setting true
				// starts at Preauthorized, and false means NotRequired.
				return Status != TemporaryCredentialStatus.NotRequired;
			}
			set
			{
				// As an example, setting true on a NotCheckedIn credential moves it back to
				// Preauthorized, and setting false gives NotRequired whatever the previous state
				// was.
				Status = value == true ? TemporaryCredentialStatus.Preauthorized : TemporaryCredentialStatus.NotRequired;
			}
		}

		/// <summary>
		/// Updates the status code to one that indicates the state of a temporary credential.
		/// </summary>
		private void UpdateTemporaryCredentialStatus()
		{
			// A temporary credential on the hidden person is Requested with no issue date.
			// Otherwise it is Preauthorized while enabled, already issued and not expired, and
			// NotCheckedIn otherwise.
			if (Temporary)
			{
				if (PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID)
				{
					Status = TemporaryCredentialStatus.Requested;
					// The issue date is cleared as well, so a later status change gets a fresh
					// stamp in Validate.
					SetNull("IssueDate");
				}
				else
				{
					DateTime datetimeNow = DateTime.Now;

					// An unset IssueDate reads as PlatformValues.MinDate, which is before now and
					// so counts as issued. As an example, an enabled credential expiring next week
					// is Preauthorized, and the same credential with Disabled set is NotCheckedIn.
					if (!Disabled && (IssueDate <= datetimeNow) && ExpirationDateTime > datetimeNow)
					{
						Status = TemporaryCredentialStatus.Preauthorized;
					}
					else
					{
						Status = TemporaryCredentialStatus.NotCheckedIn;
					}
				}
			}
		}
		#endregion

        #region Persistent Properties

        // Key generated by the database. There is no setter, and an unsaved object reads 0.
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Credential), "CredentialObjectIDToolTipText")]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object o = this["ObjectID"];
                if (o == null)
                    return 0;
                return (int)o;
            }
        }

        // Generated by the database. It reads Guid.Empty until a value is stored.
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Credential), "CredentialGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object o = this["GUID"];
                if (o == null)
                    return Guid.Empty;
                return (Guid)o;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        // Int32.MinValue means unset. Validate and Delete write the operator's ID to the parent
        // person, not to this field.
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Credential), "CredentialLastModifiedByIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object o = this["LastModifiedByID"];
                if (o == null)
                    return Int32.MinValue;
                return (int)o;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        // The setter converts the value to UTC before storing it. ToUniversalTime treats a value
        // of Unspecified kind as local time and leaves a UTC value unchanged.
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Credential), "CredentialLastModifiedTimeToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotImport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [DynamicView(typeof(Credential), DynamicViewColumnType.OtherValue | DynamicViewColumnType.Filterable, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object o = this["LastModifiedTime"];
                if (o == null)
                    return PlatformValues.MinDate;
                return (DateTime)o;
            }
            set
            {
                // Times are stored in UTC. Other date setters that call ToUniversalTime do the
                // same.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        // False when unset. Nothing in this class reads it.
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "CredentialProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object o = this["Protected"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["Protected"] = value;
            }
        }

        // Read by ValidateCardTemplates, by CopyTo and by the random-card-number reset at the end
        // of Validate. False when unset.
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "CredentialTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object o = this["Template"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["Template"] = value;
            }
        }

        // An unset column reads as CardAndPIN. The setter stores the value as a short to match the
        // Int16 column.
        [PersistentProperty("AccessType", DbType.Int16, Nullable = false, IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialAccessTypeToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes AccessType
        {
            get
            {
                object o = this["AccessType"];
                if (o == null)
                    return LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes.CardAndPIN;
                return (LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes)o;
            }
            set
            {
                this["AccessType"] = (short)value;
            }
        }

        [PersistentProperty("Active", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(Credential), "CredentialActiveToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public virtual bool Active
        {
            get
            {
                object o = this["Active"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["Active"] = value;
            }
        }

        // UpdateTemporaryCredentialStatus reads this flag, and clearing it in Validate resets the
        // inactivity markers.
        [PersistentProperty("Disabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "CredentialDisabledToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Disabled
        {
            get
            {
                object o = this["Disabled"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["Disabled"] = value;
            }
        }

        // Drives the personnel's lost-credential counter in Validate and makes IsCheckInReady
        // false.
        [PersistentProperty("Lost", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "CredentialLostToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Lost
        {
            get
            {
                object o = this["Lost"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["Lost"] = value;
            }
        }

        // Drives the personnel's stolen-credential counter in Validate and makes IsCheckInReady
        // false.
        [PersistentProperty("Stolen", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "CredentialStolenToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Stolen
        {
            get
            {
                object o = this["Stolen"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["Stolen"] = value;
            }
        }

        // Int32.MinValue means unset, and PersonnelKey turns it into key 0.
        [PersistentProperty("PersonnelId", DbType.Int32, IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialPersonnelIDToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int PersonnelID
        {
            get
            {
                object o = this["PersonnelID"];
                if (o == null)
                    return Int32.MinValue;
                return (int)o;
            }
            set
            {
                this["PersonnelID"] = value;
            }
        }

        // This field and the other long CHUID inputs read Int64.MinValue when unset, and that is
        // the value UpdateCHUID would format.
        [PersistentProperty("CardInt1", DbType.Int64, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialCardInt1ToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long CardInt1
        {
            get
            {
                object o = this["CardInt1"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["CardInt1"] = value;
            }
        }

        [PersistentProperty("CardInt2", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialCardInt2ToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long CardInt2
        {
            get
            {
                object o = this["CardInt2"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["CardInt2"] = value;
            }
        }

        [PersistentProperty("CardInt3", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialCardInt3ToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long CardInt3
        {
            get
            {
                object o = this["CardInt3"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["CardInt3"] = value;
            }
        }

        [PersistentProperty("CardInt4", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialCardInt4ToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long CardInt4
        {
            get
            {
                object o = this["CardInt4"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["CardInt4"] = value;
            }
        }

        [PersistentProperty("HMAC", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialHMACToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long HMAC
        {
            get
            {
                object o = this["HMAC"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["HMAC"] = value;
            }
        }

        // Stored CHUID text of at most 100 characters. UpdateCHUID and DisplayableCHUID both write
        // it, and an unset column reads as an empty string.
        [PersistentProperty("CHUID", DbType.AnsiString, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(Credential), "CredentialCHUIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        public virtual string CHUID
        {
            get
            {
                object o = this["CHUID"];
                if (o == null)
                    return "";
                return (string)o;
            }
            set
            {
                this["CHUID"] = value;
            }
        }

        [PersistentProperty("Name", DbType.String, Size = 200, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(Credential), "CredentialNameToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object o = this["Name"];
                if (o == null)
                    return "";
                return (string)o;
            }
            set
            {
                this["Name"] = value;
            }
        }

        // Int32.MinValue means unset. The range attribute allows 1 to 7.
        [PersistentProperty("CHUIDFormatID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Credential), "CredentialCHUIDFormatIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [ControlIntegerRangeValidation(1, 7)]
        public virtual int CHUIDFormatID
        {
            get
            {
                object o = this["CHUIDFormatID"];
                if (o == null)
                    return Int32.MinValue;
                return (int)o;
            }
            set
            {
                this["CHUIDFormatID"] = value;
            }
        }

        // Validate treats PlatformValues.MinDate, the value returned for an unset column, as "no
        // activation date".
        [PersistentProperty("ActivationDateTime", DbType.DateTime, Nullable = false, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [ToolTipText(typeof(Credential), "CredentialActivationDateTimeToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [DynamicView(typeof(Credential), DynamicViewColumnType.OtherValue | DynamicViewColumnType.Filterable, DateTimeKind = DateTimeKind.Unspecified)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime ActivationDateTime
        {
            get
            {
                object o = this["ActivationDateTime"];
                if (o == null)
                    return PlatformValues.MinDate;
                return (DateTime)o;
            }
            set
            {
                this["ActivationDateTime"] = value;
            }
        }

        [PersistentProperty("ExpirationDateTime", DbType.DateTime, Nullable = false, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [ToolTipText(typeof(Credential), "CredentialExpirationDateTimeToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [DynamicView(typeof(Credential), DynamicViewColumnType.OtherValue | DynamicViewColumnType.Filterable, DateTimeKind = DateTimeKind.Unspecified)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime ExpirationDateTime
        {
            get
            {
                object o = this["ExpirationDateTime"];
                if (o == null)
                    return PlatformValues.MinDate;
                return (DateTime)o;
            }
            set
            {
                this["ExpirationDateTime"] = value;
            }
        }

        [PersistentProperty("AgencyCode", DbType.Int64, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialAgencyCodeToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long AgencyCode
        {
            get
            {
                object o = this["AgencyCode"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["AgencyCode"] = value;
            }
        }

        [PersistentProperty("CredentialIssue", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialCredentialIssueToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long CredentialIssue
        {
            get
            {
                object o = this["CredentialIssue"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["CredentialIssue"] = value;
            }
        }

        [PersistentProperty("CredentialSeries", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialCredentialSeriesToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long CredentialSeries
        {
            get
            {
                object o = this["CredentialSeries"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["CredentialSeries"] = value;
            }
        }

        [PersistentProperty("FacilityCode", DbType.Int64, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialFacilityCodeToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long FacilityCode
        {
            get
            {
                object o = this["FacilityCode"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["FacilityCode"] = value;
            }
        }

        [PersistentProperty("SystemCode", DbType.Int64, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialSystemCodeToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long SystemCode
        {
            get
            {
                object o = this["SystemCode"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["SystemCode"] = value;
            }
        }

        // Int32.MinValue means unset. Validate refuses negative values when this field changes.
        [PersistentProperty("IssueCode", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialIssueCodeToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual int IssueCode
        {
            get
            {
                object o = this["IssueCode"];
                if (o == null)
                    return Int32.MinValue;
                return (int)o;
            }
            set
            {
                this["IssueCode"] = value;
            }
        }

        // Stored as decimal so that values up to UInt64.MaxValue fit. Decimal.MinValue means
        // unset.
        [PersistentProperty("CardNumber", DbType.Decimal, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialCardNumberToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [ControlDecimalRangeValidation(0d, UInt64.MaxValue)]
        public virtual decimal CardNumber
        {
            get
            {
                object o = this["CardNumber"];
                if (o == null)
                    return Decimal.MinValue;
                return (decimal)o;
            }
            set
            {
                this["CardNumber"] = value;
            }
        }

        // Holds the encoded PIN, never the plain digits, and DecodedPIN converts between the two.
        // Int32.MinValue means unset.
        [PersistentProperty("PIN", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialPINToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.OldValueDeleted)]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual int PIN
        {
            get
            {
                object o = this["PIN"];
                if (o == null)
                    return Int32.MinValue;
                return (int)o;
            }
            set
            {
                this["PIN"] = value;
            }
        }

        // Converted to UTC on set, like LastModifiedTime.
        [PersistentProperty("BadgePrintDate", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Credential), "CredentialBadgePrintDateToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [DynamicView(typeof(Credential), DynamicViewColumnType.Filterable | DynamicViewColumnType.CustomsQuery, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime BadgePrintDate
        {
            get
            {
                object o = this["BadgePrintDate"];
                if (o == null)
                    return PlatformValues.MinDate;
                return (DateTime)o;
            }
            set
            {
                value = value.ToUniversalTime();
                this["BadgePrintDate"] = value;
            }
        }

        // Int32.MinValue means null, and ValidateBadgeLayout saves both that value and 0 as null.
        [PersistentProperty("BadgeLayoutId", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = null)]
        [ToolTipText(typeof(Credential), "CredentialBadgeLayoutIdToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int BadgeLayoutId
        {
            get
            {
                object o = this["BadgeLayoutId"];
                if (o == null)
                    return Int32.MinValue;
                return (int)o;
            }
            set
            {
                this["BadgeLayoutId"] = value;
            }
        }

        [PersistentProperty("FingerPrintDateTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Credential), "CredentialFingerprintDateTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime FingerprintDateTime
        {
            get
            {
                object o = this["FingerprintDateTime"];
                if (o == null)
                    return PlatformValues.MinDate;
                return (DateTime)o;
            }
            set
            {
                value = value.ToUniversalTime();
                this["FingerprintDateTime"] = value;
            }
        }

        // Int32.MinValue means unset, and PartitionKey shows it as 0.
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "CredentialPartitionIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotImport)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object o = this["PartitionID"];
                if (o == null)
                    return Int32.MinValue;
                return (int)o;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        [PersistentProperty("SmartCardDateTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Credential), "CredentialSmartCardDateTimeToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [DynamicView(typeof(Credential), DynamicViewColumnType.OtherValue | DynamicViewColumnType.Filterable, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime SmartCardDateTime
        {
            get
            {
                object o = this["SmartCardDateTime"];
                if (o == null)
                    return PlatformValues.MinDate;
                return (DateTime)o;
            }
            set
            {
                value = value.ToUniversalTime();
                this["SmartCardDateTime"] = value;
            }
        }

        [PersistentProperty("AssociationCategory", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialAssociationCategoryToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public long AssociationCategory
        {
            get
            {
                object o = this["AssociationCategory"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["AssociationCategory"] = value;
            }
        }

        [PersistentProperty("OrganizationalCategory", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialOrganizationalCategoryToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public long OrganizationalCategory
        {
            get
            {
                object o = this["OrganizationalCategory"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["OrganizationalCategory"] = value;
            }
        }

        [PersistentProperty("OrganizationalIdentifier", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialOrganizationalIdentifierToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public long OrganizationalIdentifier
        {
            get
            {
                object o = this["OrganizationalIdentifier"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["OrganizationalIdentifier"] = value;
            }
        }

        [PersistentProperty("PersonnelIdentifier", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CredentialPersonnelIdentifierToolTipText")]
        [UserSelectable(UserSelectableParams.CreateUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public long PersonnelIdentifier
        {
            get
            {
                object o = this["PersonnelIdentifier"];
                if (o == null)
                    return Int64.MinValue;
                return (long)o;
            }
            set
            {
                this["PersonnelIdentifier"] = value;
            }
        }

        [PersistentProperty("DisabledByInactivity", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "CredentialDisabledByInactivityToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool DisabledByInactivity
        {
            get
            {
                object o = this["DisabledByInactivity"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["DisabledByInactivity"] = value;
            }
        }

        // Reads PlatformValues.MicrosoftMinDate when unset, unlike most dates here, which read
        // PlatformValues.MinDate.
        [PersistentProperty("DisabledByInactivityDateTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Credential), "CredentialDisabledByInactivityDateTimeToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [DynamicView(typeof(Credential), DynamicViewColumnType.OtherValue | DynamicViewColumnType.Filterable, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime DisabledByInactivityDateTime
        {
            get
            {
                object o = this["DisabledByInactivityDateTime"];
                if (o == null)
                    return PlatformValues.MicrosoftMinDate;
                return (DateTime)o;
            }
            set
            {
                value = value.ToUniversalTime();
                this["DisabledByInactivityDateTime"] = value;
            }
        }

        // Generated by the store and read-only here.
        [PersistentProperty("ExpectedDate", DbType.DateTime, Nullable = true, IsIndex = false, AutoGenerated = true)]
        [ToolTipText(typeof(Credential), "CredentialExpectedDateToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [ConfigurableAttribute(ConfigurableParams.DoNotImport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        [DynamicView(typeof(Credential), DynamicViewColumnType.OtherValue | DynamicViewColumnType.Filterable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime ExpectedDate
        {
            get
            {
                object o = this["ExpectedDate"];
                if (o == null)
                    return PlatformValues.MinDate;
                return (DateTime)o;
            }
        }

        // Generated by the store and read-only here. False when unset.
        [PersistentProperty("InactivityExempt", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false, AutoGenerated = true)]
        [ToolTipText(typeof(Credential), "CredentialInactivityExemptToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded | NoAuditDetailAttributeOptions.OldValueDeleted)]
        public virtual bool InactivityExempt
        {
            get
            {
                object o = this["InactivityExempt"];
                if (o == null)
                    return false;
                return (bool)o;
            }
        }

        // 0 and null are interchangeable: the getter reads null as 0, and the setter saves 0 as
        // null.
        [PersistentProperty("DisabledByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "CredentialDisabledByIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.DoNotShow)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int DisabledByID
        {
            get
            {
                object o = this["DisabledByID"];
                if (o == null)
                    return 0;
                return (int)o;
            }
            set
            {
                // Zero is stored as null.
                if (value == 0)
                {
                    this["DisabledByID"] = null;
                    return;
                }
                this["DisabledByID"] = value;
            }
        }

        // An unset slot reads as Requested. Temporary is derived entirely from this value.
        [PersistentProperty("Status", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = -1)]
        [ToolTipText(typeof(Credential), "CredentialStatusToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual TemporaryCredentialStatus Status
        {
            get
            {
                object o = this["Status"];
                if (o == null)
                    return TemporaryCredentialStatus.Requested;
                return (TemporaryCredentialStatus)o;
            }
            set
            {
                this["Status"] = value;
            }
        }

        // Unset reads as PlatformValues.MinDate, which DisplayableIssueDate shows as empty and
        // Validate replaces on a status change.
        [PersistentProperty("IssueDate", DbType.DateTime, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "CredentialIssueDateToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [ConfigurableAttribute(ConfigurableParams.DefaultIsNullable)]
        public virtual DateTime IssueDate
        {
            get
            {
                object o = this["IssueDate"];
                if (o == null)
                    return PlatformValues.MinDate;
                return (DateTime)o;
            }
            set
            {
                this["IssueDate"] = value;
            }
        }

        // An empty string and null are the same value here: the getter returns empty for null, and
        // the setter saves empty as null.
        [PersistentProperty("SmartID", DbType.String, Size = 64, Nullable = true, IsIndex = true, DefaultValue = null)]
        [ToolTipText(typeof(Credential), "CredentialSmartIDToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.5.0.0")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string SmartID
        {
            get
            {
                object o = this["SmartID"];
                if (o == null)
                    return string.Empty;
                return (string)o;
            }
            set
            {
                // An empty SmartID is stored as null.
                if (value == string.Empty)
                {
                    this["SmartID"] = null;
                    return;
                }
                this["SmartID"] = value;
            }
        }

        [PersistentProperty("BLEEnabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "CredentialBLEEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.5.0.0")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool BLEEnabled
        {
            get
            {
                object o = this["BLEEnabled"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["BLEEnabled"] = value;
            }
        }

        // Meaningful only on templates. Validate resets it on every other credential, and CopyTo
        // reads it.
        [PersistentProperty("AssignRandomCardNumber", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "AssignRandomCardNumberToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.6.0.0")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AssignRandomCardNumber
        {
            get
            {
                object o = this["AssignRandomCardNumber"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["AssignRandomCardNumber"] = value;
            }
        }

        // Stored as a byte. An unset value reads as the enum default.
        [PersistentProperty("CardType", DbType.Byte, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "CardTypeToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual CardTypeEnum CardType
        {
            get
            {
                object o = this["CardType"];
                if (o == null)
                    return default(CardTypeEnum);
                return (CardTypeEnum)o;
            }
            set
            {
                this["CardType"] = (byte)value;
            }
        }

        // Raw binary value cast straight from the slot, so it is null when unset.
        [PersistentProperty("HighAssuranceGUID", DbType.Binary, Size = 16, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "HighAssuranceGUIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded)]
        public virtual byte[] HighAssuranceGUID
        {
            get
            {
                return (byte[])this["HighAssuranceGUID"];
            }
            set
            {
                this["HighAssuranceGUID"] = value;
            }
        }

        [PersistentProperty("FASCN", DbType.Binary, Size = 25, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "FASCNToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded)]
        public virtual byte[] FASCN
        {
            get
            {
                return (byte[])this["FASCN"];
            }
            set
            {
                this["FASCN"] = value;
            }
        }

        [PersistentProperty("TPK", DbType.Binary, Size = 32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "TPKToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded)]
        public virtual byte[] TPK
        {
            get
            {
                return (byte[])this["TPK"];
            }
            set
            {
                this["TPK"] = value;
            }
        }

        [PersistentProperty("ChuidHash", DbType.Binary, Size = 64, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "ChuidHashToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded)]
        public virtual byte[] ChuidHash
        {
            get
            {
                return (byte[])this["ChuidHash"];
            }
            set
            {
                this["ChuidHash"] = value;
            }
        }

        [PersistentProperty("CakIssuer", DbType.AnsiString, Size = 255, Nullable = true, IsIndex = true)]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        [ToolTipText(typeof(Credential), "CakIssuerToolTipText")]
        public virtual string CakIssuer
        {
            get
            {
                object o = this["CakIssuer"];
                if (o == null)
                    return "";
                return (string)o;
            }
            set
            {
                this["CakIssuer"] = value;
            }
        }

        // Cast directly, so an unset value reads as null rather than as the empty string CakIssuer
        // returns.
        [PersistentProperty("CakKey", DbType.String, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "CakKeyToolTipText")]
        public virtual string CakKey
        {
            get
            {
                return (string)this["CakKey"];
            }
            set
            {
                this["CakKey"] = value;
            }
        }

        // An unset value reads as the enum default.
        [PersistentProperty("CakKeyType", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "CakKeyTypeToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        public virtual KeyTypeEnum CakKeyType
        {
            get
            {
                object o = this["CakKeyType"];
                if (o == null)
                    return default(KeyTypeEnum);
                return (KeyTypeEnum)o;
            }
            set
            {
                this["CakKeyType"] = value;
            }
        }

        [PersistentProperty("PakIssuer", DbType.AnsiString, Size = 255, Nullable = true, IsIndex = true)]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        [ToolTipText(typeof(Credential), "PakIssuerToolTipText")]
        public virtual string PakIssuer
        {
            get
            {
                object o = this["PakIssuer"];
                if (o == null)
                    return "";
                return (string)o;
            }
            set
            {
                this["PakIssuer"] = value;
            }
        }

        [PersistentProperty("PakKey", DbType.String, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "PakKeyToolTipText")]
        public virtual string PakKey
        {
            get
            {
                return (string)this["PakKey"];
            }
            set
            {
                this["PakKey"] = value;
            }
        }

        [PersistentProperty("PakKeyType", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "PakKeyTypeToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        public virtual KeyTypeEnum PakKeyType
        {
            get
            {
                object o = this["PakKeyType"];
                if (o == null)
                    return default(KeyTypeEnum);
                return (KeyTypeEnum)o;
            }
            set
            {
                this["PakKeyType"] = value;
            }
        }

        [PersistentProperty("FingerprintImage", DbType.Binary, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "FingerprintImageToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NewValueAdded)]
        public virtual byte[] FingerprintImage
        {
            get
            {
                return (byte[])this["FingerprintImage"];
            }
            set
            {
                this["FingerprintImage"] = value;
            }
        }

        [PersistentProperty("Revoked", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Credential), "RevokedToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        public virtual bool Revoked
        {
            get
            {
                object o = this["Revoked"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["Revoked"] = value;
            }
        }

        [PersistentProperty("RevokedReason", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Credential), "RevokedReasonToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        public virtual RevokedReasonType RevokedReason
        {
            get
            {
                object o = this["RevokedReason"];
                if (o == null)
                    return default(RevokedReasonType);
                return (RevokedReasonType)o;
            }
            set
            {
                this["RevokedReason"] = value;
            }
        }

        [PersistentProperty("OriginalCardID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "OriginalCardIDToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        public virtual int OriginalCardID
        {
            get
            {
                object o = this["OriginalCardID"];
                if (o == null)
                    return 0;
                return (int)o;
            }
            set
            {
                this["OriginalCardID"] = value;
            }
        }

        [PersistentProperty("PacsId", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Credential), "PacsIdToolTipText")]
        [UserSelectable(UserSelectableParams.OldReportDynamicView, MinimumSupportedVersion = "2.7.0.0")]
        public virtual int PacsId
        {
            get
            {
                object o = this["PacsId"];
                if (o == null)
                    return 0;
                return (int)o;
            }
            set
            {
                this["PacsId"] = value;
            }
        }

        #endregion

        [DataContract(Namespace = "QueryValueAdapters")]
        private class IsTemporaryCredentialQueryAdapter : SimpleQueryValueAdapter
        {
            /// <summary>
            /// Rewrites queries on Temporary into queries on Status. "Temporary = true" and
            /// "Temporary != false" become "Status != NotRequired"; the other two forms become
            /// "Status = NotRequired". A null operand returns null.
            /// </summary>
            public override ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
            {
                ICollection<CriteriaExpression> expressions = null;
                if (expression.FieldName == "Temporary")
                {
                    // The copy keeps the original expression's other settings, while its field
                    // name, operator and operand are replaced.
                    CriteriaExpression tempExpression = new CriteriaExpression(expression);
                    tempExpression.FieldName = "Status";
                    if (tempExpression.Operand != null)
                    {
                        // Traced cases: "Temporary = True" gives Status != NotRequired, "Temporary
                        // = False" gives Status = NotRequired, and "Temporary != False" gives
                        // Status != NotRequired. The operand is compared with Boolean.TrueString
                        // as exact text, so only "True" counts as true.
                        if ((expression.Operator == QueryOperator.Equals) == (tempExpression.Operand.ToString() == Boolean.TrueString))
                        {
                            tempExpression.Operator = QueryOperator.NotEquals;
                        }
                        else
                        {
                            tempExpression.Operator = QueryOperator.Equals;
                        }
                        tempExpression.Operand = TemporaryCredentialStatus.NotRequired;

                        expressions = new CriteriaExpression[] { tempExpression };
                    }
                }
                else
                {
                    // Other fields go to the base adapter unchanged.
                    expressions = base.SubstituteExpression(expression);
                }

                return expressions;
            }
        }
	}
	#endregion
}
