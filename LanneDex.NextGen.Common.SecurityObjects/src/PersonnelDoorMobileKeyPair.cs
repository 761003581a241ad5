using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.LogMessageFormats;
using System.Linq;
using LanneDex.CrossFire.Common.Extensions;
using System.Windows.Forms;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	// This type helps people to look up the Door by the key that it uses to identify it uniquely,
	// without having to resort to knowledge of the database column names.
	/// <summary>
	/// Link between a person and a door that allow the person to use the door with their mobile device.
	/// </summary>
	[UserSelectable(UserSelectableParams.AllControlTypes)]
	[CLSCompliant(false), ConfigurableClass(IsGroupable = false, IsExportable = false), PersistentClass("PersonnelDoorMobileKeyPair", false), ClassDescription(typeof(PersonnelDoorMobileKeyPair), "PersonnelDoorMobileKeyPairDescription")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[LookUpID(typeof(Door), "DoorKey", "DoorID", "ObjectID", "Name")]
	[LookUpID(typeof(Personnel), "PersonnelKey", "PersonnelID", "ObjectID", "Name")]
	[Guid("375D59E6-9EDA-44C5-A79B-24763845B7FA")]
	public class PersonnelDoorMobileKeyPair : DataServiceObject, IPersonnelDoorMobileKeyPair, ISynchronizationLinkTable
	{
		#region Constructors  
		/// <summary>
		/// Constructs a new Personnel Door Mobile Key Pair.
		/// </summary>
		public PersonnelDoorMobileKeyPair()
		{			
		}
		#endregion //Constructors
 		#region Properties

		#region Door 
		/// <summary>
		/// Type of the object than this object is associated with
		/// <para>Key collision can occur if different objects are referred to by similar ids.</para>
		/// </summary>
		public Type DoorType
		{
			// The door key type is fixed here, and both DoorKey and Door use it for lookups and
			// for creating an empty door.
			get
			{
				return typeof(iStarDoor);
			}
		}		
		
		#region DoorKey
		/// <summary>
		/// Object identifier for door
		/// </summary>
		[UserSelectable(UserSelectableParams.OptionalSearchOutputTable)]
		[PropertyCacheEnabled("DoorID"), Configurable(ConfigurableParams.PropertyValues), UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[ToolTipText(typeof(Documents), "PersonnelDoorMobileKeyPairDoorObjectKeyToolTipText")]
		public ObjectKey DoorKey
		{
			// Zero and int.MinValue both stand for "no door", and both produce a key with ID 0.
			get
			{
				// ObjectKey is derived from DoorID
				if( (DoorID != 0) && (DoorID != Int32.MinValue) )
					return new ObjectKey(this.DoorType, DoorID);
				else
					return new ObjectKey(this.DoorType, 0);  // No Door Selected
			}
			set
			{
				// ObjectKey sets value from DoorID
				if( value.Values == null )
					DoorID = 0; // No Door
				else
					DoorID = (int) value.Values[0];
				// Dropping the cached door makes the next Door read fetch the newly set door.
				_door = null;
			}
		}
		#endregion

		#endregion

		#region PersonnelKey
		/// <summary>
		/// Object identifier for personnel
		/// </summary>
		[UserSelectable(UserSelectableParams.AllControlTypes)]
		[PropertyCacheEnabled("PersonnelID"), Configurable(ConfigurableParams.DisplayName), UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		public ObjectKey PersonnelKey
		{
			// Zero and int.MinValue both give a Personnel key with ID 0.
			get
			{
				// ObjectKey is derived from PersonnelID
				if( (PersonnelID != 0) && (PersonnelID != Int32.MinValue) )
					return new ObjectKey(typeof(Personnel), PersonnelID);
				else
					return new ObjectKey(typeof(Personnel), 0);  // No Personnel Selected
			}
			set
			{
				// ObjectKey sets value from PersonnelID
				if (value.Values == null)
				{
					PersonnelID = 0; // No Personnel
				}
				else
				{
					PersonnelID = (int) value.Values[0];
				}
			}
		}
		#endregion


		/// <summary>
		/// Linked door
		/// </summary>
		public IDoor Door
		{
			get
			{
				// The door is fetched once and then kept until DoorKey is set again. Setting
				// DoorID directly does not clear it.
				if( _door != null )
				{
					return _door;
				}

				// With no door set, a new unsaved door object is returned instead of null.
				if( this.DoorID > 0 )
				{
					_door = ClientServerConnection.Instance.FindObject(this.DoorKey) as IDoor;
				}
				else
				{
					_door = ClientServerConnection.Instance.CreateObject(this.DoorType) as IDoor;
				}

				return _door;
			}
		}
		/// <summary>
		/// Parent personnel
		/// </summary>
		public IPersonnel Parent
		{
			get
			{
				// The owner is looked up by PersonnelID on first access and kept as the Aggregate.
				if(this.Aggregate == null)
					this.Aggregate = ClientServerConnection.Instance.FindObject(typeof(Personnel), this.PersonnelID) as DataServiceObject;
				return this.Aggregate as IPersonnel;
			}
		}
		#endregion //Properties

		#region Methods
		#region Overrides
		/// <summary>
		/// Writes the SyncApplyChangeFailed error string
		/// </summary>
		internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // SQL Server error number 547 is a constraint violation; here it is taken to mean the
            // link row arrived before the person or door row it references.
            const int FKViolationError = 547;

            ApplyChangeFailedEnhancedEventArgs apEventArgs = args as ApplyChangeFailedEnhancedEventArgs;

            // Cleared first so the final check can tell whether any branch below produced a
            // message; an empty string means no specific explanation was found.
            apEventArgs.CustomSyncError = "";

            SqlException sqlE = apEventArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;

            // The conflicting row is resolved into its data object so the person and door IDs can
            // be read for the message.
            DataServiceObject conflictedDso = SyncConflictUtilities.returnConflictDso(apEventArgs);

            // Without the object there are no IDs to name, so only the raw SQL message is
            // reported.
            if (conflictedDso == null)
            {
                apEventArgs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.SqlErrorWithNoDSO, apEventArgs.SyncEvent.Error != null ? apEventArgs.SyncEvent.Error.Message : String.Empty);
                return;
            }

            if (sqlE != null)
            {
                if (sqlE.Number == FKViolationError)
                {
                    string personName = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.Unknown;
                    string doorName = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.Unknown;

                    // The constraint name inside the SQL message tells which side of the link was
                    // missing. Matching ignores case, so a change in the name's casing still
                    // matches.
                    if (sqlE.Message.IndexOf("FK_PersonnelDoorMobileKeyPair_DoorID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {

                        personName = apEventArgs.GetName(typeof(Personnel), (conflictedDso as IPersonnelDoorMobileKeyPair).PersonnelID);
                        doorName = apEventArgs.GetName(typeof(Door), (conflictedDso as IPersonnelDoorMobileKeyPair).DoorID);

                        apEventArgs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PersonnelDoorMobileKeyPairDoorNotReplicated, personName, doorName);

                        // The conflict is tied to the person, not the door, so it is reported
                        // against the person record even when the door is missing.
                        apEventArgs.ProxyObject = new ProxyConflictObject((conflictedDso as IPersonnelDoorMobileKeyPair).PersonnelID, typeof(Personnel).FullName);
                        apEventArgs.ProxyConflictName = personName;
                        return;
                    }

                    if (sqlE.Message.IndexOf("FK_PersonnelDoorMobileKeyPair_PersonnelID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        personName = apEventArgs.GetName(typeof(Personnel), (conflictedDso as IPersonnelDoorMobileKeyPair).PersonnelID);
                        // If the name lookup yields nothing, the numeric ID is shown so the
                        // message still identifies the person.
                        if (string.IsNullOrWhiteSpace(personName))
                        {
                            personName = (conflictedDso as IPersonnelDoorMobileKeyPair).PersonnelID.ToString();
                        }

                        doorName = apEventArgs.GetName(typeof(Door), (conflictedDso as IPersonnelDoorMobileKeyPair).DoorID);

                        // The argument order is door, then person, which is the reverse of the
                        // door branch above; the resource string's placeholders must follow this
                        // order.
                        apEventArgs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.PersonnelDoorMobileKeyPairPersonNotReplicated, doorName, personName);

                        apEventArgs.ProxyObject = new ProxyConflictObject((conflictedDso as IPersonnelDoorMobileKeyPair).PersonnelID, typeof(Personnel).FullName);
                        apEventArgs.ProxyConflictName = personName;
                    }
                }
            }

            // This catches any SQL failure not matched above, including other constraint names and
            // other error numbers, so the caller always gets a message.
            if (sqlE != null && apEventArgs.CustomSyncError == "")
            {
                apEventArgs.CustomSyncError = String.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.UnknownSqlError, sqlE.Message);
            }
        }
		/// <summary>
		/// Builds the audit information for the personnel to door link.
		/// </summary>
		/// <returns>The audit fields, or null when no audit message is needed.</returns>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// Object audit format fields
			//[0] Audit Object Type
			//[1] Audit Object Type Unavailability Reason
			//[2] MachineName
			//[3] Time
			//[4] Text String for Operation *
			//[5] Format Type *
			//[6] Format Field (if applicable)
			//[7] Field Change List *
			//[8] Custom Data
			//[9] GUID of Custom Data
			//[10] Primary Key *
			//[11] Type full name of primary object
			//[12] GUID of primary object
			//[13] Name of primary object
			//[14] Type full name of secondary object
			//[15] GUID of secondary object
			//[16] Name of secondary object
			//[17] Preferred Primary Key *
			//[18] PartitionID of primary object
			//[19] PartitionID of secondary object
			//[20] PartitionID

			object[] objectFormat = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);

			// Null from the base call is passed straight through. The link adds no audit entry of
			// its own when the base has suppressed one.
			if( objectFormat == null ) return null; //some fields have asked not to be audited
			Personnel personnelAggregate = null;
			if (this.Aggregate != null)
			{
				// When the owning person is being deleted, a separate entry for each link would
				// only repeat the person's deletion, so none is produced.
				if (this.Aggregate.MarkForDeletion == true)
				{
					//We are deleting the parent along with all its dependents, so no need for these audit messages.
					return null;
				}

				personnelAggregate  = this.Aggregate as Personnel;

				//the door will not be saved with the links.
				if (personnelAggregate == null || this.DoorKey == null)
				{
					// Without a Personnel owner the person and door fields cannot be filled in, so
					// the plain base audit is used. The base is called again with the caller's
					// reserved value instead of false.
					return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
				}
			}
			if (personnelAggregate == null)
			{
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}

			try
			{
				// Name, Door and PartitionID are read before any field is written, so a lookup
				// failure leaves objectFormat untouched before the catch blocks below take over.
				string personnelName = personnelAggregate.Name;
				string doorName = this.Door.Name;
				int pPersonnelPartitionID = personnelAggregate.PartitionID;
				int pDoorPartitionID = this.Door.PartitionID;

				// The time field is set in UTC, and the server time is handed separately in local
				// time.
				objectFormat[3] = DateTime.UtcNow;
				AuditLogMessageHelp.SetServerDateTime(objectFormat, DateTime.Now);
				objectFormat[2] = CoreEnvironment.MachineName;
				// Primary Object
				objectFormat[13] = personnelName;
				objectFormat[11] = personnelAggregate.ClassType.FullName;
				objectFormat[12] = personnelAggregate.GUID;
				// Partition fields are set only for positive IDs; zero or a negative value leaves
				// the base defaults in place.
				if (pPersonnelPartitionID > 0)
				{
					objectFormat[19] = pPersonnelPartitionID;
					objectFormat[18] = pPersonnelPartitionID;
				}

				// The entry defaults to an addition; only an "ObjectCreated" message is recorded
				// as a creation.
				string operation = ObjectEditOperation.Addition.ToString();
				if (messageType.Equals("ObjectCreated"))
				{
					operation = ObjectEditOperation.ObjectCreated.ToString();
				}

				objectFormat[24] = operation;  //EditOperation

				//
				// Secondary Object
				//
				objectFormat[14] = this.DoorType.FullName;
				objectFormat[15] = this.Door.GUID;
				if (pDoorPartitionID > 0)
				{
					objectFormat[20] = pDoorPartitionID;
				}

				//
				// Message format
				//
				if (doorName.Length > 0)
				{
					objectFormat[16] = this.Door.Name;
					objectFormat[5] = JournalFormatObjects.FormatId(operation, 1000100);
				}
				else
				{
					objectFormat[16] = "";
					objectFormat[5] = JournalFormatObjects.FormatId(operation, 1000102);
				}
				objectFormat[8] = "";
				objectFormat[9] = Guid.Empty;
			}
			catch (DataServiceException)
			{
				// A data service failure while loading the person or door falls back to the
				// generic audit rather than dropping the entry. The other failures below suppress
				// the entry.
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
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

			return objectFormat;
		}

		/// <summary>
		/// Validate the object.
		/// </summary>
		protected override void Validate()
		{
			// A link with no owner yet is being built together with its person, so the person's
			// own save is left to check it.
			if( this.Aggregate == null )
			{
				// No validation required when creating parent.
				return;
			}

			// Zero, negative and the int.MinValue "unset" value all mean no door was chosen.
			if (this.DoorID <= 0)
			{
				throw new DataServiceException(new CrossFireServiceFault(GetType(), "PersonnelDoorMobileKeyNotSpecified"));
			}

			// The partition check runs only for an existing link whose owner is a person that is
			// not changing its partition in the same save.
			if (this.Aggregate is IPersonnel && this.State != ObjectState.New && this.Aggregate is DataServiceObject
				&& !((DataServiceObject)this.Aggregate).ChangedPropertyDictionary.ContainsKey("PartitionID"))
			{
				// Partition Checking Needed When Door to Personnel Link Table Modified
				this.PersonnelID = (this.Aggregate as IPersonnel).ObjectID;
				AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition((this.Aggregate as IPersonnel).PartitionID, typeof(Personnel).Name, this.DoorKey);
			}
		}

		/// <summary>
		/// Copiers the data to newObject.
		/// </summary>
		/// <param name="newObject">The new object.</param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			// Only the two key IDs are copied. The cached door and the owner are not copied, so
			// the copy fetches its own.
			IPersonnelDoorMobileKeyPair lt = newObject as IPersonnelDoorMobileKeyPair;
			if (lt != null)
			{
				lt.DoorID = this.DoorID;
				lt.PersonnelID = this.PersonnelID;
			}
		}

		DataServiceObject ISynchronizationLinkTable.NewLinkForMaster
		{
			get
			{
				// The link is its own replacement row during synchronization; no new object is
				// created.
				return this;
			}
		}

		#endregion //Overrides

		#endregion //Methods

		#region Persistent Properties

		/// <summary>
		/// Gets the object's ID.
		/// </summary>
		/// <value>The object ID.</value>
		[PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true)]
		[ControlIntegerRangeValidation(5000, int.MaxValue)]
		[ToolTipText(typeof(PersonnelDoorMobileKeyPair), "PersonnelDoorMobileKeyPairToolTipText")]
		public virtual int ObjectID
		{
			get
			{
				// A missing value reads as int.MinValue, which means not yet assigned by the
				// database.
				object value = this["ObjectID"];
				if (value == null)
				{
					return int.MinValue;
				}
				return (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the Personnel's ID.
		/// </summary>
		/// <value>The Personnel's ID.</value>
		[Configurable(ConfigurableParams.IdentifyEntity)]
		[UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[PersistentProperty("PersonnelID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[ToolTipText(typeof(PersonnelDoorMobileKeyPair), "PersonnelDoorMobileKeyPairPersonnelIDToolTipText")]
		public virtual int PersonnelID
		{
			get
			{
				// An unset person reads as int.MinValue, not 0; callers treat both as no person.
				object value = this["PersonnelID"];
				if (value == null)
				{
					return int.MinValue;
				}
				return (int)value;
			}
			set
			{
				this["PersonnelID"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the DoorID.
		/// </summary>
		/// <value>The DoorID.</value>
		[Configurable(ConfigurableParams.IdentifyEntity)]
		[UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[PersistentProperty("DoorID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		[ToolTipText(typeof(PersonnelDoorMobileKeyPair), "PersonnelDoorMobileKeyPairDoorIDToolTipText")]
		public virtual int DoorID
		{
			get
			{
				// An unset door reads as int.MinValue, which lies below the allowed range of 1 and
				// up.
				object value = this["DoorID"];
				if (value == null)
				{
					return int.MinValue;
				}
				return (int)value;
			}
			set
			{
				this["DoorID"] = value;
			}
		}

		private IDoor _door;
		#endregion //Persistent Properties
	}
}
