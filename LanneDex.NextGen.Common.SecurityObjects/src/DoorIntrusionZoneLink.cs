/*
 * Persistent link record joining one door to one intrusion zone. It stores the two IDs plus
 * per-link settings (direction, arm and disarm modes, display, card control) in the base object's
 * keyed value store. Validate requires a new link to have an owning aggregate and copies the
 * zone's ID from it. The door and zone objects are fetched lazily by ID through the client-server
 * connection and cached in two fields. The Door and IntrusionZone display properties and the audit
 * builder all read through that cache. ObjectAuditInfo takes the base audit record and rewrites it
 * so the entry reports a reference added to or removed from the zone, naming both the zone and the
 * door.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using Resources = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Class Definition for DoorIntrusionZoneLink
	/// </summary>
	[Guid("0f393582-7ef4-4cb5-931c-2334105ff57c")]
	[ClassDescription(typeof(DoorIntrusionZoneLink), "DoorIntrusionZoneLinkDescription")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[PersistentClass("DoorIntrusionZoneLink", false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Door", "DoorID", "ObjectID", ChildCollectionAccess.Read, 28)]
	[ObjectKeyTagProperties(new string[] {"IntrusionZoneID", "DoorID"})]
    [LookUpID(typeof(Door), "DoorKey", "DoorID", "ObjectID", "Name")]
    [LookUpID(typeof(IntrusionZone), "IntrusionZoneKey", "IntrusionZoneID", "ObjectID", "Name")]
	[CLSCompliant(false)]
    public class DoorIntrusionZoneLink : LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, IDoorIntrusionZoneLink
	{
        // Cache for the door found by DoorID, filled on first read of OurDoor.
        private IiStarDoor _door;
        // Cache for the zone found by IntrusionZoneID, filled on first read of OurZone.
        private IiStarIntrusionZone _zone;
    
    	// Runs before the object is saved. When the link is owned by an intrusion zone, the zone's
    	// ObjectID overwrites IntrusionZoneID, so the stored zone always matches the owner. A
    	// brand-new link with no aggregate is rejected with a ReferenceIsNull exception. A link
    	// that is already persisted and has no aggregate passes without change.
    	protected override void Validate()
		{
			if (Aggregate != null)
			{
				if(Aggregate is IntrusionZone)
				{			
                    IntrusionZoneID = (Aggregate as IIntrusionZone).ObjectID;
				}
			}
			else
			{
				if (Aggregate == null && State == ObjectState.New)
				{
					DataServiceException ex = new DataServiceException("AddingOfDoorNotAllowed", typeof(DoorIntrusionZoneLink));
					ex.ReasonCode = DataServiceLayerExceptionCode.ReferenceIsNull;
					throw ex;
				}
			}
		}

        // Builds the audit record for this link, or returns null for no record.
        protected override object[] ObjectAuditInfo(
            string messageType,
            PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList,
            Hashtable auditProperties,
            Boolean enableFieldAudit,
            Boolean enableNoDetailAudit,
            object reserved)
        { 
            try
            {
                // Make sure the no-audit-detail list holds at least the DoorID and the IntrusionZoneID
                if (noAuditDetailList == null)
                {
                    // The caller passed no list, so build one that suppresses detail auditing of
                    // both ID fields.
                    noAuditDetailList = new Hashtable()
                        { 
                            { "DoorID", NoAuditDetailAttributeOptions.DoNotAuditConfiguration},
                            { "IntrusionZoneID", NoAuditDetailAttributeOptions.DoNotAuditConfiguration}
                        };
                }
                else
                {
                    // A caller-supplied list is changed in place. Entries it already has for these
                    // keys are kept as they are, and only the missing ones are added.
                    if (noAuditDetailList.ContainsKey("DoorID") == false)
                    {
                        noAuditDetailList.Add("DoorID", NoAuditDetailAttributeOptions.DoNotAuditConfiguration);
                    }

                    if (noAuditDetailList.ContainsKey("IntrusionZoneID") == false)
                    {
                        noAuditDetailList.Add("IntrusionZoneID", NoAuditDetailAttributeOptions.DoNotAuditConfiguration);
                    }
                }

                // no audit when the intrusion zone and its own aggregate are both being deleted (cascade delete)
                if (Aggregate != null && Aggregate is IiStarIntrusionZone && (Aggregate as IiStarIntrusionZone).MarkForDeletion &&
                    (Aggregate as IiStarIntrusionZone).Aggregate != null && (Aggregate as IiStarIntrusionZone).Aggregate.MarkForDeletion)
                {
                    return null;
                }
                else
                {
                    // The base builds the standard record. A null result means the base chose not
                    // to audit, and that null is passed straight through.
                    object[] information = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);
                    if (information == null)
                    {
                        return null;
                    }

                    string eventTypeMessage = "ObjectChanged";

                    // The slots below are overwritten so the record describes the zone and the
                    // door. If either lookup returns null, the dereference throws and the catch
                    // turns that into a null result.
                    information[13] = OurZone.Name;
                    information[11] = OurZone.ObjectKey.ClassType.FullName;
                    information[12] = OurZone.GUID;
                    // Partition slots are written only for a positive PartitionID. With zero or a
                    // negative value, the base's values stay in place.
                    if (OurZone.PartitionID > 0)
                    {
                        information[19] = OurZone.PartitionID;
                        information[18] = OurZone.PartitionID;
                    }
                    information[16] = OurDoor.Name;
                    information[14] = OurDoor.ObjectKey.ClassType.FullName;
                    information[15] = OurDoor.GUID;
                    if (OurDoor.PartitionID > 0)
                    {
                        information[20] = OurDoor.PartitionID;
                    }

                    // Map the message type to an event type. For example, "ObjectCreated" gives
                    // "ReferenceAdded" and "ObjectDeleted" gives "ReferenceRemoved". Any other
                    // type, such as "ObjectChanged", keeps the default "ObjectChanged".
                    if (messageType.Equals("ObjectCreated"))
                    {
                        eventTypeMessage = "ReferenceAdded";				
                    }
                    else if (messageType.Equals("ObjectDeleted"))
                    {
                        eventTypeMessage = "ReferenceRemoved";				
                    }
                    information[24] =  eventTypeMessage;
                    information[5] = JournalFormatObjects.FormatId(eventTypeMessage, 1000100);
                    return information;
                }
            }
            catch
            {
                // Any exception while building or filling the record results in no audit entry
                // rather than a failure of the operation.
                return null;
            }
        }

        // Looks up the door by DoorID on first use. A non-door result becomes null through the
        // as-cast. A null result is queried again on the next read, while a found door is kept for
        // the life of this object even if DoorID changes later.
        private IiStarDoor OurDoor
        {
            get
            {
                if (_door == null)
                {
                    _door = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(IiStarDoor), DoorID, false) as IiStarDoor;
                }
                return _door;
            }
        }

        // Same lazy lookup as OurDoor, keyed by IntrusionZoneID and kept in _zone after the first
        // successful find.
        private IiStarIntrusionZone OurZone
        {
            get
            {
                if (_zone == null)
                {
                    _zone = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(IiStarIntrusionZone), IntrusionZoneID, false) as IiStarIntrusionZone;
                }
                return _zone;
            }
        }

        /// <summary>
        /// Name of the iStar door, used for lookUp
        /// </summary>
        [PropertyCacheEnabled()]
        public string Door
        {
            // Read through the cached door, so the first read triggers the server lookup.
            get { return (OurDoor).Name; }
        }

        /// <summary>
        /// For lookUp the string names for iStarIntrusionZone will be shown only if the user has the necessary privileges
        /// </summary>
        [PropertyCacheEnabled()]
        public string IntrusionZone
        {
            get 
            {               
                // The zone name is shown only when a current operator exists and has the
                // edit-executor right on the iStarIntrusionZone type. Otherwise the NoPrivilege
                // resource text is returned, and the zone lookup is never made.
                IOperator oper = Operator.GetCurrentOperator();
                if(oper != null && oper.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", typeof(iStarIntrusionZone)))
                    return (OurZone).Name;
                else
                    return Resources.NoPrivilege;
            }
        }

        /// <summary>
        /// Key for the IntrusionZone that this door belongs to.  Use the Key when setting the value - only accepts IntrusionZone Keys.
        /// The setter just stores the corresponding ID value that is stored in the database.
        /// </summary>
        [ToolTipText(typeof(iStarIntrusionZone), "IntrusionZoneKeyToolTipText")]
        [PropertyCacheEnabled("IntrusionZoneID")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.ReadWriteAdd)]
        [Configurable(ConfigurableParams.AdditionalMembershipListItemProperty)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAuditConfiguration)]
        public LanneDex.CrossFire.Common.Core.ObjectKey IntrusionZoneKey
		{
			get
			{
				// Both 0 and int.MinValue (the getter's value for an unset ID) produce a key with
				// ID 0. For example, IntrusionZoneID 42 gives a key of (iStarIntrusionZone, 42).
				if( IntrusionZoneID != 0 && IntrusionZoneID != int.MinValue)
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(iStarIntrusionZone), IntrusionZoneID);
				else
					return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(iStarIntrusionZone), 0);
			}
			set
			{
                // A key with no values clears the link to 0. Otherwise the first value is cast to
                // int and stored, and the key's class type is not checked.
                if (value.Values == null)
                {
                    IntrusionZoneID = 0;
                }
                else
                {
                    IntrusionZoneID = (int)value.Values[0];
                }
			}
		}

		#region Constructors

		/// <summary>
		/// Construct a DoorIntrusionZoneLink
		/// </summary>
		public DoorIntrusionZoneLink()
		{
        }


		/// <summary>
		/// Construct a DoorIntrusionZoneLink with calt
		/// </summary>
		/// <param name="objectID">ObjectID</param>
        /// <remarks> use as CALT  </remarks>

        public DoorIntrusionZoneLink( int objectID)
            : base()
		{
			// ObjectID has no setter, so this constructor writes the value straight into the
			// store.
			this["ObjectID"] = objectID;
        }
		#endregion

		#region properties

		/// <summary>
		/// ObjectID
		/// </summary> 
        [ToolTipText(typeof(DoorIntrusionZoneLink), "DoorIntrusionZoneLinkObjectIDToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		[PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, PrimaryKey = true, IsIndex = true)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				// int.MinValue marks an ID that has not been loaded or assigned yet.
				object retVal = this["ObjectID"];
				if (retVal == null)
				{
					return int.MinValue;
				}
				return (int)retVal;
			}
		}
        /// <summary>
        /// IntrusionZoneDirection
        /// </summary>
        [ToolTipText(typeof(iStarDoor), "iStarDoorIntrusionZoneDirectionToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWriteAdd)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("IntrusionZoneDirection", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]        
        public virtual IntrusionZoneDirectionValues IntrusionZoneDirection
        {
            get
            {
                // A missing value reads as the OSDP direction. Values are stored as int and cast
                // back to the enum on read.
                object retVal = this["IntrusionZoneDirection"];
                if (retVal == null)
                {
                    return IntrusionZoneDirectionValues.IntrusionZoneDirectionOSDP;
                }
                return (IntrusionZoneDirectionValues)retVal;
            }
            set
            {
                // Stored as the enum's int value, matching the Int32 column type.
                this["IntrusionZoneDirection"] = (int)value;
            }
        }
        /// <summary>
        /// IntrusionZoneArmState
        /// </summary>
        [ToolTipText(typeof(iStarDoor), "iStarDoorIntrusionZoneArmStateToolTipText")] 
        [UserSelectable(UserSelectableParams.ReadWriteAdd)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]      
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAuditConfiguration)]
        [PersistentProperty("IntrusionZoneArmState", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        public virtual IntrusionZoneDoorModeValues IntrusionZoneArmState
        {
            get
            {
                // A missing arm mode reads as Unconfigured.
                object retVal = this["IntrusionZoneArmState"];
                if (retVal == null)
                {
                    return IntrusionZoneDoorModeValues.IntrusionZoneDoorModeValuesUnconfigured;
                }
                return (IntrusionZoneDoorModeValues)retVal;
            }
            set
            {
                this["IntrusionZoneArmState"] = (int)value;
            }
        }
        /// <summary>
        /// IntrusionZoneDisarmState
        /// </summary>
        [ToolTipText(typeof(iStarDoor), "iStarDoorIntrusionZoneDisarmStateToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWriteAdd)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]        
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotAuditConfiguration)]
        [PersistentProperty("IntrusionZoneDisarmState", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        public virtual IntrusionZoneDoorModeValues IntrusionZoneDisarmState
        {
            get
            {
                // A missing disarm mode reads as Unconfigured, the same as the arm mode.
                object retVal = this["IntrusionZoneDisarmState"];
                if (retVal == null)
                {
                    return IntrusionZoneDoorModeValues.IntrusionZoneDoorModeValuesUnconfigured;
                }
                return (IntrusionZoneDoorModeValues)retVal;
            }
            set
            {
                this["IntrusionZoneDisarmState"] = (int)value;
            }
        }
        /// <summary>
        /// InstrusionZoneDisplay
        /// </summary>
        [ToolTipText(typeof(iStarDoor), "iStarDoorInstrusionZoneDisplayToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("IntrusionZoneDisplay", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        public virtual IntrusionZoneDisplayModeValues InstrusionZoneDisplay
        {
            get
            {
                // Read and written under the "InstrusionZoneDisplay" store key. A missing value
                // reads as Unused.
                object retVal = this["InstrusionZoneDisplay"];
                if (retVal == null)
                {
                    return IntrusionZoneDisplayModeValues.IntrusionZoneDisplayModeValuesUnused;
                }
                return (IntrusionZoneDisplayModeValues)retVal;
            }
            set
            {
                this["InstrusionZoneDisplay"] = (int)value;
            }
        }

        /// <summary>
        /// InstrusionZoneDisplayName
        /// </summary>
        [ToolTipText(typeof(iStarDoor), "iStarDoorInstrusionZoneDisplayNameToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]       
        [PersistentProperty("ReaderDisplayName", DbType.String, Nullable = true, Size = 16,
            IsIndex = false, DefaultValue = "")]
        public virtual string InstrusionZoneDisplayName
        {
            get
            {
                // Read and written under the "InstrusionZoneDisplayName" store key. A missing
                // value reads as an empty string.
                object retVal = this["InstrusionZoneDisplayName"];
                if (retVal == null)
                {
                    return "";
                }
                else
                    return (string)retVal;
            }
            set
            {
                this["InstrusionZoneDisplayName"] = value;
            }
        }
        /// <summary>
        /// IntrusionZoneCardControl
        /// </summary>
        [ToolTipText(typeof(iStarDoor), "iStarDoorIntrusionZoneCardControlToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWriteAdd)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [PersistentProperty("IntrusionZoneCardControl", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]        
        public virtual bool IntrusionZoneCardControl
        {
            get
            {
                // A missing card-control value reads as false, matching the column default.
                object retVal = this["IntrusionZoneCardControl"];
                if (retVal == null)
                {
                    return false;
                }
                else
                {
                    return (bool)retVal;
                }
            }
            set
            {
                this["IntrusionZoneCardControl"] = value;
            }
        }

        /// <summary>
        /// IntrusionZoneID
        /// </summary>
        [ToolTipText(typeof(DoorIntrusionZoneLink), "DoorIntrusionZoneLinkIntrusionZoneIDToolTipText")]
        [Configurable(ConfigurableParams.AdditionalMembershipListItemProperty)]
        [PersistentProperty("IntrusionZoneID", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int IntrusionZoneID
        {
            get
            {
                // Returns int.MinValue when unset. IntrusionZoneKey treats that value the same as
                // 0.
                object retVal = this["IntrusionZoneID"];
                if (retVal == null)
                {
                    return int.MinValue;
                }
                return (int)retVal;
            }
            set
            {
                this["IntrusionZoneID"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the DoorID
        /// </summary>
        [ToolTipText(typeof(DoorIntrusionZoneLink), "DoorIntrusionZoneLinkDoorIDToolTipText")]
        [Configurable(ConfigurableParams.AdditionalMembershipListItemProperty)]
        [PersistentProperty("DoorID", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int DoorID
        {
            get
            {
                // Returns int.MinValue when unset. OurDoor then looks up the door with that value.
                object retVal = this["DoorID"];
                if (retVal == null)
                {
                    return int.MinValue;
                }
                return (int)retVal;
            }
            set
            {
                this["DoorID"] = value;
            }
        }
		#endregion
	}
}
