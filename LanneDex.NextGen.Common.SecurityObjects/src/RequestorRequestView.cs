/*
 * Exposes a read-only persistent view of access requests, keyed jointly by RequestGUID and
 * PersonnelID because both carry PrimaryKey = true. Each getter reads its slot through the base
 * indexer and returns a fallback when the slot holds null: Int32.MinValue for integers, Guid.Empty
 * for GUIDs, an empty string for text, PlatformValues.MinDate for dates, and false or the enum
 * default otherwise. Only the three CreatedBy name and email properties have setters, so every
 * other value can be filled only by the data layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Transactions;
using System.Linq;
using System.Reflection.Emit;
using System.Resources;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// A persistent class that represents the RequestView object.
	/// </summary>
	[CLSCompliant( false )]
	[Guid( "ED7D773C-559F-453A-A1B3-25FC2E2A1C5D" )]
	[PersistentClass( "RequestorRequestView", true )]
	[UserSelectable( UserSelectableParams.Select )]
	[DataContract( Namespace = "LanneDex.NextGen.Common.SecurityObjects" )]
	public class RequestorRequestView : DataServiceObject
	{
		/// <summary>
		/// Creates a new RequestorRequestView.
		/// </summary>
		public RequestorRequestView()
		{
		}

		/// <summary>
		/// Has no setter, so it can be read but not assigned. A missing value reads as
		/// Int32.MinValue rather than 0, so callers should test for Int32.MinValue when checking
		/// for an absent id.
		/// </summary>
		[PersistentProperty( "RequestObjectID", DbType.Int32, IsIndex = true )]
		public virtual int RequestObjectID
		{
			get
			{
				object value = this["RequestObjectID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

		/// <summary>
		/// Half of the composite key; the other half is PersonnelID. A missing value reads as
		/// Guid.Empty.
		/// </summary>
		[PersistentProperty( "RequestGUID", DbType.Guid, PrimaryKey = true, IsIndex = true )]
		public virtual Guid RequestGUID
		{
			get
			{
				object value = this["RequestGUID"];
				if( value == null )
				{
					return Guid.Empty;
				}
				return (Guid) value;
			}
		}

		/// <summary>
		/// Capped at 5000 characters. A null slot and an empty stored string both read as
		/// String.Empty.
		/// </summary>
		[PersistentProperty( "Justification", DbType.String, Size = 5000, IsIndex = false, DefaultValue = "" )]
		public virtual string Justification
		{
			get
			{
				object value = this["Justification"];
				if( value == null )
				{
					return String.Empty;
				}
				return (string) value;
			}
		}

		/// <summary>
		/// The indexer is read with the property name WebName, while the attribute maps the value
		/// to the Identification column. Keep the two names as they are when changing either one.
		/// </summary>
		[PersistentProperty( "Identification", DbType.String, Size = 50, IsIndex = true, DefaultValue = "" )]
		public virtual string WebName
		{
			get
			{
				object value = this["WebName"];
				if( value == null )
				{
					return String.Empty;
				}
				return (string) value;
			}
		}

		[PersistentProperty( "Name", DbType.String, Size = 100, IsIndex = true )]
		public virtual string Name
		{
			get
			{
				object value = this["Name"];
				if( value == null )
				{
					return "";
				}
				return (string) value;
			}
		}

		/// <summary>
		/// Stored as UTC. An unset value reads as PlatformValues.MinDate, not DateTime.MinValue, so
		/// compare against that constant when checking for an absent date.
		/// </summary>
		[PersistentProperty( "CreatedTime", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Utc )]
		public virtual DateTime CreatedTime
		{
			get
			{
				object value = this["CreatedTime"];
				if( value == null )
				{
					return PlatformValues.MinDate;
				}
				return (DateTime) value;
			}
		}

		[PersistentProperty( "RenewedByID", DbType.Int32, IsIndex = true )]
		public virtual int RenewedByID
		{
			get
			{
				object value = this["RenewedByID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

		/// <summary>
		/// Holds the GUID of another request. A request with no such link reads as Guid.Empty.
		/// </summary>
		[PersistentProperty( "RenewedFrom", DbType.Guid, IsIndex = false )]
		public virtual Guid RenewedFrom
		{
			get
			{
				object value = this["RenewedFrom"];
				if( value == null )
				{
					return Guid.Empty;
				}
				return (Guid) value;
			}
		}

		/// <summary>
		/// Read-only here, unlike the writable PartitionID on AccessRequestInfoPersonnelPair.
		/// </summary>
		[PersistentProperty( "PartitionID", DbType.Int32, IsIndex = true )]
		public virtual int PartitionID
		{
			get
			{
				object value = this["PartitionID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

		/// <summary>
		/// Both the column default and the null fallback are false, so an unset row reads as not
		/// automatic.
		/// </summary>
		[PersistentProperty( "IsAutoRequest", DbType.Boolean, IsIndex = false, DefaultValue = false )]
		public virtual bool IsAutoRequest
		{
			get
			{
				object value = this["IsAutoRequest"];
				if( value == null )
				{
					return false;
				}
				return (bool) value;
			}
		}

		[PersistentProperty( "LastActiveDate", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Utc )]
		public virtual DateTime LastActiveDate
		{
			get
			{
				object value = this["LastActiveDate"];
				if( value == null )
				{
					return PlatformValues.MinDate;
				}
				return (DateTime) value;
			}
		}

		/// <summary>
		/// EndDate and StartDate are marked DateTimeKind.Local, while CreatedTime, LastActiveDate
		/// and LastStateChangedDate are UTC. Convert before comparing dates across these two
		/// groups.
		/// </summary>
		[PersistentProperty( "EndDate", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Local )]
		public virtual DateTime EndDate
		{
			get
			{
				object value = this["EndDate"];
				if( value == null )
				{
					return PlatformValues.MinDate;
				}
				return (DateTime) value;
			}
		}

		[PersistentProperty( "StartDate", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Local )]
		public virtual DateTime StartDate
		{
			get
			{
				object value = this["StartDate"];
				if( value == null )
				{
					return PlatformValues.MinDate;
				}
				return (DateTime) value;
			}
		}

		[PersistentProperty( "AccessRequestSiteID", DbType.Int32, IsIndex = true )]
		public virtual int AccessRequestSiteID
		{
			get
			{
				object value = this["AccessRequestSiteID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

		[PersistentProperty( "CreatedByID", DbType.Int32, IsIndex = true )]
		public virtual int CreatedByID
		{
			get
			{
				object value = this["CreatedByID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

		/// <summary>
		/// The value is stored as an Int32 in the State column and cast to AccessRequestStates. The
		/// null fallback is the enum's zero value, which matches the column default of 0.
		/// </summary>
		[PersistentProperty( "State", DbType.Int32, IsIndex = false, DefaultValue = 0 )]
		public virtual AccessRequestStates RequestState
		{
			get
			{
				object value = this["RequestState"];
				if( value == null )
				{
					return default( AccessRequestStates );
				}
				return (AccessRequestStates) value;
			}
		}

		[PersistentProperty( "LastStateChangedDate", DbType.DateTime, IsIndex = true, DateTimeKind = DateTimeKind.Utc )]
		public virtual DateTime LastStateChangedDate
		{
			get
			{
				object value = this["LastStateChangedDate"];
				if( value == null )
				{
					return PlatformValues.MinDate;
				}
				return (DateTime) value;
			}
		}

		/// <summary>
		/// PersonnelList, FriendlyName and PersonnelSearchField are declared with Size =
		/// Int32.MaxValue, so they have no practical length cap. Each reads as String.Empty when
		/// null.
		/// </summary>
		[PersistentProperty( "PersonnelList", DbType.String, Size = Int32.MaxValue, IsIndex = false, DefaultValue = "" )]
		public virtual string PersonnelList
		{
			get
			{
				object value = this["PersonnelList"];
				if( value == null )
				{
					return String.Empty;
				}
				return (string) value;
			}
		}

		[PersistentProperty( "FriendlyName", DbType.String, Size = Int32.MaxValue, IsIndex = false, DefaultValue = "" )]
		public virtual string FriendlyName
		{
			get
			{
				object value = this["FriendlyName"];
				if( value == null )
				{
					return String.Empty;
				}
				return (string) value;
			}
		}

		[PersistentProperty( "PersonnelSearchField", DbType.String, Size = Int32.MaxValue, IsIndex = false, DefaultValue = "" )]
		public virtual string PersonnelSearchField
		{
			get
			{
				object value = this["PersonnelSearchField"];
				if( value == null )
				{
					return String.Empty;
				}
				return (string) value;
			}
		}

		/// <summary>
		/// Second half of the composite key with RequestGUID. It is declared without IsIndex,
		/// unlike most other id columns here.
		/// </summary>
		[PersistentProperty( "PersonnelID", DbType.Int32, PrimaryKey = true )]
		public virtual int PersonnelID
		{
			get
			{
				object value = this["PersonnelID"];
				if( value == null )
				{
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

		/// <summary>
		/// Allows up to 200 characters, more than the 63-character first-name and last-name columns
		/// below. A null slot reads as an empty string.
		/// </summary>
		[PersistentProperty( "CreatedByName", DbType.String, Size = 200, IsIndex = true )]
		public virtual string CreatedByName
		{
			get
			{
				object value = this["CreatedByName"];
				if( value == null )
				{
					return "";
				}
				return (string) value;
			}
		}

		/// <summary>
		/// The first of the only three settable properties. The column is nullable, but reads never
		/// return null: a null slot comes back as "".
		/// </summary>
		[PersistentProperty( "CreatedByFirstName", DbType.String, Size = 63, Nullable = true, IsIndex = true, DefaultValue = "" )]
		public virtual string CreatedByFirstName
		{
			get
			{
				object value = this["CreatedByFirstName"];
				if( value == null )
				{
					return "";
				}
				return (string) value;
			}
			// Writes straight into the indexer slot with no length check against the 63-character
			// column size.
			set
			{
				this["CreatedByFirstName"] = value;
			}
		}

		[PersistentProperty( "CreatedByLastName", DbType.String, Size = 63, Nullable = true, IsIndex = true, DefaultValue = "" )]
		public virtual string CreatedByLastName
		{
			get
			{
				object value = this["CreatedByLastName"];
				if( value == null )
				{
					return "";
				}
				return (string) value;
			}
			set
			{
				this["CreatedByLastName"] = value;
			}
		}

		/// <summary>
		/// The column is nullable and has no DefaultValue, unlike the first-name and last-name
		/// columns. A null slot still reads as "".
		/// </summary>
		[PersistentProperty( "CreatedByEmailAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false )]
		public virtual string CreatedByEmailAddress
		{
			get
			{
				object value = this["CreatedByEmailAddress"];
				if( value == null )
				{
					return "";
				}
				return (string) value;
			}
			// Like the other setters, this stores the value as given, so a null assignment later
			// reads back as "".
			set
			{
				this["CreatedByEmailAddress"] = value;
			}
		}
	}
}
