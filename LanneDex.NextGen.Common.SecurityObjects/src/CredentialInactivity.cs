/*
 * Stores a credential's inactivity record, keyed by credential and application server together.
 * When a new record is validated under a Credential aggregate, the credential's earlier records
 * are removed. Validate looks up existing rows with the same CredentialID, deletes each through
 * the client-server connection, then stamps the new row with the current server, the credential's
 * IDs and the current time. The Credential property resolves the aggregate on demand and keeps it,
 * and deletion and DeleteHandlesContainer both defer to that aggregate. Audit detail is
 * suppressed, and update-versus-delete sync conflicts have fixed owners.
 */
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using System.Data;
using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization.Data;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [CLSCompliant(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [PersistentClass("CredentialInactivity", false, SkipStartupSync = true, NoSyncDbFixup = true)]
    [ClassDescription(typeof(CredentialInactivity), "CredentialDescription")]
    [UserSelectable(UserSelectableParams.Configurable)]
    [Guid("F4C46CAF-8B10-45B5-BB84-44AA881D1B89")]
    public class CredentialInactivity : DataServiceObject, ICredentialInactivity 
    {
        [PropertyCacheEnabled("CredentialID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectFieldAudit | NoAuditDetailAttributeOptions.ObjectDetailAudit | NoAuditDetailAttributeOptions.ObjectNoDetailAudit)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        public ObjectKey CredentialKey
        {
            // Both 0 and the Int32.MinValue reported for a null column map to key (Credential, 0);
            // any other ID, negative ones included, becomes the key's value.
            get { return (CredentialID != 0 && CredentialID!=int.MinValue) ? new ObjectKey(typeof(Credential), CredentialID) : new ObjectKey(typeof(Credential), 0); }
            // A key whose Values is null stores 0; otherwise the first value must be a boxed int.
            set
            {
                if (value.Values == null)
                    CredentialID = 0;
                else
                    CredentialID = (int)value.Values[0];
            }
        }

        [NoAuditDetail]
        public ICredential Credential
        {
            get
            {
                // Looks the credential up by CredentialID when there is no aggregate or the
                // aggregate is some other type, and stores the result in Aggregate. Later calls,
                // PerformCustomDelete and DeleteHandlesContainer then see the replaced object.
                if (Aggregate == null)
                    Aggregate = ClientServerConnection.Instance.FindObject(typeof(Credential), CredentialID, false) as IDataServiceObject;
                else if (!(Aggregate is Credential))
                    Aggregate = ClientServerConnection.Instance.FindObject(typeof(Credential), CredentialID, false) as IDataServiceObject;

                // The as-cast yields null when the lookup result is not an ICredential.
                return Aggregate as NextGen.Common.SecurityObjectDefinitions.ICredential;
            }
        }

        /// <summary>
        /// Copies only CredentialID and PersonnelID; AppServerID and LastUsedOrResetDate are not
        /// carried over. newObject must be a CredentialInactivity for the as-cast result to be
        /// usable.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            CredentialInactivity newCredentialInactivity = newObject as CredentialInactivity;
            newCredentialInactivity.CredentialID = this.CredentialID;
            newCredentialInactivity.PersonnelID = this.PersonnelID;
        }

        protected override void Validate(IDataServiceObject currentOperator)
        {
            // Only a new record with an aggregate does any work; other records validate with no
            // checks or changes.
            if (State == ObjectState.New && Aggregate != null)
            {
                Credential credential = Aggregate as Credential;
                if (credential != null)
                {
                    //delete existing inactivity settings for a specific credential
                    string collectionQuery = "CredentialID = ?";
                    // The '?' placeholder in the query takes the credential's ObjectID from
                    // collectionArgs.
                    object[] collectionArgs = new object[] { credential.ObjectID };
                    IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(CredentialInactivity), collectionQuery, collectionArgs) as IDataServiceCollection;
                    if (collection != null)
                    {
                        // Every existing record for this credential, whatever its AppServerID, is
                        // marked for deletion and persisted one at a time under the same operator,
                        // before the new record's fields are set.
                        foreach (IDataServiceObject item in collection)
                        {
                            item.MarkForDeletion = true;
                            ClientServerConnection.Instance.PersistObject(item, currentOperator);
                        }
                        collection.Dispose();
                    }

                    // These assignments fill both primary-key columns (AppServerID and
                    // CredentialID) from the current application server and the credential,
                    // overwriting any values a caller set.
                    this.AppServerID = ApplicationServerClient.Instance.ApplicationServer.ObjectID;
                    this.CredentialID = credential.ObjectID;
                    this.PersonnelID = credential.PersonnelID;
                    // DateTime.Now has Local kind, so the setter shifts it to UTC before storing.
                    LastUsedOrResetDate = System.DateTime.Now;
                }
            }
        }
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Ignores every argument, whatever changed.
            return null;//generate no audit detail  
        }
        public override int PerformCustomDelete()
        {
            // Same condition as DeleteHandlesContainer: with no aggregate, or one that does not
            // handle its container, the default deletion runs.
            if (Aggregate != null && Aggregate.DeleteHandlesContainer)
                return 1;//Custom action was performed and no further delete action should be performed within the calling routine                  
            else
                return -1;//Custom action was not performed and the default deletion process should be carried out programmatically                  
        }
        public override bool DeleteHandlesContainer
        {
            // False when there is no aggregate; otherwise it is the aggregate's own flag, and the
            // aggregate may be a Credential loaded by the Credential getter.
            get { return Aggregate != null && Aggregate.DeleteHandlesContainer; }
        }

        /// <summary>
        /// Only the two update-versus-delete conflicts get an owner; local update with remote
        /// delete goes to the client (the satellite, OwnedBySAS), local delete with remote update to the server (the master, OwnedByMAS), and every
        /// other conflict type returns Unknown.
        /// </summary>
        public override SyncOwner SynchronizationOwner(DbConflictType ctype)
        {
            switch (ctype)
            {
                case DbConflictType.LocalUpdateRemoteDelete:
                    return SyncOwner.OwnedBySAS;

                case DbConflictType.LocalDeleteRemoteUpdate:

                    return SyncOwner.OwnedByMAS;
            }

            return SyncOwner.Unknown;
        }

        public CredentialInactivity() :
            base()
        { 
        }

        #region Object Mapped Properties

        [PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Credential), "CredentialObjectIDToolTipText")]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectFieldAudit | NoAuditDetailAttributeOptions.ObjectDetailAudit | NoAuditDetailAttributeOptions.ObjectNoDetailAudit)]
        public virtual int ObjectID
        {
            get
            {
                object oValue = this["ObjectID"];
                if (oValue is null)
                    return 0;
                else
                    return (int)oValue;
            }
        }

        [PersistentProperty("PersonnelID", DbType.Int32, IsIndex = true, DefaultValue = 0)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectFieldAudit)]
        public virtual int PersonnelID
        {
            get
            {
                // Null reads as Int32.MinValue despite the declared DefaultValue of 0; Validate
                // copies this value from the credential.
                object oValue = this["PersonnelID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }

            set
            {
                this["PersonnelID"] = value;
            }
        }

        /// <summary>
        /// CredentialID and AppServerID together form the primary key, so a credential has at most
        /// one row per application server.
        /// </summary>
        [PersistentProperty("CredentialID", DbType.Int32, IsIndex = true, PrimaryKey=true, DefaultValue=0)]
        [ToolTipText(typeof(CredentialInactivity), "CredentialPersonnelIDToolTipText")]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectFieldAudit)]
        public virtual int CredentialID
        {
            get
            {
                object oValue = this["CredentialID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }

            set
            {
                this["CredentialID"] = value;
            }
        }

        [PersistentProperty("AppServerID", DbType.Int32, IsIndex = true, PrimaryKey=true, DefaultValue=0)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectFieldAudit)]
        public virtual int AppServerID
        {
            get
            {
                object oValue = this["AppServerID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }

            set
            {
                this["AppServerID"] = value;
            }
        }

        [PersistentProperty("LastUsedOrResetDate", DbType.DateTime, Nullable=true, IsIndex=false)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectFieldAudit)]
        public virtual DateTime LastUsedOrResetDate
        {
            get
            {
                object oValue = this["LastUsedOrResetDate"];
                if (oValue is null)
                    return PlatformValues.MinDate;
                else
                    return (DateTime)oValue;
            }

            set
            {
                // Converted to UTC before storing, the same as LastModifiedTime in
                // ControllerHolidayList; a null column reads as PlatformValues.MinDate.
                value = value.ToUniversalTime();
                this["LastUsedOrResetDate"] = value;
            }
        }

        #endregion    
    }
}
