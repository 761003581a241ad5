/*
 * Stores one link between a door and an area on one side of it, together with the adjacent area on
 * the other side and a link type saying whether the area is on the door's entrance or exit side.
 * When a new link is validated under an Area aggregate, it takes that area's ID and works out its
 * link type by matching its reader key against the door's in and out reader IDs. SetOppositeLink
 * then finds or creates the mirrored link (areas swapped, opposite type) and keeps it in this
 * object's Container. The door and area are fetched lazily through ClientServerConnection and
 * cached in fields. For a new link, DoorID and the reader key must be set before validation,
 * because SetLinkType reads both. Audit output is reshaped so the journal shows the door as the
 * primary object and the area as the secondary one.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;

using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Server.DataServiceLayer;
namespace LanneDex.NextGen.Common.SecurityObjects
{
	[CLSCompliant(false)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Door", "DoorID", "ObjectID", ChildCollectionAccess.All, 36)][LookUpID(typeof(Door), "DoorKey", "DoorID", "ObjectID", "Name")][LookUpID(typeof(Area), "AreaKey", "AreaID", "ObjectID", "Name")][LookUpID(typeof(Area), "AdjacentAreaKey", "AdjacentAreaID", "ObjectID", "Name")][HandleAreaLinks("AdjacentAreaKey")][ObjectKeyTagProperties(new string[] {
		"AreaID",
		"DoorID",
		"AdjacentAreaID"})][Guid("a31f5efa-cc1b-4eff-b52c-57b2e0853a20")][PersistentClass("DoorAreaLink", false)][ClassDescription(typeof(DoorAreaLink), "DoorAreaLinkDescription")][DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	public class DoorAreaLink : DataServiceObject, IDoorAreaLink
	{
		#region Private Fields
		// Cached door behind OurDoor; the DoorKey setter clears it so the next read fetches again,
		// but assigning DoorID directly leaves it in place.
		private IDoor _door;
		// Cached area behind OurArea; filled on first successful lookup and never reset in this
		// class, so a later AreaID change does not refresh it.
		private IArea _area;
		// Supplied before a new link is validated; SetLinkType compares its first value with the
		// door's reader IDs. When it is null, the ReaderObjectKey getter derives it from the door.
		[DataMember] private ObjectKey _readerObjectKey;
		// Built once by the DoorKey getter from DoorID and then returned as is until the setter
		// replaces it.
		[DataMember] private ObjectKey _doorObjectKey;
		// Built once by the AdjacentAreaKey getter from AdjacentAreaID.
		[DataMember] private ObjectKey _adjacentAreaObjectKey;
		#endregion

		#region Protected Members
		
		// A new object starts as Unknown so that SetLinkType will derive the real type during
		// Validate. An existing object loaded with its aggregate collection rebuilds its mirrored
		// link instead.
		protected override void Initialize(bool loadAggregateCollection)
		{
			if (State == ObjectState.New)
			{
				LinkType = DoorLinkType.Unknown;
			}
			else if (loadAggregateCollection)
			{
				SetOppositeLink();
			}
		}
		
		// Throws InvalidParameter when there is no aggregate. Under an Area, a new link takes the
		// area's ID and derives its type, and both new and existing links then sync the mirror.
		// Aggregates of other types pass through unchanged.
		protected override void Validate()
		{
			// validate is called when an aggregate object is added to this collection
			if (Aggregate == null)
			{
				DataServiceException dataServiceException = new DataServiceException("NullAggregate", typeof(ISCInput));
				dataServiceException.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;

				throw dataServiceException;
			}
			else if (Aggregate is Area)
			{
				try
				{
					if (State == ObjectState.New)
					{
						// associating with the new aggregate
						AreaID = ((IObject)Aggregate as IArea).ObjectID;
						// Throws InvalidReaderArea when the reader key is missing, zero, or
						// matches neither of the door's readers.
						SetLinkType();
					}

					// set opposite door area link
					SetOppositeLink();
				}
				catch (Exception)
				{
					throw;
				}

			}
			
		}

		// Builds the journal row. It makes sure the three ID columns are flagged KeyIdentifier,
		// returns null (no entry) while the owning area is being deleted, and swaps in door and
		// area identities. Any exception also yields null, so an audit failure produces no entry
		// rather than an error.
		protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			try
			{
				if(noAuditDetailList == null)
				{
					noAuditDetailList = new Hashtable();
				
					noAuditDetailList.Add("DoorID", NoAuditDetailAttributeOptions.KeyIdentifier);
					noAuditDetailList.Add("AreaID", NoAuditDetailAttributeOptions.KeyIdentifier);
					noAuditDetailList.Add("AdjacentAreaID", NoAuditDetailAttributeOptions.KeyIdentifier);
				}
				else
				{
					// Hashtable.Add throws on a duplicate key, so each ID is added only when the
					// caller's table lacks it.
					if(noAuditDetailList.ContainsKey("DoorID") == false)
					{
						noAuditDetailList.Add("DoorID", NoAuditDetailAttributeOptions.KeyIdentifier);
					}

					if(noAuditDetailList.ContainsKey("AreaID") == false)
					{
						noAuditDetailList.Add("AreaID", NoAuditDetailAttributeOptions.KeyIdentifier);
					}

					if(noAuditDetailList.ContainsKey("AdjacentAreaID") == false)
					{
						noAuditDetailList.Add("AdjacentAreaID", NoAuditDetailAttributeOptions.KeyIdentifier);
					}
				}

				// Reason: Attempted to log wrong object to journal when PD was deleted causing a larger problem with journal
				if (this.Aggregate != null)
				{
					// If Area is deleted then the Links to it are deleted too
					if (this.Aggregate is Area && this.Aggregate.MarkForDeletion == true)
					{
						return null;
					}

					// If Area is deleted then the Links to it are deleted too
					if (this.Aggregate.Aggregate != null && this.Aggregate.Aggregate is Area && this.Aggregate.Aggregate.MarkForDeletion == true)
					{
						return null;
					}
				}
				

				// A null result from the base means no entry, and it is passed on unchanged.
				object[] objectAuditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);

				if(objectAuditInfo == null)
				{
					return null;
				}

				if (this.OurArea != null)
				{
					// The area fills the secondary slots; a positive area partition ID is also
					// written to the primary partition slot.
					objectAuditInfo[(int)AuditLogMessageItems.SecondaryObjectName] = this.OurArea.Name;
					objectAuditInfo[(int)AuditLogMessageItems.SecondaryObjectType] = this.OurArea.ObjectKey.ClassType.FullName;
					objectAuditInfo[(int)AuditLogMessageItems.SecondaryObjectIdentity] = this.OurArea.GUID;

					if (this.OurArea.PartitionID > 0)
					{
						objectAuditInfo[(int)AuditLogMessageItems.SecondaryPartitionID] = this.OurArea.PartitionID;
						objectAuditInfo[(int)AuditLogMessageItems.PrimaryPartitionID] = this.OurArea.PartitionID;
					}

				}

				if (this.OurDoor != null)
				{
					// The door fills the primary slots; its positive partition ID goes to the
					// PartitionID slot.
					objectAuditInfo[(int)AuditLogMessageItems.PrimaryObjectName] = this.OurDoor.Name;
					objectAuditInfo[(int)AuditLogMessageItems.PrimaryObjectType] = this.OurDoor.ObjectKey.ClassType.FullName;
					objectAuditInfo[(int)AuditLogMessageItems.PrimaryObjectIdentity] = this.OurDoor.GUID;

					if (this.OurDoor.PartitionID > 0)
					{
						objectAuditInfo[(int)AuditLogMessageItems.PartitionID] = this.OurDoor.PartitionID;
					}

				}

				// use reference type journal entries as these format better
				string auditType = messageType;
				// Example: "ObjectDeleted" becomes "ReferenceRemoved" and "ObjectCreated" becomes
				// "ReferenceAdded"; other types stay as given. The formatter ID is then computed
				// from the mapped type.
				if(messageType.Equals("ObjectDeleted") == true)
				{
					auditType = "ReferenceRemoved";
				}
				else if(messageType.Equals("ObjectCreated") == true)
				{
					auditType = "ReferenceAdded";
				}

				objectAuditInfo[(int)AuditLogMessageItems.MessageType] = auditType;
				objectAuditInfo[(int)AuditLogMessageItems.FormatterID] = CrossFire.Common.LogMessageFormats.JournalFormatObjects.FormatId(auditType, 1000100);

				return objectAuditInfo ;
			}
			catch
			{
				return null;
			}

		}
		#endregion

		#region IDoorAreaLink Members

		[UserSelectable(UserSelectableParams.HierarchicalNameSelectableInCommon)]
		[UserInterfaceProperty( ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false )][ToolTipText(typeof(Area),"AreaKeyToolTipText")][PropertyCacheEnabled("AreaID")][Configurable(ConfigurableParams.Insert)][NoAuditDetail(NoAuditDetailAttributeOptions.KeyIdentifier)]
		public ObjectKey AreaKey
		{
			// Not cached. An AreaID of 0 or int.MinValue (unset column) gives a key with value 0.
			get 			
			{
				if(AreaID != 0 && AreaID != int.MinValue)
				{
					return new ObjectKey(typeof(Area), AreaID);}
				else
				{
					return new ObjectKey(typeof(Area), 0);
				}
			}

			// A null Values array sets AreaID to 0; otherwise the first value is used as is,
			// negatives included.
			set
			{
				if(value.Values == null)
				{
					AreaID = 0;
				}
				else
				{
					AreaID = (int) value.Values[0];}
			}
		}
	
		[UserSelectable(UserSelectableParams.HierarchicalNameSelectableInCommon)]
		[UserInterfaceProperty( ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false )][ToolTipText(typeof(Area), "DoorKeyToolTipText")][Configurable(ConfigurableParams.Insert | ConfigurableParams.Update)][PropertyCacheEnabled("DoorID")][NoAuditDetail(NoAuditDetailAttributeOptions.KeyIdentifier)]
		public ObjectKey DoorKey
		{
			// Any DoorID of 0 or less, including the int.MinValue unset value, gives a key with
			// value 0.
			get
			{
				if(_doorObjectKey == null)
				{
					if(DoorID > 0)
					{
						_doorObjectKey = new ObjectKey(typeof(Door), DoorID);
					}
					else
					{
						_doorObjectKey = new ObjectKey(typeof(Door), 0);
					}
				}

				return _doorObjectKey ;
			}
			// Drops the cached door so it matches the new key. A negative first value, e.g. -5,
			// stores DoorID 0 while the kept key still holds -5.
			set
			{
				_doorObjectKey = value;
				_door = null;

				if(value.Values == null)
				{
					DoorID = 0;
				}
				else if( ((int)value.Values[0]) < 0)
				{
					DoorID = 0;
				}
				else
				{
					DoorID = (int)_doorObjectKey.Values[0];
				}
			}
		}
		

		[UserSelectable(UserSelectableParams.HierarchicalNameSelectableInCommon)]
		[UserInterfaceProperty( ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false )][ToolTipText(typeof(Area),"AdjacentAreaKeyToolTipText")][PropertyCacheEnabled("AdjacentAreaID")][NoAuditDetail(NoAuditDetailAttributeOptions.KeyIdentifier)]
		public ObjectKey AdjacentAreaKey
		{
			// Uses >= 0, so an ID of 0 keeps its value, while int.MinValue (unset) maps to 0.
			get
			{
				if(_adjacentAreaObjectKey == null)
				{
					if(AdjacentAreaID >= 0)
					{
						_adjacentAreaObjectKey = new ObjectKey(typeof(Area), AdjacentAreaID);
					}
					else
					{
						_adjacentAreaObjectKey = new ObjectKey(typeof(Area), 0);
					}
				}

				return _adjacentAreaObjectKey ;
			}
			set
			{
				_adjacentAreaObjectKey = value;

				if(value.Values == null)
				{
					AdjacentAreaID = 0;
				}
				else if( ((int)value.Values[0]) < 0)
				{
					AdjacentAreaID = 0;
				}
				else
				{
					AdjacentAreaID = (int)value.Values[0];
				}
			}
		}

		// Fetches only when DoorID is positive; otherwise it returns null. A lookup
		// DataServiceException is replaced with DoorNotFoundAreas, and a null result is retried on
		// the next read.
		public IDoor OurDoor
		{
			get 
			{ 
				if((_door == null) && DoorID > 0)
				{
					try
					{
						_door = ClientServerConnection.Instance.FindObject(typeof(Door), DoorID, false) as IDoor;
					}
					catch(DataServiceException)
					{
						throw new DataServiceException("DoorNotFoundAreas", typeof(Area));
					}
				}

				return _door;
			}
		}

		public ObjectKey ReaderObjectKey
		{
			// When no key was supplied, it takes the door's in reader for EntranceArea or its out
			// reader for ExitArea. Both cases need OurDoor to be non-null. Unknown leaves it null,
			// so it is tried again on each read.
			get
			{
				if(_readerObjectKey == null)
				{
					if(LinkType == DoorLinkType.EntranceArea)
					{
						_readerObjectKey = OurDoor.InReaderObjectKey;
					}
					if(LinkType == DoorLinkType.ExitArea)
					{
						_readerObjectKey = OurDoor.OutReaderObjectKey;
					}

				}
				return _readerObjectKey;
			}
			set
			{
				_readerObjectKey = value;
			}
		}
		// Door name for display, or an empty string when DoorID does not resolve to a door.
		[PropertyCacheEnabled]
		public string Door
		{
			get 
			{ 
				if(OurDoor != null)
				{
					return OurDoor.Name;
				}
					
				return string.Empty;
			}
		}

		[PropertyCacheEnabled]
		public string Area
		{
			get 
			{ 
				if(OurArea != null)
				{
					return OurArea.Name;
				}
					
				return string.Empty;
			}
		}

		// Read-only view of LinkType.
		[PropertyCacheEnabled]
		public DoorLinkType Direction
		{
			get 
			{ 
				return LinkType;
			}
		}

		#endregion

		#region Private Methods
		// Looks at the reader on the other side: the out reader for an entrance link and the in
		// reader for an exit link. Unknown gives false.
		private bool DoorHasOppositeReader()
		{
			if(LinkType == DoorLinkType.EntranceArea)
			{
				if(OurDoor.OutReaderID > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			if(LinkType == DoorLinkType.ExitArea)
			{
				if(OurDoor.InReaderID > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			return false;
		}

		// Anything other than EntranceArea, including Unknown, maps to EntranceArea.
		private DoorLinkType OppositeLinkType()
		{
			if(LinkType == DoorLinkType.EntranceArea)
			{
				return DoorLinkType.ExitArea;
			}
			else
			{
				return DoorLinkType.EntranceArea;
			}
		}
		
		// Does nothing once the type is known. The in reader is checked before the out reader, so
		// a door whose two reader IDs both equal the key gets EntranceArea.
		private void SetLinkType()
		{
			if(LinkType == DoorLinkType.Unknown)
			{
				if(_readerObjectKey == null || ((int)_readerObjectKey.Values[0]) == 0)
				{
					DataServiceException dataServiceException = new DataServiceException("InvalidReaderArea", typeof(Area), new object[] {this.OurDoor.Name});
					dataServiceException.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;

					throw dataServiceException;
				}

				if(this.OurDoor.InReaderID == ((int)_readerObjectKey.Values[0]))
				{
					LinkType = DoorLinkType.EntranceArea;
					return;
				}
				
				if(this.OurDoor.OutReaderID == ((int)_readerObjectKey.Values[0]))
				{
					LinkType = DoorLinkType.ExitArea;
					return;
				}

				DataServiceException dataServiceException1 = new DataServiceException("InvalidReaderArea", typeof(Area), new object[] {this.OurDoor.Name});
				dataServiceException1.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;

				throw dataServiceException1;

				
			}
		}

		// Keeps the mirror in Container. With one entry, it is reused. With none, a stored link
		// for the same door on the adjacent area with the opposite type is looked up, created if
		// absent, and added. Its fields are then overwritten. Example: door 7, area 3, adjacent 5,
		// EntranceArea gives a mirror of area 5, adjacent 3, door 7, ExitArea.
		private void SetOppositeLink()
		{
			IDoorAreaLink oppositeDoorAreaLink = null;

			try
			{
				if (this.Container.Count == 1)
				{
					oppositeDoorAreaLink = this.Container[0] as IDoorAreaLink;
				}

				else if(this.Container.Count == 0)
				{
					string filter = "DoorID = ? AND AreaID = ? AND LinkType = ?";
					object[] filterParameters = null;
					// The values bind in order to the three ? markers of the filter.
					filterParameters = new object[] { DoorID, AdjacentAreaID, this.OppositeLinkType() };
					oppositeDoorAreaLink = ClientServerConnection.Instance.FindObject(typeof(DoorAreaLink), filter, filterParameters, false) as IDoorAreaLink;
					if (oppositeDoorAreaLink == null)
					{
						oppositeDoorAreaLink = ClientServerConnection.Instance.CreateObject(typeof(DoorAreaLink)) as DoorAreaLink;
					}
					this.Container.Add(oppositeDoorAreaLink);
				}
				
				oppositeDoorAreaLink.AdjacentAreaID = this.AreaID;
				oppositeDoorAreaLink.AreaID = this.AdjacentAreaID;
				oppositeDoorAreaLink.DoorID = this.DoorID;
				oppositeDoorAreaLink.LinkType = this.OppositeLinkType();
			}
			catch(DataServiceException dse)
			{
				throw dse;
			}
		}

		private void ValidateAreaID()
		{
			// Values below 1 are rejected, including the int.MinValue returned for an unset
			// column.
			if (AreaID < 1)
			{
				DataServiceException dataServiceException = new DataServiceException("AreaNotFound", typeof(Area));
				dataServiceException.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;

				throw dataServiceException;
			}
		}
		
		private void ValidateDoorID()
		{
			// Values below 1 are rejected, and the offending DoorID is passed to the message.
			if(this.DoorID < 1)
			{
				object[] parameters = new object[] {this.DoorID};
				DataServiceException dataServiceException = new DataServiceException("DoorNotFound", typeof(DoorAreaLink), parameters);
				dataServiceException.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;

				throw dataServiceException;
			}
		}

		#endregion

		#region Public Methods
		#endregion

		#region Private Properties
		
		private IArea OurArea
		{
			get
			{
				// Looks the area up even when AreaID is unset; only a non-null result is cached,
				// so a failed lookup repeats on the next read.
				if(_area == null)
				{
					_area = ClientServerConnection.Instance.FindObject(typeof(Area), AreaID, false) as IArea;
				}
				return _area;
			}
		}
		#endregion

		// DO NOT INSERT ANY CODE OUTSIDE THIS REGION
		#region Generated Persistent Properties

		/// <summary>
		/// Database backing for ObjectID
		/// </summary>
		[ PersistentProperty("ObjectID", DbType.Int32, PrimaryKey=true, AutoGenerated=true, IsIndex=true)][ToolTipText(typeof(DoorAreaLink),"DoorAreaLinkObjectIDToolTipText")][ControlIntegerRangeValidation(0, int.MaxValue )]
		public virtual  int ObjectID 
		{
			get
			{
				// A null column reads as int.MinValue, the unset value that the key getters test
				// for.
				object item = this["ObjectID"];
				if (item == null) return int.MinValue;
				return ((int)item);
			}
		}
		
		
		/// <summary>
		/// Database backing for AreaID
		/// </summary>
		[ PersistentProperty("AreaID", DbType.Int32, IsIndex=false)][Configurable(ConfigurableParams.Insert)][ToolTipText(typeof(DoorAreaLink),"DoorAreaLinkAreaIDToolTipText")][ControlIntegerRangeValidation(0, int.MaxValue )]
		public virtual  int AreaID 
		{
			get
			{
				object item = this["AreaID"];
				if (item == null) return int.MinValue;
				return ((int)item);
			}
			set { this["AreaID"] = value; }
		}
		
		
		/// <summary>
		/// Database backing for AdjacentAreaID
		/// </summary>
		[ PersistentProperty("AdjacentAreaID", DbType.Int32, IsIndex=false)][Configurable(ConfigurableParams.Insert)][ToolTipText(typeof(DoorAreaLink),"DoorAreaLinkAdjacentAreaIDToolTipText")][ControlIntegerRangeValidation(0, int.MaxValue )]
		public virtual  int AdjacentAreaID 
		{
			get
			{
				object item = this["AdjacentAreaID"];
				if (item == null) return int.MinValue;
				return ((int)item);
			}
			set { this["AdjacentAreaID"] = value; }
		}
		
		
		/// <summary>
		/// Database backing for GUID
		/// </summary>
		[ PersistentProperty("GUID", DbType.Guid, AutoGenerated=true, IsIndex=false)][Configurable(ConfigurableParams.Insert)][ToolTipText(typeof(DoorAreaLink),"DoorAreaLinkGUIDToolTipText")]
		public virtual  System.Guid GUID 
		{
			get
			{
				object item = this["GUID"];
				if (item == null) return new System.Guid("00000000000000000000000000000000");
				return ((System.Guid)item);
			}
			set { this["GUID"] = value; }
		}
		
		
		/// <summary>
		/// Database backing for DoorID
		/// </summary>
		[ PersistentProperty("DoorID", DbType.Int32, IsIndex=false)][Configurable(ConfigurableParams.Insert)][ToolTipText(typeof(DoorAreaLink),"DoorAreaLinkDoorIDToolTipText")][ControlIntegerRangeValidation(0, int.MaxValue )]
		public virtual  int DoorID 
		{
			get
			{
				object item = this["DoorID"];
				if (item == null) return int.MinValue;
				return ((int)item);
			}
			set { this["DoorID"] = value; }
		}
		
		
		/// <summary>
		/// Database backing for LinkType
		/// </summary>
		[ PersistentProperty("LinkType", DbType.Int32, Nullable=false, IsIndex=false)][Configurable(ConfigurableParams.Insert | ConfigurableParams.Update)][ToolTipText(typeof(DoorAreaLink),"LinkTypeToolTipText")]
		public virtual  LanneDex.NextGen.Common.SecurityObjectDefinitions.DoorLinkType LinkType 
		{
			get
			{
				// Stored as an int in a non-nullable column, and the getter casts the stored value
				// straight back to DoorLinkType.
				object item = this["LinkType"];
				return (DoorLinkType)item;
			}
			set { this["LinkType"] = (int)value; }
		}
		
		#endregion Generated Persistent Properties


	}
}
