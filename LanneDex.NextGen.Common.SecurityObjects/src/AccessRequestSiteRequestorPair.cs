/*
 * A persisted row linking a request site (RequestSiteID) to one requestor, which is either a
 * Personnel record (RequestorID) or a Partition (RequestorPartitionID). The virtual ItemType,
 * ItemTypeName, ItemID and ItemKey properties present those two columns as a single typed
 * reference. The type is inferred from whichever column holds a non-negative value, and the
 * setters clear both columns first. Nested query adapters rewrite criteria on the virtual fields
 * into conditions on the real columns. Validate takes the site ID from the aggregate, auditing
 * adds the requestor's name, and a sync handler turns foreign-key failures into readable messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// The AccessRequestSiteRequestorPair define the row/line for insert data to the DataBase.
	/// </summary>
	[LookUpID("ItemKey", "ItemID", "ItemTypeName", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.Personnel", "LanneDex.CrossFire.Common.Objects.Partition", "LanneDex.CrossFire.Common.Objects.Group" })]
	[LookUpID("ItemType", "ItemTypeName", false)]

	#region Decorations for Action and ConfigurableClass attributes

	[ConfigurableClass(LocalityType=ConfigurableClassLocalityType.License, ExistOnMAS=false, IsGroupable=false)]

	#endregion
    [CLSCompliant(false), Guid("6C70C13D-EF9D-4597-8A92-CB9170D2BBC8")]
    [PersistentClass("AccessRequestSiteRequestorPair", false)]
    [ClassDescription(typeof(AccessRequestSiteRequestorPair), "AccessRequestSiteRequestorPairDescription")]
	#region Data Contract

    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]

	#endregion
    public class AccessRequestSiteRequestorPair : DataServiceObject, IAccessRequestSiteRequestorPair
    {
		#region Type properties
        /// <summary>
        /// Requestor Item type
        /// </summary>
		[PropertyCacheEnabledAttribute("RequestorID,RequestorPartitionID")]
		[UserSelectable(UserSelectableParams.ReadWrite)]

		#region Decorations for Action and ConfigurableProperty attributes

		[Configurable(ConfigurableParams.MultiMAS)]

		#endregion
		[ItemTypeQueryAdapter]
		public Type ItemType	
        {
            get 
			{
				// A null column reads as int.MinValue, so a negative value means unset.
				// RequestorID is checked first, so Personnel wins if both columns are filled, and
				// null comes back when neither is.
				if (RequestorID >= 0)
					return typeof(Personnel);
				else if (RequestorPartitionID >= 0)
					return typeof(Partition);
				else
                    return null;
			}
        }

		/// <summary>
		/// Name associated with Requestor Item type
		/// </summary>
		[PropertyCacheEnabledAttribute("RequestorID,RequestorPartitionID")]

		#region Decorations for Action and ConfigurableProperty attributes

		[Configurable(ConfigurableParams.SearchAndReplace)]

		#endregion
		public string ItemTypeName
		{
			get
			{
					Type itemType = this.ItemType;
					if (itemType != null)
					{
						return ItemType.FullName;
					}
					// With no type inferred, the name is an empty string rather than null.
					return "";
			}
			set
			{
				// The columns are reset only when no type is set or the new name differs from the
				// current type.
				if ((this.ItemType == null) || (this.ItemType.FullName != value))
				{
					// Both columns are nulled, then the chosen column gets 0 as a placeholder so
					// ItemType can infer the type again. For example, switching to Partition from
					// RequestorID 12 leaves RequestorID null and RequestorPartitionID 0, so
					// ItemType is Partition and ItemID is 0. An unrecognised name leaves both
					// columns null, and ItemType becomes null.
					this.ClearReferences();
					if (value == typeof(Personnel).FullName)
						this.RequestorID = 0;
					else if(value == typeof(Partition).FullName)
						this.RequestorPartitionID = 0;
				}
			}
		}

		/// <summary>
		/// Item ID
		/// </summary>
		[PropertyCacheEnabledAttribute("RequestorID,RequestorPartitionID")]

		#region Decorations for Action and ConfigurableProperty attributes

		[Configurable(ConfigurableParams.MultiMAS)]

		#endregion
		public int ItemID
		{
			get
			{
				// When neither column is set, RequestorID falls through, which is int.MinValue for
				// a null column.
				if (this.RequestorID >= 0)
					return RequestorID;
				else if (RequestorPartitionID >= 0)
					return RequestorPartitionID;
				else
					return RequestorID;		//A negative value means invalid value
			}
			set
			{
				// The type must be captured before ClearReferences, because it is derived from the
				// columns about to be nulled. If no type was set, the value is dropped and both
				// columns end up null.
				Type itemType = this.ItemType;

				ClearReferences();
				if( itemType == typeof(Personnel) )
					RequestorID = value;
				else if (itemType == typeof(Partition))
					RequestorPartitionID = value;
			}
		}

		/// <summary>
		/// [itemType, itemID]
		/// </summary>
		[PropertyCacheEnabledAttribute("RequestorID,RequestorPartitionID")]
		[UserSelectable(UserSelectableParams.ReadWrite)]

		#region Decorations for Action and ConfigurableProperty attributes

		[Configurable(ConfigurableParams.MultiMAS | ConfigurableParams.ObjectReference)]

		#endregion
		[ItemKeyQueryAdapter]
		public ObjectKey ItemKey
		{
			get
			{
				// When neither column is set, the key carries a null type and the negative ItemID.
				return new ObjectKey(ItemType, ItemID);
			}
			set
			{
				// Order matters: ItemTypeName first puts the placeholder 0 in the right column, so
				// the ItemID setter can see the type. In the reverse order, the ID would land in
				// the previous type's column and then be wiped. The first key value must be an
				// int.
				ItemTypeName = value.ClassType.FullName;
				ItemID = (int)value.Values[0];
			}
		}

		#region Query value adapters

		[DataContract(Namespace="QueryValueAdapters")]
		private class ItemTypeQueryAdapter : QueryValueAdapterAttribute
		{
			/// <summary>
			/// Only equality is offered, because the substitution below only maps an equality test
			/// onto a column.
			/// </summary>
			public override Enum[] AdjustOperatorList(Enum[] operators)
			{
				return new Enum[] { QueryOperator.Equals };
			}

			public override System.Collections.Generic.ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
			{
				CriteriaExpression adjustedExpression = expression;

				// A filter on ItemType becomes a presence test on the matching column. For
				// example, ItemType = Partition turns into RequestorPartitionID NotEquals 0. Any
				// other class type becomes RequestorID NotEquals null.
				if (expression.FieldName == "ItemType")
				{
					QueryObjectKey objRef = expression.Operand as QueryObjectKey;
					if (objRef != null)
					{
						// The substitute is built from the incoming expression, and its field,
						// operator and operand are replaced.
						adjustedExpression = new CriteriaExpression(expression);

						adjustedExpression.Operator = QueryOperator.NotEquals;
						adjustedExpression.Operand = 0;

						if (objRef.ClassType == typeof(Partition).FullName)
							adjustedExpression.FieldName = "RequestorPartitionID";
						else if (objRef.ClassType == typeof(Personnel).FullName)
							adjustedExpression.FieldName = "RequestorID";
						else
						{
							adjustedExpression.FieldName = "RequestorID";
							adjustedExpression.Operand = null;
						}
					}
				}

				// Expressions on other fields, or with a non-key operand, are passed through
				// unchanged as a one-element collection.
				return new CriteriaExpression[] { adjustedExpression };
			}
		}

		[DataContract(Namespace="QueryValueAdapters")]
		private class ItemKeyQueryAdapter : QueryValueAdapterAttribute
		{
			public override Enum[] AdjustOperatorList(Enum[] operators)
			{
				return new Enum[] { QueryOperator.Equals };
			}

			public override System.Collections.Generic.ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
			{
				CriteriaExpression adjustedExpression = expression;
				if (adjustedExpression.FieldName == "ItemKey")
				{
					QueryObjectKey objRef = adjustedExpression.Operand as QueryObjectKey;
					if (objRef != null)
						adjustedExpression.Operand = AdjustQueryKey((objRef));
				}

				return new CriteriaExpression[] { adjustedExpression };
			}

			private QueryObjectKey AdjustQueryKey(QueryObjectKey objRef)
			{
				if (objRef != null)
				{
					// ClassField is dropped and Field is pointed at the real ID column, so a key
					// match compares that column directly. Keys of other class types keep their
					// existing Field.
					objRef.ClassField = null;
					if (objRef.ClassType == typeof(Partition).FullName)
						objRef.Field = "RequestorPartitionID";
					else if( objRef.ClassType == typeof(Personnel).FullName )
						objRef.Field = "RequestorID";
				}
				return objRef;
			}
		}

		#endregion
		private void ClearReferences()
		{
			// Both requestor columns are nulled, so they read as int.MinValue and no type is
			// inferred until one is set again.
			SetNull("RequestorID");
			SetNull("RequestorPartitionID");
		}
		#endregion

		protected override void Validate()
		{
			// When the pair is held by an aggregate, RequestSiteID is overwritten with the
			// aggregate's ObjectID, which ties the row to its owner. A pair with no aggregate
			// keeps whatever RequestSiteID it already has.
			IObject aggregate = Aggregate as IObject;

			base.Validate();

			if (aggregate != null)
				this.RequestSiteID = aggregate.ObjectID;
		}

        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // A deleted parent suppresses the entry entirely, and the method returns null.
            if (this.IsParentDeleted())
                return null;

            // args is passed by reference, so the arrays given to the base call below may be
            // substituted ones.
            this.SubstituteLookupAuditInfo(messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            
			object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            // The entry is adjusted with ItemKey so it refers to the requestor by its Name.
            this.AdjustReferenceInfo(auditInfo, this.ItemKey, "Name", "Name");
            return auditInfo;
        }

        [PropertyCacheEnabledAttribute("RequestorPartitionID")]
        [ToolTipText(typeof(AccessRequestSite), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateNoAuditDetail | NoAuditDetailAttributeOptions.UpdateNoAuditDetail)]
        [UserSelectable(UserSelectableParams.ReadWrite)]

		#region Decorations for Action and ConfigurableProperty attributes

		[Configurable(ConfigurableParams.MultiMAS | ConfigurableParams.ObjectReference)]

		#endregion
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false)]
		public ObjectKey RequestorPartitionKey
        {
            get
            {
                // IDs below 1, including the null reading and the placeholder 0, give a Partition
                // key with ID 0.
                if (this.RequestorPartitionID < 1)
                    return new ObjectKey(typeof(Partition), 0);
                else
                    return new ObjectKey(typeof(Partition), this.RequestorPartitionID);
            }

            set
            {
                // A null key, null values or a null first value fall back to the application
                // server's default partition id. Otherwise the first value is cast to int.
                if (value == null || (value.Values) == null || (((ObjectIdentifier)value).Values)[0] == null)
                    this.RequestorPartitionID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				else
					this.RequestorPartitionID = (int)value.Values[0];
            }
        }

		#region SyncApplyChangeFailed event handler

		internal static void SyncApplyChangeFailed(object sender, System.EventArgs args)
		{
			// An empty CustomSyncError is the success signal, and each branch below either leaves
			// it empty or fills it in.
			ApplyChangeFailedEnhancedEventArgs enhancedArgs = args as ApplyChangeFailedEnhancedEventArgs;

			//Initialize the args to indicate success
			enhancedArgs.CustomSyncError = "";

			//Check if the error is a SQL exception
			System.Data.SqlClient.SqlException sqlEx = enhancedArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;

			//Extract the DSO that we were trying to apply when the conflict occured
			AccessRequestSiteRequestorPair edit = SyncConflictUtilities.returnConflictDso(enhancedArgs) as AccessRequestSiteRequestorPair;
			// sqlEx is null when the error is not a SqlException, so the message below is read
			// from the error itself.
			if (edit == null)
			{
				// Without the conflicting object there is nothing to name, so the generic message
				// carries only the error text, or an empty string when no error is present.
				enhancedArgs.CustomSyncError = String.Format(Resources.SqlErrorWithNoDSO, enhancedArgs.SyncEvent.Error != null ? enhancedArgs.SyncEvent.Error.Message : String.Empty);
				return;
			}

			// Errors that are not SqlExceptions but have an object leave CustomSyncError empty.
			if (sqlEx != null)
			{
				// SQL Server error 547 is a constraint conflict. It is only explained when the
				// message names one of the two foreign keys checked below.
				if (sqlEx.Number == 547)
				{
					if (sqlEx.Message.IndexOf("FK_AccessRequestSiteRequestorPair_Personnel", StringComparison.OrdinalIgnoreCase) >= 0
						|| sqlEx.Message.IndexOf("FK_AccessRequestSiteRequestorPair_AccessRequestSite", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						String AccessRequestSiteName = Resources.Unknown;
						String RequestorName = Resources.Unknown;
						
						// The requestor name comes from whichever ID is positive, with Personnel
						// checked first. If neither is positive, it stays Unknown.
						if (edit.RequestorID > 0)
						{
							RequestorName = enhancedArgs.GetName(typeof(Personnel), edit.RequestorID);
						}
						else if (edit.RequestorPartitionID > 0)
						{
							RequestorName = enhancedArgs.GetName(typeof(Partition), edit.RequestorPartitionID);
						}

						AccessRequestSiteName = enhancedArgs.GetName(typeof(AccessRequestSite), edit.RequestSiteID);

						// The label follows the matched constraint: the Personnel key gives
						// Personnel, and anything else gives the site.
						String type = sqlEx.Message.IndexOf("FK_AccessRequestSiteRequestorPair_Personnel", StringComparison.OrdinalIgnoreCase) >= 0 ? Resources.Personnel : Resources.AccessRequestSite;
						String message = Resources.AccessRequestSitePairNotReplicated;
						String errReference = edit.RequestorPartitionID > 0 ? Resources.Personnel : Resources.Partition;

						// The format arguments are, in order: site name, requestor name, type
						// label and reference label.
						enhancedArgs.CustomSyncError = String.Format(message, AccessRequestSiteName, RequestorName, type, errReference);

                        // Set ProxyObject when we can recognize the problem, otherwise leave it null
                        enhancedArgs.ProxyObject = new ProxyConflictObject(edit.RequestSiteID, typeof(AccessRequestSite).FullName);
                        // The proxy and its name point at the site row, not the requestor.
                        enhancedArgs.ProxyConflictName = AccessRequestSiteName;
                    }                        
				}

				//If we don't already have a custom error, then set one indicating we didn't recognize the error
				if( enhancedArgs.CustomSyncError == "" )
					enhancedArgs.CustomSyncError = String.Format(Resources.UnknownSqlError, sqlEx.Message);
			}
		}

		#endregion

		#region Persistent properties

		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(AccessRequestSiteRequestorPair), "AccessRequestSiteRequestorPairObjectIDToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				object value = this["ObjectID"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
		}

		// RequestSiteID is part of the primary key together with ObjectID. A null value reads as
		// int.MinValue.
		[PersistentProperty("RequestSiteID", DbType.Int32, PrimaryKey = true, IsIndex = false)]
		[ToolTipText(typeof(AccessRequestSiteRequestorPair), "AccessRequestSiteRequestorPairAccessRequestSiteIDToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[Configurable(ConfigurableParams.MultiMAS)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.CreateNoAuditDetail)]
		public virtual int RequestSiteID
		{
			get
			{
				object value = this["RequestSiteID"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
			set
			{
				this["RequestSiteID"] = value;
			}
		}

		// The column is nullable. The int.MinValue reading for null is what makes ItemType treat
		// it as unset.
		[PersistentProperty("RequestorID", DbType.Int32, Nullable = true, IsIndex = true)]
		[ToolTipText(typeof(AccessRequestSiteRequestorPair), "AccessRequestSiteRequestorPairRequestorIDToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[Configurable(ConfigurableParams.MultiMAS)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.CreateNoAuditDetail)]
		public virtual int RequestorID
		{
			get
			{
				object value = this["RequestorID"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
			set
			{
				this["RequestorID"] = value;
			}
		}

		// This column is nullable. Like RequestorID, a null value reads as int.MinValue, which the
		// virtual properties treat as unset.
		[PersistentProperty("RequestorPartitionID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(AccessRequestSiteRequestorPair), "AccessRequestSiteRequestorPairRequestorPartitionIDToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[Configurable(ConfigurableParams.MultiMAS)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.CreateNoAuditDetail)]
		public virtual int RequestorPartitionID
		{
			get
			{
				object value = this["RequestorPartitionID"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
			set
			{
				this["RequestorPartitionID"] = value;
			}
		}

		[PersistentProperty("IsExclusion", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AccessRequestSiteRequestorPair), "AccessSiteRequestorPairIsExclusionToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
		public virtual bool IsExclusion
		{
			get
			{
				// A null stored value reads as false, which matches the column default.
				object value = this["IsExclusion"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set
			{
				this["IsExclusion"] = value;
			}
		}

		#endregion
	}
}
