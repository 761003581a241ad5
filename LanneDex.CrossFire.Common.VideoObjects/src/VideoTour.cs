/*
 * Defines a persisted video tour whose fields live in the base object's string-keyed property
 * store, with typed getters that turn a missing value into a fallback: int.MinValue, an empty
 * string, PlatformValues.MinDate or false. TourView objects refer to a tour by holding its
 * ObjectID in their TourID. Delete detaches those views before the tour itself is removed.
 * Validate checks the display size, moves the tour into its folder's partition when FolderID
 * changes, and checks partition-change rights through ValidateChangePartition, which also adds the
 * affected views to this object's container.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjects
{
	/// <summary>
	/// TourView objects point at a tour through their TourID, and both Delete and
	/// ValidateChangePartition query TourView by TourID against this tour's ObjectID.
	/// </summary>
	[ChildCollection("LanneDex.CrossFire.Common.VideoObjects.TourView", "ObjectID", "TourID", 35)]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[ClassDescription(typeof(VideoTour), "VideoTourDescription")]
	[UserSelectable(0)]
	[Guid("a5bab99c-7813-4fec-b9ab-dd85fc37ea6a")]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjects")]
	[PersistentClass("VideoTour", false)]
	public class VideoTour : DataServiceObject, IVideoTour, IObject, IDataServiceObject, IHardwareObject
	{
		/// <summary>
		/// Fails with ArgumentException unless the target implements IVideoTour. Only the display,
		/// playback, address, visibility and folder fields are copied. The target's ServerID
		/// receives this tour's ObjectID, not its ServerID. Name, Description, partition and the
		/// time fields are left unchanged on the target.
		/// </summary>
		public override void CopyTo(IDataServiceObject newObject)
		{
			IVideoTour videoTour = newObject as IVideoTour;
			if (videoTour == null)
			{
				throw new ArgumentException(Resources.CopyToVideoTour);
			}
			videoTour.CompactDisplay = this.CompactDisplay;
			videoTour.DisplaySize = this.DisplaySize;
			videoTour.IPAddress = this.IPAddress;
			videoTour.LiveVideo = this.LiveVideo;
			videoTour.Loop = this.Loop;
			videoTour.ServerID = this.ObjectID;
			videoTour.ShowText = this.ShowText;
			videoTour.VisibleFlag = this.VisibleFlag;
			videoTour.FolderID = this.FolderID;
		}
		/// <summary>
		/// Static, so every VideoTour instance shares one switch, and its level is looked up under
		/// the switch name "VideoTour".
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("VideoTour", "VideoTour Trace Switch");

		/// <summary>
		/// Each TourView whose TourID matches this tour is set to TourID -1 and persisted before
		/// base.Delete runs, so no view is left referring to the removed tour. If FindCollection
		/// returns null, the tour is deleted without touching any views.
		/// </summary>
		protected override void Delete()
		{
			int objectID = this.ObjectID;
			IDataServiceCollection dataServiceCollection = (IDataServiceCollection)ClientServerConnection.Instance.FindCollection(typeof(TourView), "TourID=?", new object[]
			{
				objectID
			});
			if (dataServiceCollection != null)
			{
				using (IEnumerator<DataServiceObject> enumerator = dataServiceCollection.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						TourView tourView = (TourView)enumerator.Current;
						tourView.TourID = -1;
						ClientServerConnection.Instance.PersistObject(tourView, null);
					}
				}
				// Dispose is called outside the using block, so it runs only after every view has
				// been persisted. An exception thrown while persisting skips it.
				dataServiceCollection.Dispose();
			}
			base.Delete();
		}

		/// <summary>
		/// Template tours skip every range and partition check and get only the local-only
		/// validation. Other tours get the same local-only validation at the end, after the
		/// state-specific checks.
		/// </summary>
		protected override void Validate(IDataServiceObject currentOperator)
		{
			if (this.Template)
			{
				AppServerValidationHelper.ValidateLocalOnlyObject(this);
				return;
			}
			if (base.State == ObjectState.New)
			{
				try
				{
					// A new tour must have DisplaySize 0, 1 or 2. An unset DisplaySize reads as
					// int.MinValue and fails here as well.
					if (this.DisplaySize < 0 || this.DisplaySize > 2)
					{
						throw new DataServiceException("NumberNotValid", typeof(VideoTour))
						{
							ReasonCode = DataServiceLayerExceptionCode.InvalidData
						};
					}
				}
				catch (DataServiceException)
				{
					throw;
				}
			}
			else if (base.State == ObjectState.Modified)
			{
				// For a modified tour, DisplaySize is range-checked only when it is among the
				// changed properties, so an existing out-of-range value that was not edited
				// passes.
				if (base.ChangedPropertyDictionary.ContainsKey("DisplaySize") && (this.DisplaySize < 0 || this.DisplaySize > 2))
				{
					throw new DataServiceException("NumberNotValid", typeof(VideoTour))
					{
						ReasonCode = DataServiceLayerExceptionCode.InvalidData
					};
				}
				// Changing the folder makes the tour follow the folder's partition. For example, a
				// folder in partition 4 moves a tour from partition 1: rights are checked for 1 to
				// 4 before PartitionID is set to 4. A FolderID that matches no folder is rejected
				// with NoAccess.
				if (base.ChangedPropertyDictionary.ContainsKey("FolderID"))
				{
					int partitionID = 0;
					IDataServiceObject dataServiceObject = (IDataServiceObject)ClientServerConnection.Instance.FindObject(typeof(VideoFolder), "ObjectID = ?", new object[]
					{
						this.FolderID
					}, false);
					if (dataServiceObject == null)
					{
						throw new DataServiceException("VideoFolderNotFound", typeof(VideoServer))
						{
							ReasonCode = DataServiceLayerExceptionCode.NoAccess
						};
					}
					partitionID = ((VideoFolder)dataServiceObject).PartitionID;
					if (this.PartitionID != partitionID)
					{
						this.ValidateChangePartition(currentOperator, this.PartitionID, partitionID);
						this.PartitionID = partitionID;
					}
				}
				// Handles an explicit partition edit, using the recorded old value as the source
				// partition for the rights check.
				if (base.ChangedPropertyDictionary.ContainsKey("PartitionID"))
				{
					int oldPartitionID = (int)base.ChangedPropertyDictionary["PartitionID"].OldValue;
					this.ValidateChangePartition(currentOperator, oldPartitionID, this.PartitionID);
				}
			}
			AppServerValidationHelper.ValidateLocalOnlyObject(this);
		}

		/// <summary>
		/// The operator needs edit rights on TourView in the old partition. If any TourView has
		/// TourID equal to this tour's ObjectID, they also need those rights in the new
		/// partition. With no views, only the old partition is checked. With a null operator, no
		/// rights are checked and no views are loaded.
		/// </summary>
		public void ValidateChangePartition(IDataServiceObject currentOperator, int oldPartitionID, int newPartitionID)
		{
			// Both rights checks ask whether the operator can run this edit executor on the
			// TourView type within the given partition.
			string editExecutorName = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";
			bool canEdit = false;
			DataServiceCollection dataServiceCollection = null;
			string conditionString = "TourID = ? ";
			object[] arguments = new object[]
			{
				this.ObjectID
			};
			if (currentOperator != null)
			{
				canEdit = ((Operator)currentOperator).CanDoType(editExecutorName, typeof(TourView).ToString(), oldPartitionID);
				if (!canEdit)
				{
					// This message receives the tour's ObjectID as its argument, while the later
					// target-partition error receives the class name.
					throw new DataServiceException("NoPrivToChangeFromPartition", this.ClassType, arguments)
					{
						ReasonCode = DataServiceLayerExceptionCode.NoAccess
					};
				}
				dataServiceCollection = (ClientServerConnection.Instance.FindCollection(typeof(TourView), conditionString, arguments) as DataServiceCollection);
				if (dataServiceCollection != null && dataServiceCollection.Count > 0)
				{
					// If the collection is null or empty, canEdit keeps its true value from the
					// old-partition check, so the move is allowed.
					canEdit = ((Operator)currentOperator).CanDoType(editExecutorName, typeof(TourView).ToString(), newPartitionID);
				}
				if (!canEdit)
				{
					arguments = new object[]
					{
						this.ClassType.Name
					};
					throw new DataServiceException("NoPrivToChangeToPartition", this.ClassType, arguments)
					{
						ReasonCode = DataServiceLayerExceptionCode.NoAccess
					};
				}
			}
			// The views found for this tour are added to this object's Container, with duplicates
			// skipped, so they travel with the tour in the same container.
			if (dataServiceCollection != null)
			{
				using (IEnumerator<DataServiceObject> enumerator = dataServiceCollection.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						DataServiceObject item = enumerator.Current;
						if (!base.Container.Contains(item))
						{
							base.Container.Add(item);
						}
					}
				}
				dataServiceCollection.Dispose();
			}
		}

		/// <summary>
		/// Uses Name, which gives an empty string when no name is stored.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}

		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// IDs in the changed fields are turned into readable names only for ObjectChanged
			// audits with field auditing on and at least one change. Every other case passes the
			// arguments to the base method as they are.
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && args.Length != 0)
			{
				LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
			}
			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}

		/// <summary>
		/// Another name for FolderID: reading and writing go straight to the folder field, so a
		/// tour's parent is its folder.
		/// </summary>
		[NoAuditDetail(NoAuditDetailAttributeOptions.AddRevise | NoAuditDetailAttributeOptions.Promote)]
		[PropertyCacheEnabled("FolderID")]
		public int ParentObjectID
		{
			get
			{
				return this.FolderID;
			}
			set
			{
				this.FolderID = value;
			}
		}

		[PropertyCacheEnabled("FolderID")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AddRevise | NoAuditDetailAttributeOptions.Promote)]
		public Type ParentObjectType
		{
			// A FolderID of -1 means no parent. An unset FolderID reads as int.MinValue, which is
			// not -1, so it also reports VideoFolder.
			get
			{
				if (this.FolderID != -1)
				{
					return typeof(VideoFolder);
				}
				return null;
			}
			// The setter ignores the value, because the parent type is always derived from
			// FolderID.
			set
			{
			}
		}

		public VideoTour()
		{
		}

		/// <summary>
		/// Read-only here, so the identifier comes only from the store. It reads as int.MinValue
		/// until a value is present, for example before a new tour has been saved.
		/// </summary>
		[PersistentProperty("ObjectID", System.Data.DbType.Int32, AutoGenerated = true, IsIndex = true, PrimaryKey = true)]
		[ToolTipText(typeof(VideoTour), "VideoTourObjectIDToolTipText")]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int ObjectID
		{
			get
			{
				object obj = this["ObjectID"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
		}

		[UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ToolTipText(typeof(VideoTour), "VideoTourNameToolTipText")]
		[UserSelectable(0)]
		[PersistentProperty("Name", System.Data.DbType.String, Nullable = false, Size = 100, IsIndex = true)]
		public virtual string Name
		{
			// A missing name reads as an empty string, never null.
			get
			{
				object obj = this["Name"];
				if (obj == null)
				{
					return "";
				}
				return (string)obj;
			}
			set
			{
				this["Name"] = value;
			}
		}

		[PersistentProperty("Description", System.Data.DbType.String, Nullable = true, IsIndex = false, Size = 500)]
		[UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ToolTipText(typeof(VideoTour), "VideoTourDescriptionToolTipText")]
		[UserSelectable(0)]
		public virtual string Description
		{
			get
			{
				object obj = this["Description"];
				if (obj == null)
				{
					return "";
				}
				return (string)obj;
			}
			set
			{
				this["Description"] = value;
			}
		}

		[ToolTipText(typeof(VideoTour), "VideoTourGUIDToolTipText")]
		[PersistentProperty("GUID", System.Data.DbType.Guid, IsIndex = true, AutoGenerated = true)]
		public virtual Guid GUID
		{
			// An unset GUID reads as a zero Guid rather than throwing on the cast.
			get
			{
				object obj = this["GUID"];
				if (obj == null)
				{
					return new Guid("00000000000000000000000000000000");
				}
				return (Guid)obj;
			}
			set
			{
				this["GUID"] = value;
			}
		}

		[PersistentProperty("Protected", System.Data.DbType.Boolean, DefaultValue = false, Nullable = false, IsIndex = false)]
		[ToolTipText(typeof(VideoTour), "VideoTourProtectedToolTipText")]
		public virtual bool Protected
		{
			get
			{
				object obj = this["Protected"];
				// A missing value reads as false.
				return obj != null && (bool)obj;
			}
			set
			{
				this["Protected"] = value;
			}
		}

		[PropertyCacheEnabled("PartitionID")]
		[ToolTipText(typeof(VideoTour), "PartitionToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AddRevise | NoAuditDetailAttributeOptions.Promote)]
		[UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[Configurable((ConfigurableParams)6)]
		[UserSelectable((UserSelectableParams)2)]
		public ObjectKey PartitionKey
		{
			get
			{
				// Any PartitionID below 1, including the unset int.MinValue, is shown as a key
				// with ID 0.
				if (this.PartitionID < 1)
				{
					return new ObjectKey(typeof(Partition), 0);
				}
				return new ObjectKey(typeof(Partition), this.PartitionID);
			}
			set
			{
				// A null key, a key with no values, or a null first value falls back to the
				// application server's default partition. Otherwise the first key value is cast to
				// int and stored as PartitionID.
				if (value == null || value.Values == null || value.Values[0] == null)
				{
					this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
					return;
				}
				this.PartitionID = (int)value.Values[0];
			}
		}

		[PersistentProperty("PartitionID", System.Data.DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
		[ToolTipText(typeof(VideoTour), "VideoTourPartitionIDToolTipText")]
		[Configurable((ConfigurableParams)2)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int PartitionID
		{
			get
			{
				// Unset reads as int.MinValue even though the persistent default is 1, so code
				// that compares partitions should expect that value.
				object obj = this["PartitionID"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				this["PartitionID"] = value;
			}
		}

		[Configurable((ConfigurableParams)2)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AddRevise | NoAuditDetailAttributeOptions.Promote)]
		[ToolTipText(typeof(VideoTour), "VideoTourLastModifiedTimeToolTipText")]
		[PersistentProperty("LastModifiedTime", System.Data.DbType.DateTime, IsIndex = false, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object obj = this["LastModifiedTime"];
				if (obj == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime)obj;
			}
			set
			{
				// Values are stored in UTC. A value of local or unspecified kind is converted as
				// local time, while a UTC value is kept as it is.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}

		[ControlIntegerRangeValidation(1L, 2147483647L)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AddRevise | NoAuditDetailAttributeOptions.Promote)]
		[ToolTipText(typeof(VideoTour), "VideoTourLastModifiedByIDToolTipText")]
		[Configurable((ConfigurableParams)2)]
		[PersistentProperty("LastModifiedByID", System.Data.DbType.Int32, IsIndex = false, Nullable = true)]
		public virtual int LastModifiedByID
		{
			get
			{
				// Unset reads as int.MinValue, which lies outside the declared 1 to int.MaxValue
				// range.
				object obj = this["LastModifiedByID"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				this["LastModifiedByID"] = value;
			}
		}

		[PersistentProperty("Template", System.Data.DbType.Boolean, DefaultValue = false, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(VideoTour), "VideoTourTemplateToolTipText")]
		[UserSelectable((UserSelectableParams)2)]
		[UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
		public virtual bool Template
		{
			get
			{
				object obj = this["Template"];
				// Template tours are validated only as local-only objects in Validate, with no
				// display-size or partition checks.
				return obj != null && (bool)obj;
			}
			set
			{
				this["Template"] = value;
			}
		}

		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		[ToolTipText(typeof(VideoTour), "VideoTourServerIDToolTipText")]
		[Configurable((ConfigurableParams)2)]
		[PersistentProperty("ServerID", System.Data.DbType.Int32, IsIndex = false, Nullable = true)]
		public virtual int ServerID
		{
			get
			{
				object obj = this["ServerID"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				// CopyTo fills this field on its target from the source tour's ObjectID.
				this["ServerID"] = value;
			}
		}

		[Configurable((ConfigurableParams)2)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		[ToolTipText(typeof(VideoTour), "VideoTourFolderIDToolTipText")]
		[PersistentProperty("FolderID", System.Data.DbType.Int32, IsIndex = false, Nullable = true)]
		public virtual int FolderID
		{
			get
			{
				object obj = this["FolderID"];
				if (obj == null)
				{
					// The unset value int.MinValue is not the -1 that ParentObjectType treats as
					// having no folder.
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				this["FolderID"] = value;
			}
		}

		[ToolTipText(typeof(VideoTour), "VideoTourDisplaySizeToolTipText")]
		[PersistentProperty("DisplaySize", System.Data.DbType.Int32, DefaultValue = 1, Nullable = true, IsIndex = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int DisplaySize
		{
			get
			{
				// Validate accepts only 0 to 2. The unset value int.MinValue lies outside that
				// range, so a new tour with no display size fails validation.
				object obj = this["DisplaySize"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				this["DisplaySize"] = value;
			}
		}

		[PropertyCacheEnabled("DisplaySize")]
		public VideoDisplaySize VideoDisplaySizeEnum
		{
			get
			{
				// Negative values, including the unset int.MinValue, map to the enum's default
				// member. Otherwise the integer is cast directly, so DisplaySize 2 gives
				// (VideoDisplaySize)2.
				if (this.DisplaySize < 0)
				{
					return default(VideoDisplaySize);
				}
				return (VideoDisplaySize)this.DisplaySize;
			}
			set
			{
				// Writes the integer to both the DisplaySize slot and a separate
				// VideoDisplaySizeEnum slot, so the two keys hold the same number afterwards.
				this["DisplaySize"] = (int)value;
				this["VideoDisplaySizeEnum"] = (int)value;
			}
		}

		[ToolTipText(typeof(VideoTour), "VideoTourVisibleFlagToolTipText")]
		[PersistentProperty("VisibleFlag", System.Data.DbType.Boolean, IsIndex = false, Nullable = true)]
		public virtual bool VisibleFlag
		{
			get
			{
				object obj = this["VisibleFlag"];
				return obj != null && (bool)obj;
			}
			set
			{
				this["VisibleFlag"] = value;
			}
		}

		[PersistentProperty("CompactDisplay", System.Data.DbType.Boolean, IsIndex = false, Nullable = true)]
		[ToolTipText(typeof(VideoTour), "VideoTourCompactDisplayToolTipText")]
		public virtual bool CompactDisplay
		{
			get
			{
				object obj = this["CompactDisplay"];
				return obj != null && (bool)obj;
			}
			set
			{
				this["CompactDisplay"] = value;
			}
		}

		[PersistentProperty("Loop", System.Data.DbType.Boolean, DefaultValue = true, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(VideoTour), "VideoTourLoopToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[UserSelectable(0)]
		public virtual bool Loop
		{
			get
			{
				object obj = this["Loop"];
				// Reads false when no value is stored, even though the persistent default is true.
				return obj != null && (bool)obj;
			}
			set
			{
				this["Loop"] = value;
			}
		}

		[ToolTipText(typeof(VideoTour), "VideoTourLiveVideoToolTipText")]
		[PersistentProperty("LiveVideo", System.Data.DbType.Boolean, IsIndex = false, Nullable = true)]
		public virtual bool LiveVideo
		{
			get
			{
				object obj = this["LiveVideo"];
				return obj != null && (bool)obj;
			}
			set
			{
				this["LiveVideo"] = value;
			}
		}

		[UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
		[ToolTipText(typeof(VideoTour), "VideoTourShowTextToolTipText")]
		[UserSelectable(0)]
		[PersistentProperty("ShowText", System.Data.DbType.Boolean, IsIndex = false, Nullable = true)]
		public virtual bool ShowText
		{
			get
			{
				object obj = this["ShowText"];
				return obj != null && (bool)obj;
			}
			set
			{
				this["ShowText"] = value;
			}
		}

		[ToolTipText(typeof(VideoTour), "VideoTourStartDateTimeToolTipText")]
		[PersistentProperty("StartDateTime", System.Data.DbType.DateTime, IsIndex = false, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
		public virtual DateTime StartDateTime
		{
			get
			{
				object obj = this["StartDateTime"];
				if (obj == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime)obj;
			}
			set
			{
				// Stored as UTC in the same way as LastModifiedTime. An unset value reads as
				// PlatformValues.MinDate.
				value = value.ToUniversalTime();
				this["StartDateTime"] = value;
			}
		}

		[ToolTipText(typeof(VideoTour), "VideoTourStopDateTimeToolTipText")]
		[PersistentProperty("StopDateTime", System.Data.DbType.DateTime, IsIndex = false, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
		public virtual DateTime StopDateTime
		{
			get
			{
				object obj = this["StopDateTime"];
				if (obj == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime)obj;
			}
			set
			{
				// Converted to UTC before storing. Nothing in this class checks this value against
				// StartDateTime.
				value = value.ToUniversalTime();
				this["StopDateTime"] = value;
			}
		}

		[ToolTipText(typeof(VideoTour), "VideoTourIPAddressToolTipText")]
		[PersistentProperty("IPAddress", System.Data.DbType.String, IsIndex = false, Nullable = true, Size = 100)]
		public virtual string IPAddress
		{
			get
			{
				// A missing address reads as an empty string. CopyTo copies it to the target tour
				// along with the display and playback settings.
				object obj = this["IPAddress"];
				if (obj == null)
				{
					return "";
				}
				return (string)obj;
			}
			set
			{
				this["IPAddress"] = value;
			}
		}
	}
}
