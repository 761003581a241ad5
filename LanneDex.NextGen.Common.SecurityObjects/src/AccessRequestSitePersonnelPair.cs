using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// The AccessRequestSitePersonnelPair is the is the Personnel level part of the paired requestor to 
	/// Access Request Site based access control scheme.
	/// </summary>
	[Guid("8FA2F311-2F37-4572-9753-BCD05A894171"), 
	PersistentClass("AccessRequestSitePersonnelPair"),
	ConfigurableClass(ExistOnMAS = false, IsGroupable = false, LocalityType = ConfigurableClassLocalityType.LocalOnly),
	LookUpID("ItemKey", "ItemID", "ItemTypeName", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.Personnel", "LanneDex.CrossFire.Common.Objects.Partition", "LanneDex.CrossFire.Common.Objects.Group" }), LookUpID("ItemType", "ItemTypeName", false),
	ClassDescription(typeof(AccessRequestSitePersonnelPair), "AccessRequestSitePersonnelPairDescription"),
	DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects"), CLSCompliant(false)]
	public class AccessRequestSitePersonnelPair : DataServiceObject, IAccessRequestSitePersonnelPair, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		#region Polymorphic type resolution properties

		/// <summary>
		/// Gets or sets the type of the Requestor object which is the personnel level part
		/// of the AccessRequestSitePersonnelPair.
		/// </summary>
		[ConfigurableAttribute(ConfigurableParams.NoImportCheck), UserSelectableAttribute(UserSelectableParams.NotInGroupMembership),
		PropertyCacheEnabled("PersonnelPartitionID"), ItemTypeQueryAdapter()]
		public System.Type ItemType
		{
			get
			{
				//we only support search for partition.
				if (PersonnelPartitionID < 0)
				{
					return null;
				}

				return typeof(LanneDex.CrossFire.Common.Objects.Partition);
			}
		}

		/// <summary>
		/// Gets or sets a string representation of the Requestor type of the AccessRequestSitePersonnelPair.
		/// </summary>
		[ConfigurableAttribute(ConfigurableParams.NotInQueryEditor),
		PropertyCacheEnabled("RequestorPartitionID")]
		public string ItemTypeName
		{
			get
			{
				return (ItemType != null ? ItemType.FullName : "");
			}
			set
			{
				// The references are cleared when no type is set yet or the new type name differs
				// from the current one; an existing partition ID is kept for the same type.
				if (ItemType == null || ItemType.FullName != value)
				{
					ClearReferences();

					if (value == typeof(LanneDex.CrossFire.Common.Objects.Partition).FullName)
					{
						// Zero marks the partition type as chosen without naming a partition yet.
						// ItemType reports Partition for any ID of zero or more.
						PersonnelPartitionID = 0;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ID of the Requestor object which is the personnel level part of the AccessRequestSitePersonnelPair.
		/// </summary>
		[ConfigurableAttribute(ConfigurableParams.NoImportCheck), PropertyCacheEnabled("PersonnelPartitionID")]
		public int ItemID
		{
			get
			{
				if (PersonnelPartitionID >= 0)
				{
					return PersonnelPartitionID;
				}

				// A negative or unset partition ID is reported as zero, so ItemKey is never built
				// with Int32.MinValue.
				return 0;
			}
			set
			{
				System.Type oldType = ItemType;
				// The type is captured before ClearReferences, because clearing
				// PersonnelPartitionID turns it to Int32.MinValue and ItemType would then return
				// null. Without the saved type, the ID would never be assigned.
				ClearReferences();

				if (oldType == typeof(LanneDex.CrossFire.Common.Objects.Partition))
				{
					PersonnelPartitionID = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the key to the Requestor object which is the Personnel level part of the AccessRequestSitePersonnelPair.
		/// </summary>
		[ConfigurableAttribute(ConfigurableParams.ExcludeFromExport), PropertyCacheEnabled("PersonnelPartitionID"),
		UserSelectableAttribute(UserSelectableParams.NotInGroupMembership), ItemKeyQueryAdapter()]
		public ObjectKey ItemKey
		{
			get
			{
				return new ObjectKey(ItemType, ItemID);
			}
			set
			{
				// The type name has to be set before the ID: ItemID only stores the value when
				// ItemType already resolves to Partition.
				ItemTypeName = value.ClassType.FullName;
				// The first value of the identifier is cast straight to int, so a key whose first
				// value is null or not an int throws here.
				ItemID = (int)value.Values[0];
			}
		}

		/// <summary>
		/// Clear all foreign key references.
		/// </summary>
		private void ClearReferences()
		{
			SetNull("PersonnelPartitionID");
		}

		/// <summary>
		/// Validate that the AccessRequestSitePersonnelPair has been associated with a Personnel.
		/// </summary>
		protected override void Validate()
		{
			IObject parent = Aggregate as IObject;
			base.Validate();

			if (parent != null)
			{
				// Validate copies the parent's ObjectID into RequestSiteID on every validation, so
				// any value set directly on RequestSiteID is overwritten whenever the pair belongs
				// to an aggregate. The parent is read before base.Validate runs.
				this.RequestSiteID = parent.ObjectID;
			}
		}

		/// <summary>
		/// Overrides the object's audit info.  Uses the Requestor's name in the audit string rather than 
		/// the Requestor's ID.
		/// </summary>
		/// <param name="messageType">See: DataServiceObject.ObjectAuditInfo</param>
		/// <param name="args">See: DataServiceObject.ObjectAuditInfo</param>
		/// <param name="noAuditDetailList">See: DataServiceObject.ObjectAuditInfo</param>
		/// <param name="auditProperties">See: DataServiceObject.ObjectAuditInfo</param>
		/// <param name="enableFieldAudit">See: DataServiceObject.ObjectAuditInfo</param>
		/// <param name="enableNoDetailAudit">See: DataServiceObject.ObjectAuditInfo</param>
		/// <param name="reserved">See: DataServiceObject.ObjectAuditInfo</param>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// Do not audit if the parent is being deleted.
			if (this.IsParentDeleted())
			{
				// Returning null skips the audit entry for this pair while its parent is being
				// deleted.
				return null;
			}

			this.SubstituteLookupAuditInfo(messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

			object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

			// After the base audit is built, the reference entry is adjusted to show the
			// partition's Name in place of its ID.
			this.AdjustReferenceInfo(auditInfo, ItemKey, "Name", "Name");
			
			return auditInfo;
		}

		#endregion

		#region Access Personnel Site Pair properties
		
		/// <summary>
		/// Gets or sets the personnel level part of paired requestor to Access Request Site based 
		/// access control scheme.
		/// </summary>
		[PropertyCacheEnabled("PersonnelPartitionID"), ToolTipText(typeof(AccessRequestSite), "PartitionToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.Import | NoAuditDetailAttributeOptions.Transfer), UserSelectableAttribute(UserSelectableParams.NotInGroupMembership),
		ConfigurableAttribute(ConfigurableParams.ExcludeFromExport),
		UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		public ObjectKey PersonnelPartitionKey
		{
			get 
			{
				// IDs below 1, including an unset value, are shown as partition 0, which gives the
				// selection control no partition.
				if (this.PersonnelPartitionID < 1)
				{
					return new ObjectKey(typeof(Partition), 0);
				}
				else
				{
					return new ObjectKey(typeof(Partition), this.PersonnelPartitionID);
				}
			}
			set 
			{
				if (value == null || value.Values == null || (value.Values)[0] == null)
				{
					// A null key, null value array or null first value falls back to the
					// application server's default partition, so the stored ID is never left unset
					// through this setter.
					this.PersonnelPartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					this.PersonnelPartitionID = (int)value.Values[0];
				}
			}
		}

		#endregion
		#region MAS Diagnostic/Conflict Resolution support methods

		/// <summary>
		/// Implements EventHandler.Invoke to support provision of custom logging and conflict resolution at the time of an ApplyChangesFailed event.
		/// This implementation examines the event for reference to environmental conditions that resulted in replication failure
		/// and to support assistance in resolving the conflict where possible to the user where possible.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="args">The ApplyChangesFailedEventArgs that contains the event data.</param>
		internal static void SyncApplyChangeFailed(object sender, EventArgs args)
		{
			ApplyChangeFailedEnhancedEventArgs customArgs = args as ApplyChangeFailedEnhancedEventArgs;
			// The cast is not checked, so this handler must only be given
			// ApplyChangeFailedEnhancedEventArgs; other arguments throw here.
			customArgs.CustomSyncError = "";

			SqlException sqlEx = customArgs.SyncEvent.Error as SqlException;
			AccessRequestSitePersonnelPair failedDSO = SyncConflictUtilities.returnConflictDso(customArgs) as AccessRequestSitePersonnelPair;

			if (failedDSO == null)
			{
				// Without a matching object only the raw SQL message is reported, or an empty one
				// when the error was not a SqlException.
				customArgs.CustomSyncError = String.Format(Resources.SqlErrorWithNoDSO, sqlEx != null ? sqlEx.Message : String.Empty);
				return;
			}

			if (sqlEx != null)
			{
				// DSO exists in the DB, but cannot be sync'd due to some reference or unique constraint.  
				if (sqlEx.Number == 547 && sqlEx.Message.IndexOf("FK_AccessRequestSitePersonnelPair_AccessRequestSite", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					// FK violation error -> related AccessRequestSite or Personnel not in replication scope.  
					// In client contexts, offer ability to transfer proxy object.  In server contexts, just make log entry.  Also expose name of venue.
					// Else: Unresolved SQL error

					String venueName = Resources.Unknown;
					String partitionName = Resources.Unknown;

					// Both names are looked up from the conflict arguments because the referenced
					// site may be absent from this replica, so it cannot be loaded through the
					// object itself.
					partitionName = customArgs.GetName(typeof(Partition), failedDSO.PersonnelPartitionID);
					venueName = customArgs.GetName(typeof(AccessRequestSite), failedDSO.RequestSiteID);
					String accessRequestSiteString = Resources.AccessRequestSite;
					String custom = Resources.AccessRequestSitePairNotReplicated;
					String partition = Resources.Partition;
					customArgs.CustomSyncError = String.Format(custom, venueName, partitionName, accessRequestSiteString, partition);
					
					// The proxy points at the missing AccessRequestSite by its ID so that site can
					// be offered for transfer to resolve the conflict.
					customArgs.ProxyObject = new ProxyConflictObject(failedDSO.RequestSiteID, typeof(AccessRequestSite).FullName);
					customArgs.ProxyConflictName = venueName;

					// DSO exists in the DB, but cannot be sync'd due to some other environmental problem (contention, etc...)
				}

				// CustomSyncError was reset to "" at entry, so it is still empty here only when
				// the foreign key case above did not match.
				if (customArgs.CustomSyncError == "")
				{
					customArgs.CustomSyncError = String.Format(Resources.UnknownSqlError, sqlEx.Message);
				}
			}
		}
		#endregion
		
		#region Attributes
		/// <summary>
		/// Gets or sets the ObjectID property
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true, PrimaryKey = true),
		ToolTipText(typeof(AccessRequestSitePersonnelPair), "AccessRequestSitePersonnelPairObjectIDToolTipText"),
		ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual System.Int32 ObjectID
		{
			get { return this["ObjectID"] != null ? (System.Int32)this["ObjectID"] : Int32.MinValue; }
		}

		/// <summary>
		/// Gets or sets the RequestSiteID property
		/// </summary>
		[PersistentProperty("RequestSiteID", DbType.Int32, IsIndex = false),
		ToolTipText(typeof(AccessRequestSiteRequestorPair), "AccessRequestSitePersonnelPairAccessRequestSiteIDToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.Transfer),
		ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue),ConfigurableAttribute(ConfigurableParams.NoImportCheck)]
		public virtual System.Int32 RequestSiteID
		{
			get { return this["RequestSiteID"] != null ? (System.Int32)this["RequestSiteID"] : Int32.MinValue; }
			set { this["RequestSiteID"] = value; }
		}

		/// <summary>
		/// Gets or sets the Personnel Level part of this Access Request Site based access scheme.
		/// </summary>
		[PersistentProperty("PersonnelPartitionID", DbType.Int32, IsIndex = false, Nullable = false),
		ToolTipText(typeof(AccessRequestSitePersonnelPair), "AccessRequestSitePersonnelPairRequestorPartitionIDToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.Transfer),
		ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue), ConfigurableAttribute(ConfigurableParams.NoImportCheck)]
		public virtual System.Int32 PersonnelPartitionID
		{
			get { return this["PersonnelPartitionID"] != null ? (System.Int32)this["PersonnelPartitionID"] : Int32.MinValue; }
			set { this["PersonnelPartitionID"] = value; }
		}

		/// <summary>
		/// Gets or sets the IsExclusion property
		/// </summary>
		[PersistentProperty("IsExclusion", DbType.Boolean, IsIndex = false, DefaultValue = false, Nullable = true), ToolTipText(typeof(AccessRequestSiteRequestorPair), "AccessPersonnelSitePairIsExclusionToolTipText"),
		UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false), UserSelectable(UserSelectableParams.SystemInternal)]
		public virtual System.Boolean IsExclusion
		{
			get { return this["IsExclusion"] != null ? (System.Boolean)this["IsExclusion"] : false; }
			set { this["IsExclusion"] = value; }
		}
		#endregion

		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the AccessRequestSitePersonnelPair
		/// </summary>
		public AccessRequestSitePersonnelPair()
		{
		}
		#endregion

		#region Provided Interface methods

		// All interface methods are in the main body of the client object - not in the .Extensions assembly.
		#endregion
		#region Query Value Adapters

		#region Private class ItemTypeQueryAdapter
		/// <summary>
		/// ItemTypeQueryAdapter extends the QueryValueAdapterAttribute class.  All adapter classes in this assembly must extend the QueryValueAdapterAttribute class.
		/// </summary>
		[DataContract(Namespace = "QueryValueAdapters")]
		private class ItemTypeQueryAdapter : QueryValueAdapterAttribute
		{
			/// <summary>
			///  This method translates an "ItemType" queryvalue adapter in an expression to filter on by upper level type (as we do not support searching venues by RequestorType.)
			/// </summary>
			/// <param name="expression">See: QueryValueAdapterAttribute.SubstituteExpression()</param>
			/// <returns>See: QueryValueAdapterAttribute.SubstituteExpression()</returns>
            public override ICollection<LanneDex.CrossFire.Common.Shared.CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
			{
				LanneDex.CrossFire.Common.Shared.CriteriaExpression substitute = expression;

				if (expression.FieldName == "ItemType")
				{
                    LanneDex.CrossFire.Common.Shared.QueryObjectKey key = expression.Operand as LanneDex.CrossFire.Common.Shared.QueryObjectKey;

					if (key != null)
					{
                        substitute = new LanneDex.CrossFire.Common.Shared.CriteriaExpression(expression);
						substitute.Operator = LanneDex.CrossFire.Common.Shared.QueryOperator.ExactlyMatches;
						// Any Partition type becomes "PersonnelPartitionID exactly 0", so the
						// filter matches only pairs whose partition ID is zero, not pairs with a
						// specific partition.
						substitute.Operand = 0;

						if (key.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Partition).FullName)
						{
							substitute.FieldName = "PersonnelPartitionID";
						}
						else
						{
							// Other types are sent to a RequestorID field with a null operand. The
							// expression is copied first, so the caller's expression is left
							// unchanged.
							substitute.FieldName = "RequestorID";
							substitute.Operand = null;
						}
					}
				}

                return new LanneDex.CrossFire.Common.Shared.CriteriaExpression[] { substitute };
			}

			/// <summary>
			///  AdjustOperatorList leaves only the Unknown operator for the query, as we do not support searching venues by RequestorType.
			/// </summary>
			/// <param name="operators">See: QueryValueAdapterAttribute.AdjustOperatorList()</param>
			/// <returns>See: QueryValueAdapterAttribute.AdjustOperatorList()</returns>
			public override Enum[] AdjustOperatorList(Enum[] operators)
			{
				// Only Unknown is offered, so the query editor shows no usable operator for
				// filtering on ItemType.
				return new Enum[] { QueryOperator.Undefined };
			}
		}
		#endregion		
		#region Private class ItemKeyQueryAdapter
		/// <summary>
		/// ItemKeyQueryAdapter extends the QueryValueAdapterAttribute class.  All adapter classes in this assembly must extend the QueryValueAdapterAttribute class.
		/// </summary>
		[DataContract(Namespace = "QueryValueAdapters")]
		private class ItemKeyQueryAdapter : QueryValueAdapterAttribute
		{
			/// <summary>
			/// AdjustQueryKey will change a QueryObjectKey to the proper, queryable property.
			/// </summary>
			/// <param name="objRef">The objRef to adjust.</param>
			/// <returns>The adjusted objRef.</returns>
			private LanneDex.CrossFire.Common.Shared.QueryObjectKey AdjustQueryKey(LanneDex.CrossFire.Common.Shared.QueryObjectKey objRef)
			{
				if (objRef != null)
				{
					// The key passed in is changed in place, not copied. ClassField is cleared for
					// every type, but Field is redirected only for partitions.
					objRef.ClassField = null;
					if (objRef.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Partition).FullName)
					{
						objRef.Field = "PersonnelPartitionID";
					}
				}
				return objRef;
			}

			/// <summary>
			///  This method translates an "ItemKey" queryvalue adapter in an expression to filter on the correct foreign key.  For instance, if a user filters on a Partition by "ItemKey", the filter will actually be on "PersonnelPartitionID".
			/// </summary>
			/// <param name="expression">See: QueryValueAdapterAttribute.SubstituteExpression()</param>
			/// <returns>See: QueryValueAdapterAttribute.SubstituteExpression()</returns>
            public override ICollection<LanneDex.CrossFire.Common.Shared.CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
			{
                LanneDex.CrossFire.Common.Shared.CriteriaExpression substitute = expression;

				if (substitute.FieldName == "ItemKey")
				{
                    LanneDex.CrossFire.Common.Shared.QueryObjectKey key = substitute.Operand as LanneDex.CrossFire.Common.Shared.QueryObjectKey;
					if (key != null)
					{
						// The original expression is edited and returned, so the caller's
						// expression object carries the adjusted key afterwards.
						substitute.Operand = this.AdjustQueryKey(key);
					}
				}

                return new LanneDex.CrossFire.Common.Shared.CriteriaExpression[] { substitute };
			}

			/// <summary>
			/// An implementation of QueryValueAdapterAttribute.AdjustOperatorList. This method changes the available operators for the fields controlled by this class.
			/// </summary>
			/// <param name="operators">See QueryValueAdapterAttribute.AdjustOperatorList</param>
			/// <returns>See QueryValueAdapterAttribute.AdjustOperatorList</returns>
			public override Enum[] AdjustOperatorList(Enum[] operators)
			{
				return new Enum[] { QueryOperator.Undefined };
			}
		}
		#endregion
		#endregion
	}
}
