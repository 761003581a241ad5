/*
 * Persists the link between an access request and one clearance as a row of
 * RequestInfoClearancePair, keyed jointly by RequestInfoGUID and ClearanceID. ClearanceKey exposes
 * ClearanceID as a Clearance lookup key. Validate keeps RequestInfoGUID aligned with the owning
 * AccessRequestInfo aggregate, and CopyTo copies the clearance and partition into another pair.
 * ObjectAuditInfo reshapes the audit record so it names the request and the clearance and reports
 * the change as a reference being added or removed. SyncApplyChangeFailed turns replication
 * failures caused by either foreign key into readable sync errors.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using System.Collections;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.NexusMachine, ExistOnMAS = false, IsGroupable = false)]
    [LookUpID(typeof(Clearance), "ClearanceKey", "ClearanceID", "ObjectID", "Name")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ClearanceApproverView", "ClearanceID", "ClearanceID", ChildCollectionAccess.Read, 28, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Clearance", "ClearanceID", "ObjectID", ChildCollectionAccess.Read, 29, ChildOrder = 2)]
	[CLSCompliant(false)]
    [CacheExempt]
    [Guid("1643F6AA-6180-460F-BC95-0C4F8CB3C8C3")]
    [PersistentClass("RequestInfoClearancePair", false)]
    [ClassDescription(typeof(AccessRequestInfoClearancePair), "AccessRequestDraftClearancePairDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class AccessRequestInfoClearancePair : DataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
        /// <summary>
        /// Gets or sets an object of type ObjectKey.
        /// Setting ClearanceKey to null will result in a key with ClearanceID == int.MinValue
        /// </summary>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectableAttribute(UserSelectableParams.Visible)]
        [ConfigurableAttribute(ConfigurableParams.Filter | ConfigurableParams.EventMessage)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreatedLog | NoAuditDetailAttributeOptions.ModifiedLog)]
        [ToolTipText(typeof(AccessRequestInfoClearancePair), "AccessRequestClearanceIDToolTipText")]
        [PropertyCacheEnabled("ClearanceID")]
        public ObjectKey ClearanceKey
        {
            get
            {
                // IDs below 1, including the int.MinValue of an unset ClearanceID, map to
                // Clearance key 0, while ID 7 gives key 7.
                if (ClearanceID < 1)
                {
                	return new ObjectKey(typeof (Clearance), 0);
                }

            	return new ObjectKey(typeof (Clearance), ClearanceID);
            }
            set
            {
                // A null key, missing Values or a null first value store int.MinValue; otherwise
                // the first value must be a boxed Int32 for the unboxing cast to succeed.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    ClearanceID = int.MinValue;
                }
                else
                {
                    ClearanceID = (int)value.Values[0];
                }
            }
        }

	    internal static void SyncApplyChangeFailed(object sender, EventArgs args)
	    {
            // args must be an ApplyChangeFailedEnhancedEventArgs because the as result is used
            // unchecked, and the emptied CustomSyncError marks that no message has been chosen
            // yet.
            var changeFailed = args as ApplyChangeFailedEnhancedEventArgs;
            changeFailed.CustomSyncError="";
            System.Data.SqlClient.SqlException myException = changeFailed.SyncEvent.Error as System.Data.SqlClient.SqlException;

            AccessRequestInfoClearancePair objectFailed = SyncConflictUtilities.returnConflictDso(changeFailed) as AccessRequestInfoClearancePair;
	        if(objectFailed == null)
	        {
                changeFailed.CustomSyncError = String.Format(Resources.SqlErrorWithNoDSO, myException != null ? myException.Message : string.Empty);
		        return;
	        }
            if (myException != null)
            {
                // For constraint error 547, only a message naming the clearance or the request
                // foreign key gets the detailed treatment; other constraints fall through to the
                // unknown-error text below.
                if (myException.Number == 547)
                {
                            if( myException.Message.IndexOf("FK_RequestInfoClearancePair_ClearanceID", StringComparison.OrdinalIgnoreCase) >= 0
                            ||  myException.Message.IndexOf("FK_RequestInfoClearancePair_RequestInfo", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                            string rootcard = Resources.Unknown;
	                        string clearanceName = Resources.Unknown;
	                        rootcard = changeFailed.GetName(typeof(AccessRequestInfo), objectFailed.RequestInfoGUID);
                            clearanceName = changeFailed.GetName(typeof(ClearanceBase), objectFailed.ClearanceID);

                            // If the text names the ClearanceID constraint, that resource is used
                            // even when the request constraint is named too; otherwise the
                            // request-side resource is used, and both are formatted with the
                            // request name and the clearance name.
                            var errorString = myException.Message.IndexOf("FK_RequestInfoClearancePair_ClearanceID", StringComparison.OrdinalIgnoreCase) >= 0 ? Resources.AccessRequestInfoClearPairNotReplicated : Resources.AccessRequestInfoClearPairNotReplicated_1;
	                        changeFailed.CustomSyncError = String.Format(errorString, rootcard, clearanceName);
	                        // The proxy is built from the clearance ID and the Clearance type name
	                        // rather than from the failed pair itself, while the conflict name is
	                        // still the request's.
	                        changeFailed.ProxyObject = new ProxyConflictObject(objectFailed.ClearanceID, typeof(Clearance).FullName);
                            changeFailed.ProxyConflictName = rootcard;
                            }

                }
                if (changeFailed.CustomSyncError == "")
                {
                    changeFailed.CustomSyncError = string.Format(Resources.UnknownSqlError, myException.Message);
                }

            }
	    }
	    /// <summary>
	    /// Copies only ClearanceID and PartitionID and does not call the base copy; RequestInfoGUID
	    /// is not copied here and is set by Validate when the target has an AccessRequestInfo
	    /// aggregate. A null newObject passes the cast and is skipped, but an object of another
	    /// type makes the cast throw.
	    /// </summary>
	    public override void CopyTo(IDataServiceObject newObject)
		{
			AccessRequestInfoClearancePair cpy = (AccessRequestInfoClearancePair)newObject;
			
			if (cpy != null)
			{
				cpy.ClearanceID = this.ClearanceID;
				cpy.PartitionID = this.PartitionID;
			}
		}

        protected override void Validate()
        {

            // Runs in every state, not only for new rows, so the link follows whatever
            // AccessRequestInfo aggregate the pair has at validation time; without such an
            // aggregate the stored GUID is kept.
            if (Aggregate != null && Aggregate is AccessRequestInfo)
            {
                // Any request link that differs from the aggregate's GUID is replaced with it.
                if (this.RequestInfoGUID != (Aggregate as AccessRequestInfo).GUID)
                {
                    this.RequestInfoGUID = ((Aggregate as AccessRequestInfo).GUID);
                }
            }

            base.Validate();
        }
		
protected override Object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit,bool enableNoDetailAudit, object reserved)   
		{

		    // When the parent is deleted, null is returned before any lookup or base call, so no
		    // audit info is produced for the pair.
		    if (this.IsParentDeleted())
		    {
		        return null;
		    }

            this.SubstituteLookupAuditInfo(messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // Let the base handle the default stuff
            object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // The request is read from the aggregate when possible and only otherwise fetched by
            // GUID through the client connection; if both fail, the request slots keep what the
            // base put there.
            AccessRequestInfo request = null;
            //Let's try getting the request from the Aggregate
            if (this.Aggregate != null)
            {
                request = this.Aggregate as AccessRequestInfo;
            }

            //If we didn't get one then get it from the Client Connection
            if (request == null)
            {
                request = ClientServerConnection.Instance.FindObject(typeof (AccessRequestInfo), "GUID = ?",this.RequestInfoGUID) as AccessRequestInfo;
            }

            if (request != null)
            {
                // Slots 11 to 13 carry the request's name, type name and GUID, and slots 14 to 16
                // below carry the same three for the clearance; these writes need the base array
                // to have at least 25 entries.
                auditInfo[13] = request.Name;
                auditInfo[11] = typeof(AccessRequestInfo).FullName;
                auditInfo[12] = this.RequestInfoGUID;
            }

            //Log the clearance details
            Clearance clearance = ClientServerConnection.Instance.FindObject(this.ClearanceKey) as Clearance;
            // The clearance is always fetched through the client connection by ClearanceKey, and
            // an unset ClearanceID gives a lookup on key 0.
            if (clearance != null)
            {
                auditInfo[16] = clearance.FriendlyName;
                auditInfo[14] = typeof(Clearance).FullName;
                auditInfo[15] = clearance.GUID;
            }

            //Compute reason code
            var eventId = "ReferenceRemoved";
            // Only an ObjectCreated message counts as adding the reference; every other message
            // type is reported as ReferenceRemoved.
            if (messageType.Equals("ObjectCreated"))
            {
                eventId = "ReferenceAdded";
            }
            // Slot 8 is cleared, slot 24 takes the event ID, and slot 5 takes that ID formatted by
            // JournalFormatObjects together with the constant 1000100.
            auditInfo[8] = "";
            auditInfo[24] = eventId;
            auditInfo[5] = JournalFormatObjects.FormatId(eventId, 1000100);

            return auditInfo;
        }

        /// <summary>
        /// Generated and read-only; here it is not part of the key, which is the RequestInfoGUID
        /// and ClearanceID pair.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestInfoClearancePair), "AccessRequestDraftClearancePairObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
        }

        /// <summary>
        /// One half of the composite primary key; Guid.Empty while no value is stored.
        /// </summary>
        [PersistentProperty("RequestInfoGUID", DbType.Guid, PrimaryKey = true, Nullable = false, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestInfoClearancePair), "AccessRequestDraftClearancePairDraftRequestGUIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.Import | ConfigurableParams.Filter | ConfigurableParams.EventMessage)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreatedLog)]
        public virtual Guid RequestInfoGUID
        {
            get
            {
                object value = this["RequestInfoGUID"];
                if (value == null)
                {
                    return Guid.Empty;
                }
                return (Guid)value;
            }
            set
            {
                this["RequestInfoGUID"] = value;
            }
        }

        /// <summary>
        /// The other half of the key; int.MinValue while unset, which ClearanceKey reports as key
        /// 0.
        /// </summary>
        [PersistentProperty("ClearanceID", DbType.Int32, PrimaryKey = true, Nullable = false, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestInfoClearancePair), "AccessRequestDraftClearancePairClearanceIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ConfigurableAttribute(ConfigurableParams.Import | ConfigurableParams.Filter | ConfigurableParams.EventMessage)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreatedLog)]
        public virtual int ClearanceID
        {
            get
            {
                object value = this["ClearanceID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["ClearanceID"] = value;
            }
        }

        /// <summary>
        /// Copied by CopyTo along with ClearanceID; int.MinValue while no value is stored.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestInfoClearancePair), "AccessRequestPartitionIDToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ConfigurableAttribute(ConfigurableParams.Filter)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }
    }
}
