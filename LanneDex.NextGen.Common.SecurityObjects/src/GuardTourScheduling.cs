using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;


namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Declares some additional properties for components using this data type.
	/// </summary>
	/// <remarks>
	/// The <see cref="LookUpIDAttribute"/> specifies that the object key constructed by the value of the 'ScheduleKey' property 
	/// should get its value from the 'ScheduleID' property (and that the caption of the control should get its value from the 'Name' property)
	/// <para/>
	/// For more info
	/// <see cref="DataServiceLayer.LookUpIDAttribute"/>
	/// </remarks>
	/// <remarks>
	/// The <see cref="LookUpIDAttribute"/> specifies that the object key constructed by the value of the 'GuardTourKey' property 
	/// should get its value from the 'GuardTourID' property (and that the caption of the control should get its value from the 'Name' property)
	/// <para/>
	/// For more info
	/// <see cref="DataServiceLayer.LookUpIDAttribute"/>
	/// </remarks>
	[LookUpID(typeof(ScheduleBase), "ScheduleKey", "ScheduleID", "ObjectID", "Name")]
	/// <summary>
	/// Declares some additional properties for components using this data type.
	/// </summary>
	/// <remarks>
	/// The <see cref="LookUpIDAttribute"/> specifies that the object key constructed by the value of the 'PersonnelKey' property 
	/// should get its value from the 'PersonnelID' property (and that the caption of the control should get its value from the 'Name' property)
	/// <para/>
	/// For more info
	/// <see cref="DataServiceLayer.LookUpIDAttribute"/>
	/// </remarks>
	[LookUpID(typeof(GuardTour), "GuardTourKey", "GuardTourID", "ObjectID", "Name")]
	/// <summary>
	/// Declares some additional properties for components using this data type.
	/// </summary>
	/// <remarks>
	/// The <see cref="LookUpIDAttribute"/> specifies that the object key constructed by the value of the 'NotifyGroupKey' property 
	/// should get its value from the 'NotifyGroupID' property (and that the caption of the control should get its value from the 'Name' property)
	/// <para/>
	/// For more info
	/// <see cref="DataServiceLayer.LookUpIDAttribute"/>
	/// </remarks>
	[LookUpID(typeof(Personnel), "PersonnelKey", "PersonnelID", "ObjectID", "Name")]
	/// <summary>
	/// Declares some additional properties for components using this data type.
	/// </summary>
	/// <remarks>
	/// The <see cref="LookUpIDAttribute"/> specifies that the object key constructed by the value of the 'PartitionKey' property 
	/// should get its value from the 'PartitionID' property (and that the caption of the control should get its value from the 'Name' property)
	/// <para/>
	/// For more info
	/// <see cref="DataServiceLayer.LookUpIDAttribute"/>
	/// </remarks>
	[LookUpID(typeof(Group), "NotifyGroupKey", "NotifyGroupID", "ObjectID", "Name")]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]

	[ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Server, ExistOnMAS = false, IsGroupable = false)]
	
	[CLSCompliant( false )]
	
	[DefaultSelectionColumns("GuardTourKey, PersonnelKey, ScheduleKey, NotifyGuard")]
	
	[Guid("BF8B0597-597C-4F90-8409-853F83194D32")]
	[PersistentClass("GuardTourScheduling", false)]
	
	[ClassDescription(typeof(GuardTourScheduling), "GuardTourSchedulingDescription")]
	
	[UserSelectable(UserSelectableParams.Selectable)]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class GuardTourScheduling : DataServiceObject, IGuardTourScheduling
	{
		private IGuardTour _guardTour = null;

		protected override void Initialize(bool loadContainer)
		{
			// Only new objects get NotifyGuard set to true. Loaded objects keep their stored
			// value, although the column default is false.
			if (base.State == ObjectState.New)
			{
				// Set the defailt value for NotifyGuard to true
				this.NotifyGuard = true;
			}
		}


		protected override void Validate()
		{
			string filter = "GuardTourID = ? and PersonnelID = ? and ScheduleID = ?";
			object[] parameters = { GuardTourID, PersonnelID, ScheduleID };
			// A new object has no ObjectID yet, so only an existing object adds the "ObjectID !=
			// ?" clause. Its parameter goes first to match the placeholder order.
			if (this.State != ObjectState.New)
			{
				filter = "ObjectID != ? and GuardTourID = ? and PersonnelID = ? and ScheduleID = ?";
				parameters = new object[] { ObjectID, GuardTourID, PersonnelID, ScheduleID };
			}

			// SkipCache and NoMoreLocalPersistentChanges make the duplicate check read persisted
			// rows rather than cached copies.
			var collection = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection( typeof(GuardTourScheduling), filter, parameters, null, CollectionOptions.SkipCache | CollectionOptions.NoMoreLocalPersistentChanges ) as IDataServiceCollection;
			// Any existing row with the same tour, guard and schedule rejects the save. For an
			// existing object its own ObjectID is excluded by the filter above, so re-saving an
			// unchanged row does not match itself.
			if ( collection.Count > 0 )
			{
				// Cant schedule the same tour/guard/schedule combination more than once
				var ex = new DataServiceException( "NoDuplicateGuardTourSchedules", typeof( GuardTour ) );
				ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
				throw ex;
			}

			// A positive NotifyGroupID must name an existing Group whose GroupType is the
			// Personnel type name. A group of any other type fails validation.
			if (NotifyGroupID > 0)
			{
				// Validate the NotifyGroupID property
				filter = "ObjectID = ? and GroupType = ?";
				parameters = new object[] { NotifyGroupID, typeof(Personnel).FullName };

				collection = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(Group), filter, parameters, null, CollectionOptions.SkipCache | CollectionOptions.NoMoreLocalPersistentChanges)) as IDataServiceCollection;
				if (collection == null || collection.Count == 0)
				{
					// Invalid NotifyGroup
					var ex = new DataServiceException("InvalidNotificationGroup", typeof(GuardTour));
					ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
					throw ex;
				}
			}
			else if (NotifyGroupID < 0)
			{
				// NotifyGroupID is a MAS sentinel and has no reference so it should be null
				this["NotifyGroupID"] = null;
			}

			filter = "ObjectID = ?";
			parameters = new object[] { GuardTourID };
			var guardTour = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(GuardTour), filter, parameters, false)) as GuardTour;
			if (guardTour == null)
			{
				// Invalid tour
				var ex = new DataServiceException("InvalidGuardTour", typeof(GuardTour));
				ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
				throw ex;
			}

			//Make sure this is a valid GuardID
			parameters = new object[] { PersonnelID };
			var personnel = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(IPersonnel), filter, parameters, false)) as IPersonnel;
			// A missing record and a person who cannot perform guard tours both fail with the same
			// InvalidGuard reason.
			if (personnel == null || !personnel.CanPerformGuardTour)
			{
				// Invalid personnel
				var ex = new DataServiceException("InvalidGuard", typeof(GuardTour));
				ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
				throw ex;
			}

			// Make sure the personnel is assigned to the tour
			filter = "PersonnelID = ? and GuardTourId = ?";
			parameters = new object[] { PersonnelID, GuardTourID };
			var tourGuards = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection( typeof( GuardTourGuards ), filter, parameters, null, CollectionOptions.SkipCache | CollectionOptions.NoMoreLocalPersistentChanges ) ) as IDataServiceCollection;
			if ( tourGuards == null || tourGuards.Count == 0 )
			{
				// Invalid personnel not assigned to tour
				var ex = new DataServiceException( "InvalidGuardNotAssignedToTour", typeof( GuardTour ) );
				ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
				throw ex;
			}

			//Make sure this is a valid Schedule ID
			filter = "ObjectID = ?";
			parameters = new object[] { ScheduleID };
			var schedule = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(ScheduleBase), filter, parameters, false)) as ScheduleBase;
			if (schedule == null)
			{
				// Invalid schedule
				var ex = new DataServiceException("InvalidSchedule", typeof(GuardTour));
				ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
				throw ex;
			}

			// Make sure the tour's TZ is linked to the selected schedule (UI doesn't set the GuardTourScheduling.Tour property so it is only linked when GuardTourScheduling saved without editing the tour)
			var sched_tztour_link = ScheduleTimeZonePair.GetOrCreateLink(this.ScheduleID, this.Tour.TimeZoneID);
			if (sched_tztour_link.ObjectKey == null)
			{
				this.Container.Add(sched_tztour_link);
			}

			// The name is rebuilt on every validation, so any Name set by a caller or by CopyTo is
			// overwritten here.
			Name = SetTheName(guardTour.Name, personnel.Name, schedule.Name);

			// The partition always follows the tour's partition and replaces any value set through
			// PartitionKey.
			PartitionID = guardTour.PartitionID;
		}

		/// <summary>
		/// Builds the display name from the resource format. The Name column holds at most 100
		/// characters.
		/// </summary>
		private string SetTheName( string tourName, string guardName, string scheduleName ) 
		{
			string returnValue = string.Format( Properties.Resources.GuardTourSchedulingFormat, tourName, guardName, scheduleName );
			// When the full text exceeds 100 characters, each part longer than 30 is cut to 30 and
			// the text is formatted again. Three 50-character names become 30 + 30 + 30 = 90
			// characters plus the format's own text. The result can still exceed 100 if that text
			// is long.
			if ( returnValue.Length > 100 ) 
			{
				if ( tourName.Length > 30 ) 
				{
					tourName = tourName.Substring( 0, 30 );
				}
				if ( guardName.Length > 30 ) 
				{
					guardName = guardName.Substring( 0, 30 );
				}
				if ( scheduleName.Length > 30 ) 
				{
					scheduleName = scheduleName.Substring( 0, 30 );
				}
				returnValue = string.Format( Properties.Resources.GuardTourSchedulingFormat, tourName, guardName, scheduleName );
			}
			return returnValue;			
		}


		public override void CopyTo( IDataServiceObject newObject)
		{
			// Only a new target receives the copied keys. Name is cleared because Validate derives
			// it again.
			GuardTourScheduling myNew = newObject as GuardTourScheduling;

			if (myNew != null && myNew.State == ObjectState.New)
			{
				myNew.GuardTourID = this.GuardTourID;
				myNew.PersonnelID = this.PersonnelID;
				myNew.ScheduleID = this.ScheduleID;
				myNew.NotifyGroupID = this.NotifyGroupID;
				myNew.Name = "";
			}
		}

		/// <summary>
		/// Creates audit information for this object.
		/// </summary>
		/// <param name="messageType">A value indicating the category this message is supposed to be logged under.</param>
		/// <param name="args">Contains information about the changed property of this data service object.</param>
		/// <param name="noAuditDetailList">A list of the names of the properties about which auditing is excluded.</param>
		/// <param name="auditProperties">A Hashtable storing changed properties.</param>
		/// <param name="enableFieldAudit">True to audit field level changes.</param>
		/// <param name="enableNoDetailAudit">True to audit NoDetail attributes.</param>
		/// <param name="reserved">Not used; must be False.</param>
		/// <returns>An array of objects suitable as parameter for the LogSystemEvent() method. The array is empty, if there are no audit records to create.</returns>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// get the tour for the partition object from the database
			String filter = "ObjectID = ?";
			Object[] parameters = { GuardTourID };
			GuardTour tour = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(GuardTour), filter, parameters, false)) as GuardTour;
			// With no tour to report, the audit record keeps the base layout and is not rewritten
			// as a tour entry.
			if (tour == null)
			{
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}
			// format must match existing audit entries to allow searching properly
			object[] p = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);
			if (p == null)
			{
				return null;
			}

			// replace ids with names in arguments
			if (enableFieldAudit && messageType.Equals("ObjectChanged"))
			{
				if (args != null)
				{
					if (auditProperties != null)
					{
						LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
					}
				}
			}

			// Slots 14, 15, 16 and 20 are overwritten so the entry names the owning tour's type,
			// GUID, name and partition. This lets the audit be found under the tour.
			try
			{				
				p[14] = typeof(GuardTour).FullName;
				p[15] = tour.GUID;
				p[16] = tour.Name;
				p[20] = tour.PartitionID;
			}
			catch (DataServiceException)
			{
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

			return p;
		}



		/// <summary>
		/// Gets or sets the related Guard Tour for this ISTSTORAGE relation
		/// </summary>
		[
		ToolTipText(typeof(Clearance), "GuardTourNameToolTip"),
		UserSelectable,
		UserInterfaceProperty(QuickSearch = false, ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")
		]
		[PropertyCacheEnabled("GuardTourID")]
		[Configurable(ConfigurableParams.Read | ConfigurableParams.Search)]
		public LanneDex.CrossFire.Common.Core.ObjectKey GuardTourKey
		{
			get 
			{
				if (GuardTourID < 1)
				{
					return new ObjectKey(typeof(GuardTour), 0);
				}
				return new ObjectKey(typeof(GuardTour), GuardTourID); 
			}
			set 
			{
				if ((value == null) || (value.Values == null) || (value.Values[0] == null))
				{
					GuardTourID = 0;
				}
				else
				{
					GuardTourID = (int) value.Values[0];
				}
			}
		}
		/// <summary>
		/// Gets or sets the related Schedule for this ISTSTORAGE relation
		/// </summary>
		[
		ToolTipText(typeof(Clearance), "GuardTourScheduleToolTip"),
		UserSelectable,
		UserInterfaceProperty(QuickSearch = false, ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
		NoAuditDetail      
		]
		[PropertyCacheEnabled("ScheduleID")]
		[Configurable(ConfigurableParams.Read | ConfigurableParams.Search)]
		public LanneDex.CrossFire.Common.Core.ObjectKey ScheduleKey
		{
			get 
			{
				if (ScheduleID < 1)
				{
					return new ObjectKey(typeof(ScheduleBase), 0);
				}
				return new ObjectKey(typeof(ScheduleBase), ScheduleID); 
			}
			set 
			{
				if ((value == null) || (value.Values == null) || (value.Values[0] == null))
				{
					// A missing key sets ScheduleID to 1, not 0, while the PersonnelKey and
					// GuardTourKey setters use 0.
					ScheduleID = 1;
				}
				else
				{
					ScheduleID = (int) value.Values[0];
				}
			}
		}
		/// <summary>
		/// Gets or sets the related Personnel for this ISTSTORAGE relation
		/// </summary>
		[
		ToolTipText(typeof(Clearance), "GuardName"),
		UserSelectable,
		UserInterfaceProperty(QuickSearch = false, ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
		NoAuditDetail      
		]
		[PropertyCacheEnabled("PersonnelID")]
		public LanneDex.CrossFire.Common.Core.ObjectKey PersonnelKey
		{
			get 
			{
				if (PersonnelID < 1)
				{
					return new ObjectKey(typeof(Personnel), 0);
				}
				return new ObjectKey(typeof(Personnel), PersonnelID); 
			}
			set 
			{
				if ((value == null) || (value.Values == null) || (value.Values[0] == null))
				{
					PersonnelID = 0;
				}
				else
				{
					PersonnelID = (int) value.Values[0];
				}
			}
		}
		/// <summary>
		/// Gets or sets the related Group for this ISTSTORAGE relation
		/// </summary>
		[
		ToolTipText(typeof(Clearance), "GuardName"),
		UserSelectable,
		UserInterfaceProperty(QuickSearch = false, ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
		NoAuditDetail      
		]
		[PropertyCacheEnabled("NotifyGroupID")]
		public LanneDex.CrossFire.Common.Core.ObjectKey NotifyGroupKey
		{
			get 
			{
				if (NotifyGroupID < 1)
				{
					return new ObjectKey(typeof(Group), 0);
				}
				return new ObjectKey(typeof(Group), NotifyGroupID); 
			}
			set 
			{
				if ((value == null) || (value.Values == null) || (value.Values[0] == null))
				{
					// A missing key clears NotifyGroupID to null rather than storing a number.
					this["NotifyGroupID"] = null;
				}
				else
				{
					NotifyGroupID = (int) value.Values[0];
				}
			}
		}
		/// <summary>
		/// Gets or sets the related Partition for this ISTSTORAGE relation
		/// </summary>
		[
		PropertyCacheEnabled("PartitionID"),
		ToolTipText(typeof(GuardTourStop), "GuardTourStopPartitionKeyToolTipText"),
		NoAuditDetail,
		Configurable(ConfigurableParams.Read | ConfigurableParams.Search),
		UserSelectable,
		UserInterfaceProperty(QuickSearch = false, ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")
		]
		public LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey
		{
			get 
			{
				if (PartitionID < 1)
				{
					return new ObjectKey(typeof(Partition), 0);
				}
				return new ObjectKey(typeof(Partition), PartitionID); 
			}
			set 
			{
				if ((value == null) || (value.Values == null) || (value.Values[0] == null))
				{
					// A missing key falls back to the application server's default partition.
					// Validate replaces this with the tour's partition anyway.
					PartitionID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					PartitionID = (int) value.Values[0];
				}
			}
		}
		public IGuardTour Tour
		{
			// The tour is looked up once when GuardTourID is positive and then cached. Changing
			// GuardTourID later does not refresh the cached tour.
			get { return (_guardTour == null && GuardTourID > 0) ? _guardTour = ClientServerConnection.Instance.FindObject(this.GuardTourKey, false) as IGuardTour : _guardTour; }
		}


		#region Synchronization
		/// <summary>
		/// Turns a replication apply failure into a readable message in CustomSyncError. An empty
		/// message means no notification is sent.
		/// </summary>
		internal static void SyncApplyChangeFailed(object sender, EventArgs args)
		{
			// The cast assumes the sender always passes ApplyChangeFailedEnhancedEventArgs. Any
			// other type leaves syncArgs null here.
			ApplyChangeFailedEnhancedEventArgs syncArgs = args as ApplyChangeFailedEnhancedEventArgs;

			// the default is to not send an email.
			// For more info on things that can go wrong in sync, see http://msdn.microsoft.com/en-us/library/bb902818.aspx
			syncArgs.CustomSyncError = "";

			System.Data.SqlClient.SqlException sqlErr = syncArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;

			// we have to build up this object.  If we don't have the object, then forget this notification
			DataServiceObject dso = SyncConflictUtilities.returnConflictDso(syncArgs);
			// Without the conflicting object there is no name to report, so only the SQL message,
			// or an empty string, is used.
			if (dso == null)
			{
				syncArgs.CustomSyncError = String.Format(Properties.Resources.SqlErrorWithNoDSO, sqlErr != null ? sqlErr.Message : String.Empty);
				return;
			}

			if (sqlErr != null)
			{
				// constraint violations
				if (sqlErr.Number == 547)
				{
					if (sqlErr.Message.IndexOf("FK_GuardTourScheduling_PersonnelID", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						syncArgs.CustomSyncError = String.Format(Properties.Resources.GTSNotReplicatedMissingPerson, dso["Name"]);
					}
					else if (sqlErr.Message.IndexOf("FK_GuardTourScheduling_NotifyGroupID", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						syncArgs.CustomSyncError = String.Format(Properties.Resources.GTSNotReplicatedMissingGroup, dso["Name"]);
					}
				}

				// Any SQL error not matched above, including a 547 on another constraint, gets the
				// generic message with the raw SQL text.
				if (syncArgs.CustomSyncError == "")
				{
					syncArgs.CustomSyncError = String.Format(Properties.Resources.UnknownSqlError, sqlErr.Message);
				}
			}						
		}
		#endregion

		/// <summary>
		/// Returning 1 hands the delete to an aggregate that deletes its own container. Returning
		/// -1 leaves the delete to the default path.
		/// </summary>
		public override int PerformCustomDelete()
		{
			if (base.Aggregate != null && base.Aggregate.DeleteHandlesContainer)
			{
				return 1;
			}
			return -1;
		}

		public override bool DeleteHandlesContainer
		{
			get { return base.Aggregate != null && base.Aggregate.DeleteHandlesContainer; }
		}

		[
		PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true),
		ToolTipText(typeof(GuardTourScheduling), "GuardTourSchedulingObjectIDToolTipText"),
		Configurable(ConfigurableParams.Read),
		ControlIntegerRangeValidation(1, Int32.MaxValue)
		]
		public virtual int ObjectID
		{
			get
			{
				object value = this["ObjectID"];
				if (value == null)
				{
					// Int32.MinValue marks an unsaved row with no generated ObjectID yet.
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

		[
		PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true),
		ToolTipText(typeof(GuardTour), "GuardTourNameToolTipText"),
		UserSelectable(UserSelectableParams.Selectable),
		UserInterfaceProperty(QuickSearch = true, ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")
		]
		public virtual string Name
		{
			get
			{
				object value = this["Name"];
				if (value == null)
				{
					return "";
				}
				return (string) value;
			}
			set
			{
				this["Name"] = value;
			}
		}

		[
		PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false),
		ToolTipText(typeof(GuardTour), "GuardTourDescriptionToolTipText"),
		UserSelectable(UserSelectableParams.False),
		UserInterfaceProperty(QuickSearch = false, ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")
		]
		public virtual string Description
		{
			get
			{
				object value = this["Description"];
				if (value == null)
				{
					return "";
				}
				return (string) value;
			}
			set
			{
				this["Description"] = value;
			}
		}

		[
		PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true),
		ToolTipText(typeof(GuardTour), "GuardTourGUIDToolTipText")
		]
		public virtual System.Guid GUID
		{
			get
			{
				object value = this["GUID"];
				if (value == null)
				{
					return System.Guid.Empty;
				}
				return (System.Guid) value;
			}
			set
			{
				this["GUID"] = value;
			}
		}

		[
		PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
		ToolTipText(typeof(GuardTour), "GuardTourLastModifiedTimeToolTipText"),
		Configurable(ConfigurableParams.Read),
		NoAuditDetail,
		DynamicView(typeof(GuardTour), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)
		]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object value = this["LastModifiedTime"];
				if (value == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime) value;
			}
			set
			{
				// The value is converted to UTC before storing to match the column's
				// DateTimeKind.Utc. A Local value is shifted by the machine's offset.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}

		[
		PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1),
		ToolTipText(typeof(GuardTour), "GuardTourLastModifiedByIDToolTipText"),
		Configurable(ConfigurableParams.Read),
		NoAuditDetail,
		ControlIntegerRangeValidation(1, Int32.MaxValue)
		]
		public virtual int LastModifiedByID
		{
			get
			{
				object value = this["LastModifiedByID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
			set
			{
				this["LastModifiedByID"] = value;
			}
		}

		[
		PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = true, DefaultValue = 1),
		ToolTipText(typeof(GuardTour), "GuardTourPartitionIDToolTipText"),
		Configurable(ConfigurableParams.Read),
		ControlIntegerRangeValidation(1, Int32.MaxValue)
		]
		public virtual int PartitionID
		{
			get
			{
				object value = this["PartitionID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
			set
			{
				this["PartitionID"] = value;
			}
		}

		[
		PersistentProperty("PersonnelID", DbType.Int32, IsIndex = true),
		ToolTipText(typeof(GuardTourScheduling), "PersonnelGuardTourPairPersonnelIDToolTipText"),
		ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue),
		Configurable(ConfigurableParams.Read)
		]
		public int PersonnelID
		{
			get
			{
				object value = this["PersonnelID"];
				if (value == null)
				{
					// Int32.MinValue stands for null, so the Key getters, which test for values
					// below 1, report such a value as key 0.
					return Int32.MinValue;
				}
				return (int) value;
			}
			set
			{
				this["PersonnelID"] = value;
			}
		}

		[
		PersistentProperty("GuardTourID", DbType.Int32, IsIndex = true),
		ToolTipText(typeof(GuardTourStop), "GuardTourStopTourIDToolTipText"),
		ControlIntegerRangeValidation(0, Int32.MaxValue),
		Configurable(ConfigurableParams.Read)
		]
		public int GuardTourID
		{
			get
			{
				object value = this["GuardTourID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
			set
			{
				this["GuardTourID"] = value;
			}
		}

		[
		PersistentProperty("ScheduleID", DbType.Int32, IsIndex = true),
		ToolTipText(typeof(GuardTourScheduling), "PersonnelGuardTourPairScheduleIDToolTipText"),
		ControlIntegerRangeValidation(0, Int32.MaxValue),
		Configurable(ConfigurableParams.Read)
		]
		public int ScheduleID
		{
			get
			{
				object value = this["ScheduleID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
			set
			{
				this["ScheduleID"] = value;
			}
		}

		[
		PersistentProperty("NotifyGroupID", DbType.Int32, Nullable = true, PrimaryKey = false, IsIndex = false),
		ToolTipText(typeof(GuardTour), "DefaultNotifyGroupIDToolTipText"),
		ControlIntegerRangeValidation(0, Int32.MaxValue),
		Configurable(ConfigurableParams.Read)
		]
		public int NotifyGroupID
		{
			get
			{
				object value = this["NotifyGroupID"];
				if (value == null)
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
			set
			{
				// Zero is stored as null, so "no group" is persisted as a null column value.
				if (value == 0)
				{
					this["NotifyGroupID"] = null;
				}
				else
				{
					this["NotifyGroupID"] = value;
				}
			}
		}

		[
		PersistentProperty("NotifyGuard", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false),
		ToolTipText(typeof(GuardTourScheduling), "NotifyGuardToolTipText"),
		UserSelectable(UserSelectableParams.Selectable),
		UserInterfaceProperty(QuickSearch = false, ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")
		]
		public virtual bool NotifyGuard
		{
			get
			{
				object value = this["NotifyGuard"];
				if (value == null)
				{
					return false;
				}
				return (bool) value;
			}
			set
			{
				this["NotifyGuard"] = value;
			}
		}
	}
}
