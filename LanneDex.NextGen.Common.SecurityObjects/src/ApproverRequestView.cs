/*
 * Presents one row of the ApproverRequestView persistent view as a read-only object. Each property
 * fetches a boxed value from the inherited DataServiceObject string indexer, returns a
 * type-specific fallback when the value is null, and otherwise unboxes it. It declares the same
 * columns and attributes as ApproverApprovedRequestView except PersonnelID, which is absent here.
 * The row key is the PrimaryKey triple RequestGUID, ClearanceID and ApproverID. No property has a
 * setter, so values reach the object only through the base class.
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
	#region ApproverRequestView class.
	/// <summary>
	/// ApproverRequestView database object class. This type supports the CrossFire framework and 
	/// is not intended to be used directly from your code.
	/// </summary>
	[Serializable]
	[CLSCompliant(false)]
	[PersistentClassAttribute("ApproverRequestView", true)]
	[Guid("C777B6AB-D775-4237-89E1-B202381FFBE9")]
	[UserSelectableAttribute(
		 UserSelectableParams.AllowChanges)]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class ApproverRequestView : DataServiceObject
	{
		#region Public constructors
	
		/// <summary>
		/// The constructor is empty; until the indexer holds values, each getter reports its
		/// fallback only if the indexer yields null for an unset key.
		/// </summary>
		public ApproverRequestView()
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
		    // A null lookup returns Int32.MinValue, so an ID of -2147483648 means "no value".
		    // Check for that number before using the ID as a key.
		    get
		    {
		        object value = this["RequestObjectID"];
		        if (value == null)
		        {
		            return Int32.MinValue;
		        }
				// If the slot holds anything other than a boxed Int32, including DBNull.Value,
				// this unboxing throws InvalidCastException.
				return ((int)value);
		    }
		}

		/// <summary>
		/// Request type: Guid
		/// </summary>
		[PersistentProperty("RequestGUID", DbType.Guid, PrimaryKey = true, IsIndex = true)]
		public virtual System.Guid RequestGUID
		{
		    // This is the first of the three key columns. A missing value returns a GUID parsed
		    // from the constant string each time, so every unset row shares this key part.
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
		    get
		    {
		        // The attribute limits the column to 5000 characters, but the getter passes
		        // through whatever string is stored, with no length check.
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
		    // Null and an empty stored name both yield String.Empty, so emptiness and absence look
		    // the same to callers.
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
		    // It is tagged Utc, whereas StartDate and EndDate are tagged Local, so convert one
		    // side before comparing them. An absent value comes back as PlatformValues.MinDate.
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
		    // It shares RequestGUID's constant fallback. A stored GUID equal to that constant
		    // therefore cannot be told apart from an unset one.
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
		    // A stored false and a null slot both return false, consistent with the attribute's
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
		    // It is tagged Local, and an unset value returns PlatformValues.MinDate. An interval
		    // check against StartDate should treat that date as "no end" only if callers agree on
		    // it.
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
		    // A null slot yields Pending, so callers cannot distinguish a missing state from a
		    // pending one. A non-null value is unboxed directly to AccessRequestStates.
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
		    // The declared size 2147483647 is Int32.MaxValue. FriendlyName and
		    // PersonnelSearchField use the same size and empty-string default.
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
		/// Request type: Integer
		/// </summary>
		[PersistentProperty("ClearanceID", DbType.Int32, PrimaryKey = true)]
		public virtual int ClearanceID
		{
		    // This is the second key column. An unset value returns Int32.MinValue, the same
		    // sentinel every integer getter here uses.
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
		[PersistentProperty("ApproverID", DbType.Int32, PrimaryKey = true)]
		public virtual int ApproverID
		{
		    // This is the third PrimaryKey column, declared without IsIndex. It joins RequestGUID
		    // and ClearanceID to identify a row.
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
		    // The attribute allows 200 characters, twice Name's 100. Null comes back as
		    // String.Empty.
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
	#endregion ApproverRequestView class.
}
