namespace LanneDex.CrossFire.Common.Objects
{
	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
	using System;
	using System.Data;
	using System.Runtime.Serialization;
	using LanneDex.CrossFire.Common.ObjectDefinitions;
	using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.Shared;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.Core;
	using System.Collections;
	using LanneDex.CrossFire.Common.Extensions;
	using LanneDex.CrossFire.Common.LogMessageFormats;
	using LanneDex.CrossFire.Common.Objects.Properties;

	[DataContract(Namespace="LanneDex.CrossFire.Common.Objects")]
	[ForceDirtyOnAggregate]
	[LookUpIDAttribute(typeof(XFEvent), "EventKey", "EventID", "ObjectID", "Name", IsImportable = false)]
	[LookUpIDAttribute(typeof(PredefinedMessage), "MessageObjectKey", "MessageID", "ObjectID", "Name")]
	[LookUpIDAttribute(typeof(Group), "GroupObjectKey", "GroupID", "ObjectID", "Name")]
	[PersistentClassAttribute("EventMessageLink", false)]
	[Guid("DCBCB20A-1092-4723-A36D-434445692ADA")]
	[ClassDescriptionAttribute(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkDescription")]
	[CLSCompliant(false)]
	public class EventMessageLink : DataServiceObject, IEventMessageLink, ISynchronizationLinkTable
	{		
		/// <summary>
		/// Gets or Sets the EventKey property.
		/// </summary>
		[PropertyCacheEnabled("EventID")]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventKeyToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[UserSelectable(UserSelectableParams.Queryable)]
		public LanneDex.CrossFire.Common.Core.ObjectKey EventKey
		{
			get
			{
				return EventID < 1 ? new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.XFEvent), 0) : new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.XFEvent), EventID);
			}
			set
			{
				// This case used when evaluating NULL in queries so compare to NULL not 0 to
				// ensure that NULL is set rather than 0 which indicates unset.
				if (value == null || value.Values == null || value.Values[0] == null)
				{
					this.SetNull("EventID");
				}
				else
				{
					EventID = (int)(value.Values[0]);
				}
			}
		}

		/// <summary>
		/// Validate entity data before database INSERT/UPDATE are performed.
		/// This overrides the validate method in the DataServiceObject base class.
		/// </summary>
		protected override void Validate()
		{
			// When the link belongs to an event, the event's own ID always overwrites EventID, so
			// a saved link follows its parent aggregate whatever EventID held before.
			if (this.Aggregate != null && (this.Aggregate as XFEvent) != null)
			{
				this.EventID = ((IXFEvent)this.Aggregate).ObjectID;
			}

			// A link must point at a message, a group or both; with neither positive the save is
			// refused with a reason code the caller can check.
			if (MessageID <= 0 && GroupID <= 0)
			{
				DataServiceException exception = new DataServiceException("ErrorAssigningEventMessageLink2", typeof(XFEvent));
				exception.ReasonCode = DataServiceLayerExceptionCode.EventMessageSpecified;
				throw exception;
			}

			// Only one of the two IDs is nulled, and the group is checked first. A zero ID is
			// stored as NULL rather than 0, so the database sees "no target" instead of an ID 0
			// that no row has.
			if (GroupID == 0)
			{
				this.SetNull("GroupID");
			}
			else if (MessageID == 0)
			{
				this.SetNull("MessageID");
			}
		}

		/// <summary>
		/// Copy all the properties from this instance to the new instance.
		/// </summary>
		/// <param name="newObject">The new instance to copy to.</param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			IEventMessageLink link = newObject as IEventMessageLink;
			link.EventID = this.EventID;
			// The ID getters return int.MinValue for a stored NULL, so this test means "no message
			// set". When only one side is set, only that side gets copied and the other side is
			// written as NULL on the new link; when both are set, both are copied.
			if (MessageID == int.MinValue)
			{
				link.SetNull("MessageID");
				link.GroupID = this.GroupID;
			}
			else if (GroupID == int.MinValue)
			{
				link.MessageID = this.MessageID;
				link.SetNull("GroupID");
			}
			else
			{
				link.MessageID = this.MessageID;
				link.GroupID = this.GroupID;
			}
			// The acknowledge and clear flags are copied in every case, whatever the target type.
			link.UseWhenAcknowledging = this.UseWhenAcknowledging;
			link.UseWhenClearing = this.UseWhenClearing;
		}

		/// <summary>
		/// Provide array for journal entry
		/// </summary>
		/// <param name="messageType">The type of the audit message base on the ActionLogged enum.</param>
		/// <param name="args">Array of PropertyChangedEventArgs (old/new values)</param>
		/// <param name="noAuditDetailList">Array NoAuditDetail properties</param> 
		/// <param name="auditProperties">The Audit properties from the Audit Server service endpoint.</param>
		/// <param name="enableFieldAudit">Set to true if audit of object fields are enabled.</param>
		/// <param name="enableNoDetailAudit">Set to true to enable no audit details is detected</param>
		/// <param name="reserved">NOT USED</param>
		/// <returns>Auditing info to be added to the CFAuditLog</returns> 
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			XFEvent xfEvent;
			Object[] resultLogMessage;

			xfEvent = Aggregate as XFEvent;
			// The base entry is built first so the fields below can overwrite single slots in it.
			resultLogMessage = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);

			// A link with no event aggregate, or whose event is being deleted, produces no audit
			// entry of its own.
			if (xfEvent == null)
			{
				return null;
			}
			if (xfEvent.MarkForDeletion)
			{
				return null;
			}
			// LoadTargetInfo also sets TargetGUID and TargetPartitionID, so it must run before
			// those are written into the entry below.
			string targetGuid = LoadTargetInfo();
			string eventName = xfEvent.Name;
			int eventPartitionID = xfEvent.PartitionID;
			// With no target name found, the plain base entry is returned instead of the
			// event-centred one built below.
			if (string.IsNullOrEmpty(targetGuid))
			{
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}

			// Only field-level change entries have their ID values turned into readable names.
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
			{
				LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);

			}

			try
			{
				// The entry records both UTC and local server time.
				resultLogMessage[3] = DateTime.UtcNow;
				AuditLogMessageHelp.SetServerDateTime(resultLogMessage, DateTime.Now);
				resultLogMessage[2] = CoreEnvironment.MachineName;
				resultLogMessage[13] = eventName;
				resultLogMessage[11] = xfEvent.ClassType.FullName;
				resultLogMessage[12] = xfEvent.GUID;

				// Partition slots are filled only for a real partition; 0 or less leaves the base
				// values in place.
				if (eventPartitionID > 0)
				{
					resultLogMessage[19] = eventPartitionID;
					resultLogMessage[18] = eventPartitionID;
				}

				//Set the state to the type of message passed in (Saved, Deleted etc)
				resultLogMessage[24] = messageType;
				resultLogMessage[14] = ClassType.FullName;
				resultLogMessage[15] = TargetGUID;

				if (TargetPartitionID > 0)
				{
					resultLogMessage[20] = TargetPartitionID;
				}
				resultLogMessage[16] = targetGuid;
				// The message format ID is taken from the message type together with the fixed
				// code 1000100.
				resultLogMessage[5] = LogMessageFormats.JournalFormatObjects.FormatId(messageType, 1000100);
				resultLogMessage[9] = Guid.Empty;
			}
			catch (DataServiceException)
			{
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}
			catch (System.Xml.XmlException)
			{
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

			return resultLogMessage;
		}


		/// <summary>
		/// This method is the InternalApplyChangeFailed event handler for SyncEventManager
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="args">The SyncEventArgs containing all the event data.</param>
		internal static void SyncApplyChangeFailed(object sender, EventArgs args)
		{
			ApplyChangeFailedEnhancedEventArgs ace = args as ApplyChangeFailedEnhancedEventArgs;
			// Cleared first so the check further down can tell whether a specific message has
			// already been chosen.
			ace.CustomSyncError = "";
			System.Data.SqlClient.SqlException e = ace.SyncEvent.Error as System.Data.SqlClient.SqlException;
			DataServiceObject dso = SyncConflictUtilities.returnConflictDso(ace);
			//If we did not get a DataServiceObject, abort.
			if (dso == null)
			{	
				ace.CustomSyncError = string.Format(Resources.SqlErrorWithNoDSO, e != null ? e.Message : string.Empty);
				return;

			}

			if (e != null)
			{
				//Follows structure of other error catches with CustomSyncError
				//reason for error has been found, construct error message as a string:
				//"An error has occured when adding object {name} of {class} to an Event."

				if (e.Number == 547)
				{ // This is the EXACT error number for Foreign Key Restraint
					String AffectedEvent = ace.GetName(typeof(XFEvent), ((EventMessageLink)dso).ObjectID);
					if (e.Message.IndexOf("FK_EventMessageLink_MessageID", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						ace.CustomSyncError = string.Format(Resources.EventMessageLinkAddition);
					}
				}

				if (ace.CustomSyncError == "")
				{
					ace.CustomSyncError = string.Format(Resources.UnknownSqlError, e.Message);
				}
			}
		}
			
		/// <summary>
		/// Gets the type name of the Target (Group/Message)
		/// </summary>
		[PropertyCacheEnabled("GroupID,MessageID")]
		[UserSelectable(UserSelectableParams.Searchable)]
		public virtual string TargetTypeName
		{
			get
			{
				string targetType = string.Empty;
				Type type = null;
				// The group wins when both IDs are positive; with neither positive the result is
				// an empty string.
				if (GroupID > 0)
				{
					type = typeof(Group);
				}
				else if (MessageID > 0)
				{
					type = typeof(PredefinedMessage);
				}

				if (type != null)
				{
					targetType = CoreUtilities.GetTranslatedNameFromType(type);
				}
				return targetType;
			}	
		}

		/// <summary>
		/// Gets the name of the Target (Group/Message)
		/// </summary>
		[PropertyCacheEnabled("GroupID,MessageID")]
		[UserSelectable(UserSelectableParams.Searchable)]
		public virtual string TargetName
		{
			get
			{
				string targetName = string.Empty;

				// Same order as TargetTypeName: group first, then message, else an empty string.
				if (GroupID > 0)
				{
					targetName = GetTargetName(new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), GroupID));
				}
				else if (MessageID > 0)
				{
					targetName = GetTargetName(new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage), MessageID));
				}

				return targetName;
			}
			
		}


		/// <summary>
		/// Gets or sets the TargetGUID
		/// </summary>
		private Guid TargetGUID { get; set; }

		/// <summary>
		/// Gets or sets the targetPartitionID
		/// </summary>
		private int TargetPartitionID { get; set; }

		/// <summary>
		/// Gets the target name from the appropriate object to include partition name if partitioning system
		/// </summary>
		/// <returns>Target Name</returns>
		public string LoadTargetInfo()
		{
			// Returns the bare target name without the partition suffix. As a side effect it sets
			// TargetPartitionID and TargetGUID, which the audit entry reads.
			string retVal = string.Empty;
			ObjectKey targetKey = null;
			if (GroupID > 0)
				targetKey = new ObjectKey(typeof(Group), GroupID);
			else if (MessageID > 0)
				targetKey = new ObjectKey(typeof(PredefinedMessage), MessageID);
			Type type = targetKey == null ? null : targetKey.ClassType;
			if (type != null)
			{
				int id = (int)targetKey.Values[0];
				
				if (id > 0)
				{
					IDataServiceObject dso = ClientServerConnection.Instance.FindObject(type, "ObjectId = ?", id) as IDataServiceObject;
					if (dso != null && dso.Property.Contains("Name"))
					{
						retVal = (string) dso.Property["Name"];
					}

					// The partition is stored only on a partitioned system and only when the found
					// object has a PartitionID.
					if (Partition.IsPartitionedSystem() && dso != null && dso.Property.Contains("PartitionID"))
					{
						int partitionID = (int) dso.Property["PartitionID"];
						string partitionName = Partition.GetPartitionName(partitionID);
						TargetPartitionID = partitionID;
					}
					

					if (dso != null && dso.Property.Contains("GUID"))
					{
						TargetGUID = (Guid) dso.Property["GUID"];
					}
				}
			}
				

			return retVal;
		}

		/// <summary>
		/// Get the translated name
		/// </summary>
		/// <param name="objectKey">The object key to retrieve the translated name</param>
		/// <returns>Translated name</returns>
		public string GetTargetName(ObjectKey objectKey)
		{
			// On a partitioned system the partition name is added in brackets, e.g. target "Front
			// Door" in partition "East" gives "Front Door [East]". A target that cannot be found
			// gives "Not Available [Not Available]". On a system without partitions a missing
			// target gives an empty string.
			string retVal = string.Empty;

			Type type = objectKey == null ? null : objectKey.ClassType;
			if (type != null)
			{
				// Only positive IDs are looked up; a key holding 0, as the key getters return for
				// an unset ID, yields an empty string.
				int id = (int)objectKey.Values[0];	
				
				if (id > 0)
				{
					IDataServiceObject dso = ClientServerConnection.Instance.FindObject(type, "ObjectId = ?", id) as IDataServiceObject;
					if (dso != null && dso.Property.Contains("Name"))
					{
						retVal = (string) dso.Property["Name"];
					}

					if (Partition.IsPartitionedSystem())
					{
						if (dso != null && dso.Property.Contains("PartitionID"))
						{
							int partitionID = (int) dso.Property["PartitionID"];
							string partitionName = Partition.GetPartitionName(partitionID);
							retVal = string.Format("{0} [{1}]", retVal, partitionName);
							
						}
						else if (dso == null)
						{
							retVal = string.Format("{0} [{1}]", "Not Available", "Not Available");
						}
					}
						
				}
			}

			return retVal;
		}

		/// <summary>
		/// Gets the Index used to uniquely identify rows when adding to the grid for editing
		/// </summary>
		public Guid GridIndex
		{
			get
			{
				// Created on first read and then kept for the life of the instance. It is not
				// persisted, so it tells apart grid rows that have no ObjectID yet.
				if (!_editID.HasValue)
				{
					_editID = Guid.NewGuid();
				}

				return _editID.Value;
			}
		}

		/// <summary>
		/// Gets or Sets the MessageObjectKey property.
		/// </summary>
		[PropertyCacheEnabled("MessageID")]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkMessageKeyToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[UserSelectable(UserSelectableParams.Queryable)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		public LanneDex.CrossFire.Common.Core.ObjectKey MessageObjectKey
		{
			get
			{
				// Any ID below 1, including the int.MinValue that stands for a stored NULL, is
				// shown as a key with ID 0.
				return MessageID < 1 ? new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage), 0) : new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage), MessageID);
			}
			set
			{
				// Null keys and IDs below 1 are stored as 0, which Validate later turns into NULL.
				if (value == null || value.Values == null || (int)(value.Values[0]) < 1)
				{
					MessageID = 0;
				}
				else
				{
					MessageID = (int)(value.Values[0]);
				}
			}
		}

		/// <summary>
		/// Gets or Sets the GroupObjectKey property.
		/// </summary>
		[PropertyCacheEnabled("GroupID")]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkGroupKeyToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[UserSelectable(UserSelectableParams.Queryable)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		public LanneDex.CrossFire.Common.Core.ObjectKey GroupObjectKey
		{
			get
			{
				return GroupID < 1 ? new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), 0) : new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), GroupID);
			}
			set
			{
				// Null keys and negative IDs are stored as 0; a key holding 0 is stored as 0 as
				// well.
				if (value == null || value.Values == null || (int)(value.Values[0]) < 0)
				{
					GroupID = 0;
				}
				else
				{
					GroupID = (int)(value.Values[0]);
				}
			}
		}		
	
		#region Protected Properties (Private Fields)	
		/// <summary>
		/// Gets or sets the ObjectID property.
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkObjectIDToolTipText")]
		[Configurable(ConfigurableParams.ReadOnly)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int ObjectID
		{
			get
			{
				// A NULL column is returned as int.MinValue. The same rule is used by the other ID
				// getters, and CopyTo relies on it.
				object id = this["ObjectID"];
				return id == null ? int.MinValue : (int)id;			
			}
		}

		/// <summary>
		/// Gets or sets the EventID property.
		/// </summary>
		[PersistentProperty("EventID", DbType.Int32, PrimaryKey = false, IsIndex = true)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkEventIDToolTipText")]
		[Configurable(ConfigurableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int EventID
		{
			get
			{
				object id = this["EventID"];
				return id == null ? int.MinValue : (int)id;			
			}
			set
			{
				this["EventID"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the MessageID property.
		/// </summary>
		[PersistentProperty("MessageID", DbType.Int32, PrimaryKey = false, IsIndex = true, DefaultValue = 0)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkMessageIDToolTipText")]
		[Configurable(ConfigurableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int MessageID
		{
			get
			{
				object id = this["MessageID"];
				return id == null ? int.MinValue : (int)id;			
			}
			set
			{
				this["MessageID"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the GroupID property.
		/// </summary>
		[PersistentProperty("GroupID", DbType.Int32, PrimaryKey = false, IsIndex = true, DefaultValue = 0)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkGroupIDToolTipText")]
		[Configurable(ConfigurableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int GroupID
		{
			get
			{
				object id = this["GroupID"];
				return id == null ? int.MinValue : (int)id;			
			}
			set
			{
				this["GroupID"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the UseWhenAcknowledging property.
		/// </summary>
		[PersistentProperty("UseWhenAcknowledging", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkUseWhenAcknowledging")]
		[UserSelectable(UserSelectableParams.Searchable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		public virtual bool UseWhenAcknowledging
		{
			get
			{
				object value = this["UseWhenAcknowledging"];
				// A NULL value reads as false, matching the column default.
				return value == null ? false : (bool)value;
			}
			set
			{
				this["UseWhenAcknowledging"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the UseWhenClearing property.
		/// </summary>
		[PersistentProperty("UseWhenClearing", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.EventMessageLink), "EventMessageLinkUseWhenClearing")]
		[UserSelectable(UserSelectableParams.Searchable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		public virtual bool UseWhenClearing
		{
			get
			{
				object value = this["UseWhenClearing"];
				return value == null ? false : (bool)value;
			}
			set
			{
				this["UseWhenClearing"] = value;
			}
		}


		#endregion Protected Properties (Private Fields)

		#region Base Class Overrides
		DataServiceObject ISynchronizationLinkTable.NewLinkForMaster
		{
			get
			{
				// The link object serves as its own new link for the master during sync.
				return this;
			}
		}
		#endregion Base Class Overrides

		private Guid? _editID = null;
	}		
}
