/*
 * Exposes one persisted personnel-to-elevator row as read-only typed properties over the base
 * DataServiceObject's column indexer. Each getter looks up its column by the name given in its
 * PersistentProperty attribute and swaps a null value for a fixed fallback: Int32.MinValue for the
 * IDs, null for the controller type, PlatformValues.MinDate for the dates and false for the flags.
 * PersonnelID and ElevatorID together make up the declared primary key. The class attributes link
 * ElevatorID to the Elevator class's ObjectID as a read-only child collection and a lookup that
 * shows Name.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// PersonnelElevatorView defined as PersistentClass
    /// </summary>
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Elevator", "ElevatorID",  "ObjectID", ChildCollectionAccess.Read, ChildObjectCommandOptions.Download | ChildObjectCommandOptions.DownloadList)]
    [ClassDescription(typeof(PersonnelElevatorView), "PersonnelElevatorViewDescription")]
    [CLSCompliant(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("91184278-EE48-47F6-B542-6732A8D32F8D")]
    [LookUpID(typeof(LanneDex.NextGen.Common.SecurityObjects.Elevator), "ElevatorKey", "ElevatorID", "ObjectID", "Name")]
    [PersistentClass("PersonnelElevatorView", true)]
    public class PersonnelElevatorView : DataServiceObject, IPersonnelElevatorView
	{
		
		/// <summary>
		///  
        /// Initializes a new instance of the PersonnelElevatorView class
		/// </summary>
		public PersonnelElevatorView()
        {}
		
		/// <summary>
		/// Gets the PersonnelID
		/// </summary>
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[PersistentProperty("PersonnelID", DbType.Int32, IsIndex = true, PrimaryKey = true)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual Int32 PersonnelID
		{
			get
			{
				// The indexer key must match the PersistentProperty column name exactly, or the
				// getter reads a different column.
				object value = this["PersonnelID"];
				if (value == null)
				{
					// A missing value comes back as Int32.MinValue instead of throwing, so callers
					// must test for this sentinel rather than for null.
					return Int32.MinValue;
				}
				// Unboxing needs the stored object to be exactly a boxed Int32, so a boxed value
				// of any other numeric type throws InvalidCastException.
				return (Int32)value;
			}
		}
		
		/// <summary>
		/// Gets the ElevatorID
		/// </summary>
		[ToolTipText(typeof(PersonnelElevatorView), "PersonnelElevatorViewElevatorIDToolTipText")]
		[PersistentProperty("ElevatorID", DbType.Int32, IsIndex = true, PrimaryKey = true)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual Int32 ElevatorID
		{
			get
			{
				object value = this["ElevatorID"];
				if (value == null)
				{
					// Uses the same sentinel as PersonnelID, so a row with neither key loaded
					// reads as (Int32.MinValue, Int32.MinValue).
					return Int32.MinValue;
				}
				return (Int32)value;
			}
		}
		
		/// <summary>
		/// Gets the ControllerClassType
		/// </summary>
		[ToolTipText(typeof(PersonnelElevatorView), "PersonnelElevatorViewControllerClassTypeToolTipText")]
		[PersistentProperty("ControllerClassType", DbType.String, Nullable = false, IsIndex = false, Size = 300)]
		public virtual System.Type ControllerClassType
		{
			get
			{
				object value = this["ControllerClassType"];
				if (value == null)
				{
					return null;
				}
				// The column is declared as a string of up to 300 characters holding a type name,
				// and any non-string value is treated as absent instead of being cast.
				if (value.GetType() != typeof(System.String))
				{
					return null;
				}
				// The stored name is turned into a System.Type through the TypeManager singleton's
				// string indexer, so the result for a name it cannot resolve depends on
				// TypeManager.
				return LanneDex.CrossFire.Common.Core.TypeManager.Instance[((string)(value))];
			}
		}
		
		/// <summary>
		/// Gets the ActivationDate
		/// </summary>
		[DynamicView(typeof(PersonnelElevatorView), DynamicViewColumnType.DateTimeLocalize, DateTimeKind = DateTimeKind.Local)]
		[ToolTipText(typeof(PersonnelElevatorView), "PersonnelElevatorViewActivationDateToolTipText")]
		[PersistentProperty("ActivationDate", DbType.DateTime, DateTimeKind = DateTimeKind.Utc, IsIndex = false, Nullable = true)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.CanBeReturnedFromDatabaseSearch)]
		public virtual System.DateTime ActivationDate
		{
			get
			{
				object value = this["ActivationDate"];
				if (value == null)
				{
					// A null date maps to PlatformValues.MinDate, so callers detect an unset date
					// by comparing with that constant.
					return PlatformValues.MinDate;
				}
				// The attributes declare UTC storage and local display, but this getter returns
				// the stored value as is and does not convert its Kind.
				return (System.DateTime)value;
			}
		}
		
		/// <summary>
		/// Gets the ExpirationDate
		/// </summary>
		[DynamicView(typeof(PersonnelElevatorView), DynamicViewColumnType.DateTimeLocalize, DateTimeKind = DateTimeKind.Local)]
		[ToolTipText(typeof(PersonnelElevatorView), "PersonnelElevatorViewExpirationDateToolTipText")]
		[PersistentProperty("ExpirationDate", DbType.DateTime, DateTimeKind = DateTimeKind.Utc, IsIndex = false, Nullable = true)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.CanBeReturnedFromDatabaseSearch)]
		public virtual System.DateTime ExpirationDate
		{
			get
			{
				object value = this["ExpirationDate"];
				if (value == null)
				{
					// Uses the same MinDate fallback as ActivationDate, so an unset expiration
					// reads the same way as an unset activation.
					return PlatformValues.MinDate;
				}
				return (System.DateTime)value;
			}
		}
		
		/// <summary>
		/// Gets the UseExpirationDate
		/// </summary>
		[ToolTipText(typeof(PersonnelElevatorView), "PersonnelElevatorViewUseExpirationDateToolTipText")]
		[PersistentProperty("UseExpirationDate", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.CanBeReturnedFromDatabaseSearch)]
		public virtual bool UseExpirationDate
		{
			get
			{
				object value = this["UseExpirationDate"];
				if (value == null)
				{
					// Null reads as false, which matches the DefaultValue = false declared for
					// this nullable column.
					return false;
				}
				return (bool)value;
			}
		}
		
		/// <summary>
		/// Gets the UseActivationDate
		/// </summary>
		[ToolTipText(typeof(PersonnelElevatorView), "PersonnelElevatorViewUseActivationDateToolTipText")]
		[PersistentProperty("UseActivationDate", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.CanBeReturnedFromDatabaseSearch)]
		public virtual bool UseActivationDate
		{
			get
			{
				object value = this["UseActivationDate"];
				if (value == null)
				{
					// Null falls back to false, in the same way as UseExpirationDate and in line
					// with its declared default.
					return false;
				}
				return (bool)value;
			}
		}
	}
}
