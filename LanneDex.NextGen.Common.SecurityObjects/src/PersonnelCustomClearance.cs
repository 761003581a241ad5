/*
 * Models one personnel member's custom access clearance as a persistent data-service object that
 * shadows a separate CustomClearance record. Validate does the main work: for a new row it builds
 * that CustomClearance with one ClearanceItem and one PersonnelCustomClearancePair, and for an
 * existing row it copies only date and partition edits and refuses any change to the door,
 * elevator, floor or schedule target. Each object Validate or PrepareForDelete wants saved with
 * this row is added to Container. The key properties wrap the stored integer IDs as ObjectKeys,
 * and the display properties look up the referenced door, elevator, floor or group each time they
 * are read.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

// Crossfire Framework
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Shared;

// nextgen
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using TORLEVO.Enterprise.Common.Services;
using SW = LanneDex.CrossFire.Common;
using Utility = LanneDex.CrossFire.Common.Misc.Utility;
using Resources = LanneDex.NextGen.Common.SecurityObjects.Properties.Resources;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Stored under the "PersonnelCustomClearance" persistence name; each LookUpID attribute ties
	/// one key property here (such as DoorKey) to its ID property and to a referenced type's
	/// ObjectID and Name columns.
	/// </summary>
	[Guid("DC2BD50F-FD21-4903-936C-17451F7BE94A")]
	[LanneDex.CrossFire.Common.DataServiceLayer.PersistentClass("PersonnelCustomClearance", true)]
	[DefaultSelectionColumns("PersonnelName, AccessType, ClearanceItemName, ScheduleKey,UseActivationDate, ActivationDate, UseExpirationDate, ExpirationDate")]
	[ClassDescription(typeof(PersonnelCustomClearance), "PersonneCustomClearancelDescription")]
    [CacheExempt]
	[SW.DataServiceLayer.ForceDirtyOnAggregate()]
    [LookUpID(typeof(Clearance), "ClearanceKey", "ClearanceID", "ObjectID", "Name")]
    [LookUpID(typeof(Door), "DoorKey", "DoorID", "ObjectID", "Name")]
    [LookUpID(typeof(Elevator), "ElevatorKey", "ElevatorID", "ObjectID", "Name")]
    [LookUpID(typeof(Floor), "FloorKey", "FloorID", "ObjectID", "Name")]
    [LookUpID(typeof(Group), "DoorGroupKey", "DoorGroupID", "ObjectID", "Name")]
    [LookUpID(typeof(Group), "ElevatorGroupKey", "ElevatorGroupID", "ObjectID", "Name")]
    [LookUpID(typeof(Group), "FloorGroupKey", "FloorGroupID", "ObjectID", "Name")]
    [LookUpID(typeof(TimeSpec), "ScheduleKey", "ScheduleID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [UserSelectableAttribute(UserSelectableParams.False)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [CLSCompliantAttribute(false)]
    public class PersonnelCustomClearance : DataServiceObject, IPersonnelCustomClearance
	{
		/// <summary>
		/// Backing fields for FloorGroup, ClearanceItemName and FloorItemName; each getter
		/// overwrites its field on every read, so they hold only the last computed value.
		/// </summary>
		private bool _floorGroup;
		private string _clearanceItemName = "";
		private string _floorItemName = "";

		public PersonnelCustomClearance():base() {}

		/// <summary>
		/// Runs before this object is saved. The parent must be a Personnel; a new row creates its
		/// CustomClearance here, while an existing row only pushes activation, expiration and
		/// partition changes to it. A stale existing clearance is rejected, and any clearance that
		/// has to be saved is added to Container.
		/// </summary>
		protected override void Validate()
		{
			// Both stay 0 when there is no parent, which also keeps the partition update further
			// down from running.
			int personnelID				= 0;
			int partitionID				= 0;	

			// A parent that is present but is not a Personnel is rejected with a validation error
			// before anything is built.
			if(Aggregate != null)
			{
				if(Aggregate is Personnel)
				{
					personnelID = (Aggregate as Personnel).ObjectID;
					partitionID = (Aggregate as Personnel).PartitionID;
				}
				else
				{
					DataServiceException exp = new DataServiceException("CustomClearanceInvalidParent",ClassType); 
					exp.ReasonCode = DataServiceLayerExceptionCode.Validation; 
					throw exp;
				}

			}	
			
			CustomClearance clearance = null;

			// A new row needs a parent Personnel, because the new clearance takes the parent's
			// ObjectID as its owner and the parent's PartitionID as its partition.
			if(State == SW.DataServiceLayer.ObjectState.New)
			{
				if(Aggregate == null)
				{
					DataServiceException exp = new DataServiceException("CustomClearanceInvalidParent", ClassType); 
					exp.ReasonCode = DataServiceLayerExceptionCode.Validation; 
					throw exp; 
				}

				// CreateObject can yield null, and then the new-row path builds nothing and the
				// final save block is skipped.
				clearance = ClientServerConnection.Instance.CreateObject(typeof(CustomClearance)) as CustomClearance;

				if(clearance != null)
				{
					// Name "xx" makes the clearance name generated from the parent's ObjectID and
					// this row's PersonnelID; for example 42 and 42 give "CC_(42-42)". Any other
					// Name, even an empty one, is used as it is.
					string clearanceNameFormat = "CC_({0}-{1})"; // CC = CustomClearance
					string pId = PersonnelID.ToString();
					string clearanceName = Name;
					if(Name == "xx")
					{
					    clearanceName = String.Format(clearanceNameFormat, personnelID, pId);
					}
					clearance.Name = clearanceName;
					clearance.Description					= Description;
					clearance.PersonnelID					= personnelID		;

					// The single ClearanceItem carries the actual privilege; its Name is set from
					// this row's Description rather than its Name.
					ClearanceItem item = ClientServerConnection.Instance.CreateObject(typeof(ClearanceItem)) as ClearanceItem;

					if(item != null)
					{
						// Only positive IDs are copied. An unset ID reads as Int32.MinValue and a
						// cleared one as 0 or MinValue, and neither reaches the item, so the
						// item's own defaults stay in place.
						if (DoorID > 0)
						{
							item.DoorID = DoorID;
						}
						if (DoorGroupID > 0)
						{
							item.DoorGroupID = DoorGroupID;
						}

						if (ElevatorID > 0)
						{
							item.ElevatorID = ElevatorID;
						}
						if (ElevatorGroupID > 0)
						{
							item.ElevatorGroupID = ElevatorGroupID;
						}

						if (FloorID > 0)
						{
							item.FloorID = FloorID;
						}
						if (FloorGroupID > 0)
						{
							item.FloorGroupID = FloorGroupID;
						}
						// The schedule is copied with no positive check, so an unset ScheduleID
						// reaches the item as Int32.MinValue.
						item.ScheduleID = ScheduleID;

						item.Name = Description;

						clearance.Container.Add(item);
					}

					// Links the personnel to the new clearance; the direct cast means an object of
					// another type throws instead of being skipped.
					PersonnelCustomClearancePair pair = (PersonnelCustomClearancePair)ClientServerConnection.Instance.CreateObject(typeof(PersonnelCustomClearancePair));

					if(pair != null)
					{
						pair.PersonnelID = personnelID;
						// Both ends are set to PlatformValues.MinDate instead of real dates; the
						// activation window is carried by the clearance's own date fields set
						// later.
						pair.StartDateTime = PlatformValues.MinDate;
						pair.EndDateTime = PlatformValues.MinDate;
						clearance.Container.Add(pair);
					}

					// Custom is set so the clearance is marked as belonging to one person rather
					// than being a shared clearance.
					clearance.PartitionID				= partitionID;
					clearance.Custom = true;
				}


			
			}
			else
			{	
				// For an existing row the clearance is found by ClearanceID; if it is not found,
				// nothing is checked or saved.
				ObjectKey key = new ObjectKey(typeof(CustomClearance), ClearanceID); 
				clearance = ClientServerConnection.Instance.FindObject(key, true) as CustomClearance;
				if(clearance != null)
				{
					// hasChanges tracks only the four date fields and the partition, the only
					// things this path may change on the clearance.
					bool hasChanges = false;

					if (clearance.UseActivationDate != UseActivationDate)
					{
						hasChanges = true;
					}

					if (clearance.ActivationDate != ActivationDate)
					{
						hasChanges = true;
					}

					if (clearance.UseExpirationDate != UseExpirationDate)
					{
						hasChanges = true;
					}

					if (clearance.ExpirationDate != ExpirationDate)
					{
						hasChanges = true;
					}


					// The partition is only updated when a parent gave a non-zero PartitionID, so
					// a row validated without a parent keeps the clearance's partition.
					if((partitionID != 0) && (clearance.PartitionID != partitionID))
					{
						clearance.PartitionID = partitionID;
						hasChanges = true;
					}

					// Only the first entry in the clearance's Container is inspected, and only
					// when it is a ClearanceItem.
					if(clearance.Container != null)
					{
                        ClearanceItem item = clearance.Container[0] as ClearanceItem;
                        // Each target key and ID must match the stored item. The ID comparisons
                        // treat 0 and Int32.MinValue as equal, so a field cleared to 0 on one side
                        // and left unset on the other does not count as a change; any real
                        // difference throws CantChangeCustomClearanceItem.
                        if ((item != null) &&
                            ((item.DoorKey != DoorKey) ||
                             !defaultIntEquiv(item.DoorID, DoorID) ||
                             (item.ElevatorKey != ElevatorKey) ||
                             !defaultIntEquiv(item.ElevatorID, ElevatorID) ||
                             (item.ScheduleKey != ScheduleKey) ||
                             !defaultIntEquiv(item.ScheduleID, ScheduleID) ||
                             (item.DoorGroupKey != DoorGroupKey) ||
                             !defaultIntEquiv(item.DoorGroupID, DoorGroupID) ||
                             (item.ElevatorGroupKey != ElevatorGroupKey) ||
                             !defaultIntEquiv(item.ElevatorGroupID, ElevatorGroupID) ||
                             (item.FloorKey != FloorKey) ||
                             !defaultIntEquiv(item.FloorID, FloorID) ||
                             (item.FloorGroupKey != FloorGroupKey) ||
                             !defaultIntEquiv(item.FloorGroupID, FloorGroupID)))
						{
							DataServiceException exp = new DataServiceException("CantChangeCustomClearanceItem",ClassType); 
							exp.ReasonCode = DataServiceLayerExceptionCode.Validation; 
							throw exp; 
						}
					}

					// With no date or partition change the clearance is dropped, so an unchanged
					// save adds nothing to Container.
					if(!hasChanges)
					{
						clearance = null;
					}
				}
			}

			if(clearance != null)
			{
				// we have changes to persist on the clearance
				TimeSpan epsilon = new TimeSpan(0,0,0,0,10);
				// Optimistic concurrency check for existing rows, applied only when the clearance
				// is newer than this row. Gaps up to 10 ms are tolerated: a clearance at .050 s
				// and this row at .030 s differ by 20 ms and throw OBJECT_MODIFIED_SINCE_LOAD,
				// which is kept out of the event log, while a 5 ms gap passes.
				if(State != SW.DataServiceLayer.ObjectState.New && clearance.LastModifiedTime > LastModifiedTime)
				{
					TimeSpan difference = (clearance.LastModifiedTime - LastModifiedTime).Duration();
					if(difference > epsilon)
					{
						DataServiceException exp = new DataServiceException("OBJECT_MODIFIED_SINCE_LOAD");
						exp.WriteExceptionToEventLog = false; 
						throw exp;
					}
				}

				// Without a parent the owning Personnel is loaded by PersonnelID and saved along
				// with this row; if none is found, validation fails.
				if(Aggregate == null)
				{
					Aggregate = ClientServerConnection.Instance.FindObject(typeof(Personnel), PersonnelID, false) as IDataServiceObject;
					if (Aggregate != null)
					{
						Personnel p = Aggregate as Personnel;
						if(p != null)
						{
							// The personnel's modification time and operator are updated so the
							// owning record shows that it changed along with its clearance.
							p.LastModifiedTime = DateTime.Now;
							p.LastModifiedByID = LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator().ObjectID;
						}

						Container.Add(Aggregate);
						}
					else
					{
						DataServiceException exp = new DataServiceException("CustomClearanceInvalidParent", ClassType); 
						exp.ReasonCode = DataServiceLayerExceptionCode.Validation; 
						throw exp; 
					}
				}

				// The dates and flags are copied onto the clearance in both paths; for a new
				// clearance these are its first values.
				clearance.ActivationDate = ActivationDate;
				clearance.ExpirationDate = ExpirationDate;
				clearance.UseActivationDate = UseActivationDate;
				clearance.UseExpirationDate = UseExpirationDate;

				// Adding the clearance to Container is what makes it save together with this row.
				Container.Add(clearance);
			}
		}

        /// <summary>
        /// Returns true when the two IDs are equal, or when one is 0 and the other is
        /// Int32.MinValue (the value the ID getters give for null). For example (0, MinValue) gives
        /// true, (5, 5) gives true, and (5, MinValue) or (0, 7) gives false.
        /// </summary>
        private bool defaultIntEquiv(int a, int b)
        {
            if ((a != b) && ((a != 0) || (b != Int32.MinValue)) && ((b != 0) || (a != Int32.MinValue)))
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Queues the related records for deletion in this row's Container. On a non-master server
		/// whose partition belongs to the master, only the personnel pairs are marked; otherwise
		/// the CustomClearance is marked.
		/// </summary>
		public void PrepareForDelete()
		{	
			// The partition check applies only with several application servers; a single server
			// goes straight to deleting the clearance.
			if (ApplicationServerClient.Instance.IsMultiServerEnvironment) 
			{ 
				CoreApplicationServer personnelServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(PartitionID); 
				if (personnelServer.IsMasterApplicationServer && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer) 
				{ 
					// Finds every PersonnelCustomClearancePair whose ClearanceID equals this row's
					// ObjectID.
					string query = "ClearanceID = ? "; 
					Object[] args = new Object[]{ObjectID};
					IDataServiceCollection pairs = ClientServerConnection.Instance.FindCollection(typeof(PersonnelCustomClearancePair), query, args) as IDataServiceCollection;
					if(pairs != null)
					{
						foreach (DataServiceObject pair in pairs)
						{
							pair.MarkForDeletion = true;
							Container.Add(pair);
						}
						// The collection is disposed after each pair has been marked and added to
						// Container.
						pairs.Dispose();
					}
					// Returning here skips the CustomClearance lookup below, so in this case the
					// clearance is left in place.
					return;
				} 
			} 

			// Looks up the CustomClearance whose key equals this row's ObjectID; if none is found,
			// nothing is queued.
			DataServiceObject item = null;
			item = ClientServerConnection.Instance.FindObject(typeof(CustomClearance), ObjectID) as DataServiceObject;	

			if(item != null)
			{
				item.MarkForDeletion = true;
				Container.Add(item);
			}
		}

		#region - Public Properties -
		/// <summary>
		/// Name:	ClearanceKey
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[UserSelectable(UserSelectableParams.NewInstanceOptional)]
		[UserInterfaceProperty(ControlType=UIControlType.SelectionControl,QuickSearch=false)]
		[PropertyCacheEnabled("ClearanceID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceItemClearanceNameToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.Normal)]
		public virtual LanneDex.CrossFire.Common.Core.ObjectKey ClearanceKey
		{
			// A missing ClearanceID becomes key value 0 instead of a null key.
			get{return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(Clearance), new object[] { this["ClearanceID"] == null ? 0 : this["ClearanceID"] });}
			// Copies the first key value straight into ClearanceID; unlike the door, elevator,
			// floor and group keys, zero or negative values are stored as given.
			set{ClearanceID = (int)(value.Values[0]);} // Set by user
		}

		/// <summary>
		/// Name:	DoorKey
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[PropertyCacheEnabled("DoorID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceItemDoorNameToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		public virtual LanneDex.CrossFire.Common.Core.ObjectKey DoorKey
		{
			get{return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(Door), new object[] { this["DoorID"] == null ? 0 : this["DoorID"] });}
			set	
			{
				// A null key, null values, a null first value, or a value of 0 or less clears
				// DoorID to null instead of storing it; with nothing stored, DoorID reads back as
				// Int32.MinValue.
				if (value == null || value.Values == null  || value.Values[0] == null || (int)value.Values[0] <= 0)
					SetNull("DoorID");
				else DoorID = (int)(value.Values[0]);
			} // Set by user
		}

		/// <summary>
		/// Name:	ElevatorKey
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[PropertyCacheEnabled("ElevatorID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceItemElevatorNameToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		public virtual LanneDex.CrossFire.Common.Core.ObjectKey ElevatorKey
		{
			get{return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(Elevator), new object[] { this["ElevatorID"] == null ? 0 : this["ElevatorID"] });}
			set	
			{
				// Same clearing rule as DoorKey: anything that is not a positive ID makes
				// ElevatorID null.
				if (value == null || value.Values == null  || value.Values[0] == null || (int)value.Values[0] <= 0)
					SetNull("ElevatorID");
				else ElevatorID = (int)(value.Values[0]);
			} // Set by user
		}

		/// <summary>
		/// Name:	FloorKey
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[PropertyCacheEnabled("FloorID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceItemFloorNameToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		public virtual LanneDex.CrossFire.Common.Core.ObjectKey FloorKey
		{
			get{return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(Floor), new object[] { this["FloorID"] == null ? 0 : this["FloorID"] });}
			set	
			{
				// Same clearing rule as DoorKey, applied to FloorID.
				if (value == null || value.Values == null  || value.Values[0] == null || (int)value.Values[0] <= 0)
					SetNull("FloorID");
				else FloorID = (int)(value.Values[0]);
			} // Set by user
		}

		/// <summary>
		/// Name:	DoorGroup
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[PropertyCacheEnabled("DoorGroupID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceItemDoorNameToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		public virtual LanneDex.CrossFire.Common.Core.ObjectKey DoorGroupKey
		{
			get{return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), new object[] { this["DoorGroupID"] == null ? 0 : this["DoorGroupID"] });}
			set	
			{
				// Same clearing rule as DoorKey, applied to DoorGroupID.
				if (value == null || value.Values == null  || value.Values[0] == null || (int)value.Values[0] <= 0)
					SetNull("DoorGroupID");
				else DoorGroupID = (int)(value.Values[0]);
			} // Set by user
		}

		/// <summary>
		/// Name:	ElevatorGroup
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[PropertyCacheEnabled("ElevatorGroupID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceItemElevatorNameToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		public virtual LanneDex.CrossFire.Common.Core.ObjectKey ElevatorGroupKey
		{
			get{return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), new object[] { this["ElevatorGroupID"] == null ? 0 : this["ElevatorGroupID"] });}
			set	
			{
				// Same clearing rule as DoorKey, applied to ElevatorGroupID.
				if (value == null || value.Values == null  || value.Values[0] == null || (int)value.Values[0] <= 0)
					SetNull("ElevatorGroupID");
				else ElevatorGroupID = (int)(value.Values[0]);
			} // Set by user
		}

		/// <summary>
		/// Name:	FloorGroupKey
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[PropertyCacheEnabled("FloorGroupID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceItemFloorNameToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		public virtual LanneDex.CrossFire.Common.Core.ObjectKey FloorGroupKey
		{
			get{return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), new object[] { this["FloorGroupID"] == null ? 0 : this["FloorGroupID"] });}
			set	
			{
				// Same clearing rule as DoorKey, applied to FloorGroupID.
				if (value == null || value.Values == null  || value.Values[0] == null || (int)value.Values[0] <= 0)
					SetNull("FloorGroupID");
				else FloorGroupID = (int)(value.Values[0]);
			} // Set by user
		}

		/// <summary>
		/// Name:	ScheduleKey
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[PropertyCacheEnabled("ScheduleID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceItemScheduleNameToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[UserSelectable(UserSelectableParams.AddBox)]
		public virtual LanneDex.CrossFire.Common.Core.ObjectKey ScheduleKey
		{
			// Builds a TimeSpec key; an unset ScheduleID gives key value 0.
			get{return new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeSpec), new object[] { this["ScheduleID"] == null ? 0 : this["ScheduleID"] });}
			// Stores the first key value as given, with no null or range handling.
			set{ScheduleID = (int)(value.Values[0]);} // Set by user
		}

		/// <summary>
		/// Name:	PartitionKey
		/// Desc:	Defines the key for foreign property association
		/// </summary>
		[PropertyCacheEnabled("PartitionID")] 
		[ToolTipText(typeof(PersonnelCustomClearance), "CustomPartitionKeyToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[UserSelectable(UserSelectableParams.AddBox)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		[UserInterfaceProperty(ControlType=UIControlType.SelectionControl,QuickSearch=false)]
		public ObjectKey PartitionKey
		{
			get
			{
				// Any PartitionID below 1, including Int32.MinValue when unset, is shown as
				// partition key 0.
				if (PartitionID < 1)
					return new ObjectKey(typeof(Partition),0);
				else
					return new ObjectKey(typeof(Partition), PartitionID);
			}
			set
			{
				// A missing key or key value falls back to the current application server's
				// default partition instead of clearing the field.
				if (value == null || value.Values == null  || value.Values[0] == null)
					PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				else
					PartitionID = (int)(value.Values[0]);
			}
		}

		#endregion

		#region Additonal Display Parameters

		/// <summary>
		/// Name:	ClearanceItemName
		/// Type:	string
		/// Desc:	Name of the clearance privilege
		/// </summary>
		[PropertyCacheEnabled("DoorID,DoorGroupID,ElevatorID,ElevatorGroupID")] 
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[UserSelectable(UserSelectableParams.AddBox)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceClearanceItemNameToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Normal)]
		public virtual string ClearanceItemName
		{
			get
			{
				// Stays -1 unless a referenced object is found, which keeps the partition suffix
				// off for empty or dangling references.
				int partitionID = -1;

				// Only one target is named, checked in the order door, elevator, door group,
				// elevator group; floor IDs are ignored here and shown by FloorItemName.
				if(DoorID > 0)
				{
					Door door = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Door), DoorID), false) as Door;
					if (door == null)
					{
						// A positive ID whose object cannot be found is shown as the NoPrivilege
						// resource text.
						_clearanceItemName = Resources.NoPrivilege;
					}
					else
					{
						partitionID = door.PartitionID;
						_clearanceItemName = door.Name;
					}
				}
				else if(ElevatorID > 0)
				{
					Elevator elevator = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Elevator), ElevatorID), false) as Elevator;
					if (elevator == null)
					{
						_clearanceItemName = Resources.NoPrivilege;
					}
					else
					{
						partitionID = elevator.PartitionID;
						_clearanceItemName = elevator.Name;
					}
				}
				else if(DoorGroupID > 0)
				{
					Group groupDoor = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), DoorGroupID), false) as Group;
					if (groupDoor == null)
					{
						_clearanceItemName = Resources.NoPrivilege;
					}
					else
					{
						partitionID = groupDoor.PartitionID;
						_clearanceItemName = groupDoor.Name;
					}
				}
				else if(ElevatorGroupID > 0)
				{
					Group groupElevator = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), ElevatorGroupID), false) as Group;
					if (groupElevator == null)
					{
						_clearanceItemName = Resources.NoPrivilege;
					}
					else
					{
						partitionID = groupElevator.PartitionID;
						_clearanceItemName = groupElevator.Name;
					}
				}
				else
				{
					// With no positive ID the name is empty and no lookup is made.
					_clearanceItemName = "";
				}

				// On a partitioned system the owning partition's name is appended; for example a
				// door named Lobby in a partition named East becomes "Lobby [East]".
				if (Utility.IsPartitionedSystem() && partitionID > 0)
				{
					string partitionName = Utility.GetPartitionName(partitionID);
					_clearanceItemName = _clearanceItemName + " [" + partitionName + "]";
				}

				return _clearanceItemName;
			}
		}

		/// <summary>
		/// Name:	ClearanceItemObjectKey
		/// Type:	int
		/// Desc:	Used to reference the value of the underlying object that was used to create the ClearanceItemName
		/// <remarks>Will return a specific DoorID, DoorGroupID, ElevatorID, or ElevatorGroupID dependent upon which was set</remarks>
		/// </summary>
		[PropertyCacheEnabled("DoorID,DoorGroupID,ElevatorID,ElevatorGroupID")] 
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[UserSelectable(UserSelectableParams.NewInstanceOptional)]
		[ConfigurableAttribute(ConfigurableParams.Normal)]
		public virtual ObjectKey ClearanceItemObjectKey
		{
			get
			{
				// Follows the same door, elevator, door group, elevator group order as
				// ClearanceItemName, so the key always points at the object that name was taken
				// from.
				if(DoorID > 0)
				{
					return new ObjectKey(typeof(Door), this.DoorID);
				}
				else if(ElevatorID > 0)
				{
					return new ObjectKey(typeof(Elevator), this.ElevatorID);
				}
				else if(DoorGroupID > 0)
				{
					return new ObjectKey(typeof(Group), this.DoorGroupID);
				}
				else if(ElevatorGroupID > 0)
				{
					return new ObjectKey(typeof(Group), this.ElevatorGroupID);
				}
				else
				{
					// Returns null when none of the four IDs is positive.
					return null;
				}
			}
		}


		/// <summary>
		/// Name:	FloorItemName
		/// Type:	string
		/// Desc:	Name of the floor privilege item
		/// </summary>
		[PropertyCacheEnabled("FloorID,FloorGroupID")] 
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[UserSelectable(UserSelectableParams.AddBox)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceFloorItemNameToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Normal)]
		public virtual string FloorItemName
		{
			get
			{
				// Floor counterpart of ClearanceItemName: FloorID is checked before FloorGroupID,
				// and -1 keeps the partition suffix off when nothing is found.
				int partitionID = -1;

				if(FloorID > 0)
				{
					Floor floor = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Floor), FloorID), false) as Floor;
					if (floor == null)
					{
						_floorItemName = Resources.NoPrivilege;
					}
					else
					{
						partitionID = floor.PartitionID;
						_floorItemName = floor.Name;
					}
				}
				else if(FloorGroupID > 0)
				{
					Group groupFloor = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), FloorGroupID), false) as Group;
					if (groupFloor == null)
					{
						// A floor group ID whose group cannot be found is shown as the NoPrivilege
						// text.
						_floorItemName = Resources.NoPrivilege;
					}
					else
					{
						partitionID = groupFloor.PartitionID;
						_floorItemName = groupFloor.Name;
					}
				}
				else
				{
					_floorItemName = "";
				}

				// The partition suffix is added the same way as in ClearanceItemName, only when
				// the lookup found an object in a positive partition.
				if (Utility.IsPartitionedSystem() && partitionID > 0)
				{
					string partitionName = Utility.GetPartitionName(partitionID);
					_floorItemName = _floorItemName + " [" + partitionName + "]";
				}

				return _floorItemName;
			}
		}

		/// <summary>
		/// Name:	FloorGroup
		/// Type:	bool
		/// Desc:	true if this a group 
		/// </summary>
		[PropertyCacheEnabled("FloorID,FloorGroupID")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[UserSelectable(UserSelectableParams.AddBox)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceFloorGroupToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.CheckBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Normal)]
		public virtual bool FloorGroup
		{
			get
			{
				// True only when FloorID is not positive and FloorGroupID is; a single floor takes
				// precedence if both are set.
				if(FloorID > 0)
				{
					_floorGroup = false;
				}
				else if(FloorGroupID > 0)
				{
					_floorGroup = true;
				}
				else
				{
					_floorGroup = false;
				}

				return _floorGroup;
			}
		}

		
		#endregion

		#region - Public DB Backed Properties -

		/// <summary>
		/// Name:	ObjectID
		/// Type:	int
		/// Desc:	The primary identifier for the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceObjectIDToolTipText")]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ObjectID
		{
			// Read-only here; Int32.MinValue stands for an ID that has not been assigned.
			get{object value = this["ObjectID"];return value==null?Int32.MinValue:(int)value;}
		}

		/// <summary>
		/// Name:	PersonnelName
		/// Type:	string
		/// Desc:	The Name of the Personnel
		/// <remarks>PersistenProperty with database type of String.</remarks>
		/// </summary>
		[PersistentProperty("PersonnelName", DbType.String, Nullable=false, Size=200, IsIndex = false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearancePersonnelNameToolTipText")]
		[UserSelectable( UserSelectableParams.AddBox )]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=true)]
		public virtual string PersonnelName
		{
			// The string getters return "" instead of null for a missing value, so the Name ==
			// "xx" check in Validate never sees null.
			get{object value = this["PersonnelName"];return value==null?"":(string)value;}
			set{this["PersonnelName"] = value;}
		}

		/// <summary>
		/// Name:	Name
		/// Type:	string
		/// Desc:	The Name of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of String.</remarks>
		/// </summary>
		[PersistentProperty("Name", DbType.String, Nullable=false, Size=100, IsIndex = false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceClearanceNameToolTipText")]
		[UserSelectable( UserSelectableParams.AddBox )]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		public virtual string Name
		{
			get{object value = this["Name"];return value==null?"":(string)value;}
			set{this["Name"] = value;}
		}
     	
		/// <summary>
		/// Name:	Description
		/// Type:	string
		/// Desc:	The Description of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of String.</remarks>
		/// </summary>
		[PersistentProperty("Description", DbType.String, Size=500, Nullable=true, IsIndex = false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceClearanceDescriptionToolTipText")]
		[UserSelectable( UserSelectableParams.NewInstanceOptional )]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		public virtual string Description
		{
			get{object value = this["Description"];return value==null?"":(string)value;}
			set{this["Description"] = value;}

		}
     	
		/// <summary>
		/// Name:	GUID
		/// Type:	Guid
		/// Desc:	The GUID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Guid.</remarks>
		/// </summary>
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(ClearanceBase), "PersonnelCustomClearanceGUIDToolTipText")]
		public virtual Guid GUID
		{
			get{object value = this["GUID"];return value==null?new Guid("00000000000000000000000000000000"):(Guid)value;}
			set{this["GUID"] = value;}
		}
     	
		/// <summary>
		/// Name:	ActivationDate
		/// Type:	DateTime
		/// Desc:	The ActivationDate of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of DateTime.</remarks>
		/// </summary>
		[PersistentProperty("ActivationDate", DbType.DateTime, Nullable = true, IsIndex=false, DateTimeKind = DateTimeKind.Unspecified)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceActivationDateToolTipText")]
		[UserSelectable( UserSelectableParams.False)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		[DynamicView(typeof(PersonnelCustomClearance), DynamicViewColumnType.DateTimeColumn, DateTimeKind = DateTimeKind.Unspecified)] 
		[UserInterfaceProperty(ControlType=UIControlType.DateTimePicker, QuickSearch=false)]
		public virtual DateTime ActivationDate
		{
			// An unset date reads as PlatformValues.MinDate, the same value Validate writes into
			// new pairs, so the comparisons in Validate see that value rather than null.
			get{object value = this["ActivationDate"];return value==null?PlatformValues.MinDate:(DateTime)value;}
			set{this["ActivationDate"] = value;}
		}
     	
		/// <summary>
		/// Name:	ExpirationDate
		/// Type:	DateTime
		/// Desc:	The ExpirationDate of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of DateTime.</remarks>
		/// </summary>
		[PersistentProperty("ExpirationDate", DbType.DateTime, Nullable = true, IsIndex=false, DateTimeKind = DateTimeKind.Unspecified)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceExpirationDateToolTipText")]
		[UserSelectable( UserSelectableParams.False)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		[DynamicView(typeof(PersonnelCustomClearance), DynamicViewColumnType.DateTimeColumn, DateTimeKind = DateTimeKind.Unspecified)] 
		[UserInterfaceProperty(ControlType=UIControlType.DateTimePicker, QuickSearch=false)]
		public virtual DateTime ExpirationDate
		{
			get{object value = this["ExpirationDate"];return value==null?PlatformValues.MinDate:(DateTime)value;}
			set{this["ExpirationDate"] = value;}
		}

		/// <summary>
		/// Name:	UseActivationDate
		/// Type:	bool
		/// Desc:	UseActivationDate
		/// <remarks>PersistenProperty with database type of Boolean.</remarks>
		/// </summary>
		[PersistentProperty("UseActivationDate",DbType.Boolean,Nullable=true,IsIndex=false,DefaultValue=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceUseActivationDateToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		[UserInterfaceProperty(ControlType=UIControlType.CheckBox,QuickSearch=false)]
		public virtual bool UseActivationDate
		{
			// Unset flags read as false, matching the column default.
			get{object value = this["UseActivationDate"];return value==null?false:(bool)value;}
			set{this["UseActivationDate"] = value;}
		}

		/// <summary>
		/// Name:	UseExpirationDate
		/// Type:	bool
		/// Desc:	UseExpirationDate
		/// <remarks>PersistenProperty with database type of Boolean.</remarks>
		/// </summary>
		[PersistentProperty("UseExpirationDate",DbType.Boolean,Nullable=true,IsIndex=false,DefaultValue=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceUseExpirationDateToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[ConfigurableAttribute(ConfigurableParams.NormalOptional)]
		[UserInterfaceProperty(ControlType=UIControlType.CheckBox,QuickSearch=false)]
		public virtual bool UseExpirationDate
		{
			get{object value = this["UseExpirationDate"];return value==null?false:(bool)value;}
			set{this["UseExpirationDate"] = value;}
		}

		/// <summary>
		/// Name:	PartitionID
		/// Type:	int
		/// Desc:	The PartitionID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearancePartitionIDToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int PartitionID
		{
			// Unset reads as Int32.MinValue, which PartitionKey maps to key 0 because it is below
			// 1.
			get{object value = this["PartitionID"];return value==null?Int32.MinValue:(int)value;}
			set{this["PartitionID"] = value;}
		}

		/// <summary>
		/// Name:	PersonnelPartitionID
		/// Type:	int
		/// Desc:	The PartitionID of the Personnel
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("PersonnelPartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearancePersonnelPartitionIDToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int PersonnelPartitionID
		{
			get{object value = this["PersonnelPartitionID"];return value==null?Int32.MinValue:(int)value;}
			set{this["PersonnelPartitionID"] = value;}
		}

		/// <summary>
		/// Name:	PersonnelID
		/// Type:	int
		/// Desc:	The PersonnelID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("PersonnelID", DbType.Int32, IsIndex=true)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearancePersonnelIDToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int PersonnelID
		{
			// Validate uses this to find the owning Personnel when no parent is set and to build
			// the "xx" clearance name.
			get{object value = this["PersonnelID"];return value==null?Int32.MinValue:(int)value;}
			set{this["PersonnelID"] = value;}
		}

		/// <summary>
		/// Name:	ClearanceID
		/// Type:	int
		/// Desc:	The ClearanceID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("ClearanceID", DbType.Int32, IsIndex=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceClearanceIDToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int ClearanceID
		{
			// Validate looks up the existing CustomClearance by this value for rows that are not
			// new.
			get{object value = this["ClearanceID"];return value==null?Int32.MinValue:(int)value;}
			set{this["ClearanceID"] = value;}
		}
     	
		/// <summary>
		/// Name:	DoorID
		/// Type:	int
		/// Desc:	The DoorID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("DoorID", DbType.Int32, Nullable = true, IsIndex=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceDoorIDToolTipText")]
		[UserSelectable( UserSelectableParams.NewInstanceOptional)]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int DoorID
		{
			// Every nullable ID getter returns Int32.MinValue for null, the sentinel that the
			// positive checks skip and that defaultIntEquiv treats as equal to 0.
			get{object value = this["DoorID"];return value==null?Int32.MinValue:(int)value;}
			set{this["DoorID"] = value;}
		}
     	
		/// <summary>
		/// Name:	DoorGroupID
		/// Type:	int
		/// Desc:	The DoorGroupID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("DoorGroupID", DbType.Int32, Nullable = true, IsIndex=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceDoorGroupIDToolTipText")]
		[UserSelectable( UserSelectableParams.NewInstanceOptional)]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int DoorGroupID
		{
			get{object value = this["DoorGroupID"];return value==null?Int32.MinValue:(int)value;}
			set{this["DoorGroupID"] = value;}
		}
     	
		/// <summary>
		/// Name:	ElevatorID
		/// Type:	int
		/// Desc:	The ElevatorID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("ElevatorID", DbType.Int32, Nullable = true, IsIndex=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceElevatorIDToolTipText")]
		[UserSelectable( UserSelectableParams.NewInstanceOptional)]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int ElevatorID
		{
			get{object value = this["ElevatorID"];return value==null?Int32.MinValue:(int)value;}
			set{this["ElevatorID"] = value;}
		}
     	
		/// <summary>
		/// Name:	ElevatorGroupID
		/// Type:	int
		/// Desc:	The ElevatorGroupID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("ElevatorGroupID", DbType.Int32, Nullable = true, IsIndex=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceElevatorGroupIDToolTipText")]
		[UserSelectable( UserSelectableParams.NewInstanceOptional)]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int ElevatorGroupID
		{
			get{object value = this["ElevatorGroupID"];return value==null?Int32.MinValue:(int)value;}
			set{this["ElevatorGroupID"] = value;}
		}
     	
		/// <summary>
		/// Name:	FloorID
		/// Type:	int
		/// Desc:	The FloorID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("FloorID", DbType.Int32, Nullable = true, IsIndex=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceFloorIDToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int FloorID
		{
			get{object value = this["FloorID"];return value==null?Int32.MinValue:(int)value;}
			set{this["FloorID"] = value;}
		}
     	
		/// <summary>
		/// Name:	FloorGroupID
		/// Type:	int
		/// Desc:	The FloorGroupID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("FloorGroupID", DbType.Int32, Nullable = true, IsIndex=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceFloorGroupIDToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int FloorGroupID
		{
			get{object value = this["FloorGroupID"];return value==null?Int32.MinValue:(int)value;}
			set{this["FloorGroupID"] = value;}
		}
     	
		/// <summary>
		/// Name:	ScheduleID
		/// Type:	int
		/// Desc:	The ScheduleID of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("ScheduleID", DbType.Int32, IsIndex=false)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceScheduleIDToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int ScheduleID
		{
			// Copied onto a new ClearanceItem without a range check, and compared against the
			// existing item by both key and ID.
			get{object value = this["ScheduleID"];return value==null?Int32.MinValue:(int)value;}
			set{this["ScheduleID"] = value;}
		}

		/// <summary>
		/// Name:	ControllerClassType
		/// Type:	Type
		/// Desc:	The ControllerClassType of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of String.</remarks>
		/// </summary>
		[PersistentProperty("ControllerClassType",DbType.String,Nullable=true,Size=300,IsIndex=false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelElevatorViewControllerClassTypeToolTipText")]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Normal)]
		public virtual Type ControllerClassType
		{
			get
			{
				// The stored value is a type name resolved through TypeManager; a missing or
				// non-string value gives null instead of an exception.
				object value = this["ControllerClassType"];
				if(value == null) return null;
				if(value.GetType() != typeof(string)) return null;
				return TypeManager.Instance[(string)value];
			}
		}

		/// <summary>
		/// Name:	AccessType
		/// Type:	CustomClearanceAccessType
		/// Desc:	The AccessType of the PersonnelCustomClearance
		/// <remarks>PersistenProperty with database type of Int32.</remarks>
		/// </summary>
		[PersistentProperty("AccessType", DbType.Int32, Nullable = false, IsIndex=false, DefaultValue = 0)]
		[ToolTipText(typeof(PersonnelCustomClearance), "PersonnelCustomClearanceAccessTypeToolTipText")]
		[UserSelectable( UserSelectableParams.AddBox)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[UserInterfaceProperty(ControlType=UIControlType.TextBox,QuickSearch=false)]
		[ConfigurableAttribute(ConfigurableParams.Normal)]
		public virtual CustomClearanceAccessType AccessType
		{
			// Read-only here; an unset value reads as Allow.
			get{object value = this["AccessType"];return value==null?CustomClearanceAccessType.Allow:(CustomClearanceAccessType)value;}
		}

		/// <summary>
		/// Name:	LastModifiedTime
		/// Type:	DateTime
		/// Desc:	The last time this clearance was modified.
		/// <remarks>PersistenProperty with database type of DateTime.</remarks>
		/// </summary>
		[PersistentProperty("LastModifiedTime",DbType.DateTime,Nullable=false,IsIndex=false,DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(PersonnelCustomClearance), "ClearanceLastModifiedTimeToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.Optional)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoNew | NoAuditDetailAttributeOptions.NoUpdate)]
		[DynamicView(typeof(PersonnelCustomClearance), DynamicViewColumnType.DateTimeColumn, DateTimeKind = DateTimeKind.Local)]
		public virtual DateTime LastModifiedTime
		{
			get{object value = this["LastModifiedTime"];return value==null?PlatformValues.MinDate:(DateTime)value;}
			// Stored as UTC; a value of Local or Unspecified kind is converted as local time
			// before storing, and this stored value is what the concurrency check in Validate
			// compares.
			set{value = value.ToUniversalTime();this["LastModifiedTime"] = value;}
		}

		#endregion

	}
}
