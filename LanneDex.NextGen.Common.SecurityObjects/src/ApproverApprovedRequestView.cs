/*
 * Presents one row of the ApproverApprovedRequestView persistent view as a read-only object. Every
 * property looks its value up by string key through the inherited DataServiceObject indexer and
 * unboxes it to the declared type. A null slot maps to a fallback for that type: Int32.MinValue
 * for integers, an empty string for text, PlatformValues.MinDate for dates, false for
 * IsAutoRequest, a GUID parsed from a constant for GUIDs, and AccessRequestStates.Pending for the
 * request state. The PersistentProperty attributes give the framework each column's database type,
 * size, index flag and default. RequestGUID, ClearanceID and ApproverID are all flagged
 * PrimaryKey, so a row is identified by that triple. No property has a setter.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	#region ApproverApprovedRequestView class.
	/// <summary>
	/// ApproverApprovedRequestView database object class. This type supports the CrossFire framework and 
	/// is not intended to be used directly from your code.
	/// </summary>
	[Serializable]
	[CLSCompliant(false)]
	[PersistentClassAttribute("ApproverApprovedRequestView", true)]
	[Guid("6431F42D-5BCB-4E0D-B2DA-80E4D71374C5")]
	[UserSelectableAttribute(
		 UserSelectableParams.AllowChanges)]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class ApproverApprovedRequestView : DataServiceObject
	{
		#region Public constructors
	
		/// <summary>
		/// Adds no state of its own; every column value lives behind the inherited string indexer.
		/// </summary>
		public ApproverApprovedRequestView()
		{
		}
		
		#endregion Public constructors
		
		
		#region Public properties
		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("RequestObjectID", DbType.Int32, IsIndex = true)]
		public virtual int RequestObjectID
		{
		    // The lookup returns a boxed object. A null result returns Int32.MinValue
		    // (-2147483648), so callers must compare against that value, not null, to detect an
		    // absent ID. The other integer getters below follow the same rule.
		    get
		    {
		        object value = this["RequestObjectID"];
		        if (value == null)
		        {
		            return Int32.MinValue;
		        }
				// Unboxing needs exactly a boxed Int32. A boxed Int64, a boxed Int16 or
				// DBNull.Value in the slot throws InvalidCastException here instead of taking the
				// fallback above.
				return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: Guid
		/// </summary>
		[PersistentProperty("RequestGUID", DbType.Guid, PrimaryKey = true, IsIndex = true)]
		public virtual System.Guid RequestGUID
		{
		    // This is the first of the three PrimaryKey columns. When it is unset, a new GUID is
		    // parsed from the constant string on every call, so two rows with no RequestGUID
		    // compare equal on this key part.
		    get
		    {
		        object value = this["RequestGUID"];
		        if (value == null)
		        {
		            return new System.Guid("00000000000000000000000000000000");
		        }
		        return ((System.Guid)value);
		    }
		}

		/// <summary>
		/// Request type: String
		/// </summary>
		[PersistentProperty("Justification", DbType.String, Size = 5000, IsIndex = false, DefaultValue = ("\"\""))]
		public virtual string Justification
		{
		    // The attribute caps the column at 5000 characters. The getter does no length check,
		    // so whatever string sits in the slot is returned unchanged.
		    get
		    {
		        object value = this["Justification"];
		        if (value == null)
		        {
		            return string.Empty;
		        }
		        return ((string)value);
		    }
		}

		/// <summary>
		/// Request type: String
		/// </summary>
		[PersistentProperty("Identification", DbType.String, Size = 50, IsIndex = true, DefaultValue = ("\"\""))]
		public virtual string WebName
		{
		    get
		    {
		        object value = this["WebName"];
		        if (value == null)
		        {
		            return string.Empty;
		        }
		        return ((string)value);
		    }
		}

		/// <summary>
		/// Request type: String
		/// </summary>
		[PersistentProperty("Name", DbType.String, Size = 100, IsIndex = true)]
		public virtual string Name
		{
		    // A null slot and a stored empty name both come back as String.Empty, so callers
		    // cannot tell the two apart.
		    get
		    {
		        object value = this["Name"];
		        if (value == null)
		        {
		            return System.String.Empty;
		        }
		        return ((string)value);
		    }
		}

		/// <summary>
		/// Request type: DateTime
		/// </summary>
		[PersistentProperty("CreatedTime", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Utc)]
		public virtual DateTime CreatedTime
		{
		    // The attribute tags this column Utc, while StartDate and EndDate are tagged Local.
		    // Convert before comparing values across those groups. A missing value yields
		    // PlatformValues.MinDate, so date-range filters should exclude it.
		    get
		    {
		        object value = this["CreatedTime"];
		        if (value == null)
		        {
		            return LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate;
		        }
				return ((DateTime)value);
		    }
		}

		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("RenewedByID", DbType.Int32, IsIndex = true)]
		public virtual int RenewedByID
		{
		    get
		    {
		        object value = this["RenewedByID"];
		        if (value == null)
		        {
		            return Int32.MinValue;
		        }
				return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: Guid
		/// </summary>
		[PersistentProperty("RenewedFrom", DbType.Guid, IsIndex = false)]
		public virtual System.Guid RenewedFrom
		{
		    // It uses the same constant-GUID fallback as RequestGUID. An unset value therefore
		    // cannot be distinguished from a stored GUID equal to that constant.
		    get
		    {
		        object value = this["RenewedFrom"];
		        if (value == null)
		        {
		            return new System.Guid("00000000000000000000000000000000");
		        }
		        return ((System.Guid)value);
		    }
		}

		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("PartitionID", DbType.Int32, IsIndex = true)]
		public virtual int PartitionID
		{
		    get
		    {
		        object value = this["PartitionID"];
		        if (value == null)
		        {
		            return Int32.MinValue;
		        }
				return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: Boolean
		/// </summary>
		[PersistentProperty("IsAutoRequest", DbType.Boolean, IsIndex = false, DefaultValue = false)]
		public virtual bool IsAutoRequest
		{
		    // Null and a stored false both return false, which agrees with the attribute's
		    // DefaultValue of false.
		    get
		    {
		        object value = this["IsAutoRequest"];
		        if (value == null)
		        {
		            return false;
		        }
		        return ((bool)value);
		    }
		}

		/// <summary>
		/// Request type: DateTime
		/// </summary>
		[PersistentProperty("LastActiveDate", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Utc)]
		public virtual DateTime LastActiveDate
		{
		    get
		    {
		        object value = this["LastActiveDate"];
		        if (value == null)
		        {
		            return LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate;
		        }
				return ((DateTime)value);
		    }
		}

		/// <summary>
		/// Request type: DateTime
		/// </summary>
		[PersistentProperty("EndDate", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Local)]
		public virtual DateTime EndDate
		{
		    // It is tagged Local, unlike the Utc timestamps. An unset value returns the same
		    // PlatformValues.MinDate as the Utc columns, even though the two kinds differ.
		    get
		    {
		        object value = this["EndDate"];
		        if (value == null)
		        {
		            return LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate;
		        }
				return ((DateTime)value);
		    }
		}

		/// <summary>
		/// Request type: DateTime
		/// </summary>
		[PersistentProperty("StartDate", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Local)]
		public virtual DateTime StartDate
		{
		    get
		    {
		        object value = this["StartDate"];
		        if (value == null)
		        {
		            return LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate;
		        }
				return ((DateTime)value);
		    }
		}

		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("AccessRequestSiteID", DbType.Int32, IsIndex = true)]
		public virtual int AccessRequestSiteID
		{
		    get
		    {
		        object value = this["AccessRequestSiteID"];
		        if (value == null)
		        {
		            return Int32.MinValue;
		        }
				return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("CreatedByID", DbType.Int32, IsIndex = true)]
		public virtual int CreatedByID
		{
		    get
		    {
		        object value = this["CreatedByID"];
		        if (value == null)
		        {
		            return Int32.MinValue;
		        }
				return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("State", DbType.Int32, IsIndex = false, DefaultValue = 0)]
		public virtual LanneDex.NextGen.Common.SecurityObjectDefinitions.AccessRequestStates RequestState
		{
		    // When the slot is null it reports Pending, not a sentinel, so an absent state looks
		    // the same as a genuinely pending request. The cast then unboxes straight to the enum
		    // type.
		    get
		    {
		        object value = this["RequestState"];
		        if (value == null)
		        {
		            return LanneDex.NextGen.Common.SecurityObjectDefinitions.AccessRequestStates.Pending;
		        }
				return ((LanneDex.NextGen.Common.SecurityObjectDefinitions.AccessRequestStates)value);
		    }
		}

		/// <summary>
		/// Request type: DateTime
		/// </summary>
		[PersistentProperty("LastStateChangedDate", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Utc)]
		public virtual DateTime LastStateChangedDate
		{
		    get
		    {
		        object value = this["LastStateChangedDate"];
		        if (value == null)
		        {
		            return LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate;
		        }
				return ((DateTime)value);
		    }
		}

		/// <summary>
		/// Request type: String
		/// </summary>
		[PersistentProperty("PersonnelList", DbType.String, Size = 2147483647, IsIndex = false, DefaultValue = ("\"\""))]
		public virtual string PersonnelList
		{
		    // The size 2147483647 equals Int32.MaxValue. FriendlyName and PersonnelSearchField
		    // declare the same size and empty-string default.
		    get
		    {
		        object value = this["PersonnelList"];
		        if (value == null)
		        {
		            return string.Empty;
		        }
		        return ((string)value);
		    }
		}

		/// <summary>
		/// Request type: String
		/// </summary>
		[PersistentProperty("FriendlyName", DbType.String, Size = 2147483647, IsIndex = false, DefaultValue = ("\"\""))]
		public virtual string FriendlyName
		{
		    get
		    {
		        object value = this["FriendlyName"];
		        if (value == null)
		        {
		            return string.Empty;
		        }
		        return ((string)value);
		    }
		}

		/// <summary>
		/// Request type: String
		/// </summary>
		[PersistentProperty("PersonnelSearchField", DbType.String, Size = 2147483647, IsIndex = false, DefaultValue = ("\"\""))]
		public virtual string PersonnelSearchField
		{
		    get
		    {
		        object value = this["PersonnelSearchField"];
		        if (value == null)
		        {
		            return string.Empty;
		        }
		        return ((string)value);
		    }
		}

		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("PersonnelID", DbType.Int32)]
		public virtual int PersonnelID
		{
		    // It is declared without IsIndex and has no counterpart in ApproverRequestView. It is
		    // the one column this class adds over that view.
		    get
		    {
		        object value = this["PersonnelID"];
		        if (value == null)
		        {
		            return Int32.MinValue;
		        }
				return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("ClearanceID", DbType.Int32, PrimaryKey = true)]
		public virtual int ClearanceID
		{
		    // This is the second PrimaryKey column. An unset value yields Int32.MinValue, so rows
		    // missing ClearanceID share that key part with every other such row.
		    get
		    {
		        object value = this["ClearanceID"];
		        if (value == null)
		        {
		            return System.Int32.MinValue;
		        }
		        return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("ApproverID", DbType.Int32, PrimaryKey = true)]
		public virtual int ApproverID
		{
		    // This is the third PrimaryKey column. Together with RequestGUID and ClearanceID it
		    // distinguishes rows; the attribute does not mark it IsIndex.
		    get
		    {
		        object value = this["ApproverID"];
		        if (value == null)
		        {
		            return Int32.MinValue;
		        }
				return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: String
		/// </summary>
		[PersistentProperty("CreatedByName", DbType.String, Size = 200, IsIndex = true)]
		public virtual string CreatedByName
		{
		    get
		    {
		        object value = this["CreatedByName"];
		        if (value == null)
		        {
		            return System.String.Empty;
		        }
		        return ((string)value);
		    }
		}

		#endregion Public properties

	}
	#endregion ApproverApprovedRequestView class.
}
