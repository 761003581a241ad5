using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Data;
using System.Runtime.Serialization;
namespace LanneDex.NextGen.Common.SecurityObjects
{
	// This class was automatically generated from a template file. Modifications will be overwitten next time the code generator is run. Please modify derived class instead.
	#region ISCControllerPersonnelView class
	/// <summary>
	/// ISCControllerPersonnelView.
	/// </summary>
	[PersistentClass("ISCControllerPersonnelView", true)]
	[ClassDescription(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewDescription"), Serializable]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects"), System.Runtime.InteropServices.Guid("95b5cea1-731b-4b00-ab03-433ba9485ccf")]
	public class ISCControllerPersonnelView : DataServiceObject, IISCControllerPersonnelView
	{
		#region Constructors.

		/// <summary>
		/// Constructor.
		/// </summary>
		public ISCControllerPersonnelView() : 
				base()
		{
		}
		#endregion // Constructors.

		
		/// <summary>
		/// ClearanceObjectID property.
		/// </summary>
		/// <value>
		/// Sets and gets the ClearanceObjectID property.
		/// </value>
		[PersistentProperty("clearanceObjectid", DbType.Int32, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewClearanceObjectIDToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(Int32.MinValue,Int32.MaxValue)]
		public virtual System.Int32 ClearanceObjectID
		{	
			get 
			{
				// The value comes from the keyed store on the base class. When no value is
				// present, Int32.MinValue is returned instead, so callers must treat MinValue as
				// "no clearance" rather than as a real ID.
				object objValue = this["ClearanceObjectID"];
				
				if (objValue == null)
				{
					// Int32.MinValue is the "absent" marker here. The range validation above still
					// admits it, so a stored MinValue cannot be told apart from a missing one.
					return System.Int32.MinValue;
				}
				else
				{					
					// This unboxing cast needs the stored object to be exactly an Int32. A boxed
					// value of another numeric type would throw InvalidCastException.
					return (System.Int32) objValue;
				}
			}
			
			set 
			{
				this["ClearanceObjectID"] = value;	
			}
		}

		/// <summary>
		/// ControllerObjectID property.
		/// </summary>
		/// <value>
		/// Sets and gets the ControllerObjectID property.
		/// </value>
		[PersistentProperty("ControllerObjectID", DbType.Int32, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewControllerObjectIDToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(Int32.MinValue,Int32.MaxValue)]
		public virtual System.Int32 ControllerObjectID
		{	
			get 
			{
				// Same convention as ClearanceObjectID: a missing controller link reads back as
				// Int32.MinValue, never as zero.
				object objValue = this["ControllerObjectID"];
				
				if (objValue == null)
				{
					return System.Int32.MinValue;
				}
				else
				{					
					return (System.Int32) objValue;
				}
			}
			
			set 
			{
				this["ControllerObjectID"] = value;	
			}
		}

		/// <summary>
		/// PersonnelObjectID property.
		/// </summary>
		/// <value>
		/// Sets and gets the PersonnelObjectID property.
		/// </value>
		[PersistentProperty("PersonnelObjectID", DbType.Int32, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewPersonnelObjectIDToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(Int32.MinValue,Int32.MaxValue)]
		public virtual System.Int32 PersonnelObjectID
		{	
			get 
			{
				// A missing personnel link reads back as Int32.MinValue. Zero is returned only
				// when zero was actually stored.
				object objValue = this["PersonnelObjectID"];
				
				if (objValue == null)
				{
					return System.Int32.MinValue;
				}
				else
				{					
					return (System.Int32) objValue;
				}
			}
			
			set 
			{
				this["PersonnelObjectID"] = value;	
			}
		}

		/// <summary>
		/// PartitionID property.
		/// </summary>
		/// <value>
		/// Sets and gets the PartitionID property.
		/// </value>
		[PersistentProperty("PartitionID", DbType.Int32, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewPartitionIDToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(Int32.MinValue,Int32.MaxValue)]
		public virtual System.Int32 PartitionID
		{	
			get 
			{
				// A missing partition reads back as Int32.MinValue, the same marker the other ID
				// columns use.
				object objValue = this["PartitionID"];
				
				if (objValue == null)
				{
					return System.Int32.MinValue;
				}
				else
				{					
					return (System.Int32) objValue;
				}
			}
			
			set 
			{
				this["PartitionID"] = value;	
			}
		}

		/// <summary>
		/// PersonnelName property.
		/// </summary>
		/// <value>
		/// Sets and gets the PersonnelName property.
		/// </value>
		[PersistentProperty("PersonnelName", DbType.String, Size = 200, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewPersonnelNameToolTipText"), UserSelectable]
		public virtual System.String PersonnelName
		{	
			get 
			{
				// An absent name reads back as an empty string, never null. Callers therefore
				// cannot tell a stored empty name from a missing one.
				object objValue = this["PersonnelName"];
				
				if (objValue == null)
				{
					return "";
				}
				else
				{					
					return (System.String) objValue;
				}
			}
			
			set 
			{
				// A null assigned here is stored as is. Because of the getter's fallback, it later
				// reads back as "".
				this["PersonnelName"] = value;	
			}
		}

		/// <summary>
		/// PIN property.
		/// </summary>
		/// <value>
		/// Sets and gets the PIN property.
		/// </value>
		[PersistentProperty("PIN", DbType.Int32, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewPINToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(-2147483648,2147483647)]
		public virtual System.Int32 PIN
		{	
			get 
			{
				// The PIN column is nullable. A missing PIN reads back as Int32.MinValue, so any
				// check for "has a PIN" must compare against that value rather than against zero.
				object objValue = this["PIN"];
				
				if (objValue == null)
				{
					return System.Int32.MinValue;
				}
				else
				{					
					return (System.Int32) objValue;
				}
			}
			
			set 
			{
				this["PIN"] = value;	
			}
		}

		/// <summary>
		/// PersonnelDisabled property.
		/// </summary>
		/// <value>
		/// Sets and gets the PersonnelDisabled property.
		/// </value>
		[PersistentProperty("PersonnelDisabled", DbType.Boolean, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewPersonnelDisabledToolTipText"), UserSelectable]
		public virtual System.Boolean PersonnelDisabled
		{	
			get 
			{
				// This column is nullable. A null reads back as false, so an unknown disabled
				// state behaves the same as "not disabled".
				object objValue = this["PersonnelDisabled"];
				
				if (objValue == null)
				{
					return false;
				}
				else
				{					
					return (System.Boolean) objValue;
				}
			}
			
			set 
			{
				this["PersonnelDisabled"] = value;	
			}
		}

		/// <summary>
		/// AlternateShunt property.
		/// </summary>
		/// <value>
		/// Sets and gets the AlternateShunt property.
		/// </value>
		[PersistentProperty("AlternateShunt", DbType.Boolean, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewAlternateShuntToolTipText"), UserSelectable]
		public virtual System.Boolean AlternateShunt
		{	
			get 
			{
				// A null AlternateShunt reads back as false.
				object objValue = this["AlternateShunt"];
				
				if (objValue == null)
				{
					return false;
				}
				else
				{					
					return (System.Boolean) objValue;
				}
			}
			
			set 
			{
				this["AlternateShunt"] = value;	
			}
		}

		/// <summary>
		/// Noticed property.
		/// </summary>
		/// <value>
		/// Sets and gets the Noticed property.
		/// </value>
		[PersistentProperty("Noticed", DbType.Boolean, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewNoticedToolTipText"), UserSelectable]
		public virtual System.Boolean Noticed
		{	
			get 
			{
				// A null Noticed reads back as false.
				object objValue = this["Noticed"];
				
				if (objValue == null)
				{
					return false;
				}
				else
				{					
					return (System.Boolean) objValue;
				}
			}
			
			set 
			{
				this["Noticed"] = value;	
			}
		}

		/// <summary>
		/// CredentialObjectID property.
		/// </summary>
		/// <value>
		/// Sets and gets the CredentialObjectID property.
		/// </value>
		[PersistentProperty("CredentialObjectID", DbType.Int32, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewCredentialObjectIDToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(Int32.MinValue,Int32.MaxValue)]
		public virtual System.Int32 CredentialObjectID
		{	
			get 
			{
				// A missing credential link reads back as Int32.MinValue, so a personnel row
				// without a credential shows that marker here.
				object objValue = this["CredentialObjectID"];
				
				if (objValue == null)
				{
					return System.Int32.MinValue;
				}
				else
				{					
					return (System.Int32) objValue;
				}
			}
			
			set 
			{
				this["CredentialObjectID"] = value;	
			}
		}

		/// <summary>
		/// Lost property.
		/// </summary>
		/// <value>
		/// Sets and gets the Lost property.
		/// </value>
		[PersistentProperty("Lost", DbType.Boolean, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewLostToolTipText"), UserSelectable]
		public virtual System.Boolean Lost
		{	
			get 
			{
				// A null Lost reads back as false. An unknown state is indistinguishable from a
				// card that is not lost.
				object objValue = this["Lost"];
				
				if (objValue == null)
				{
					return false;
				}
				else
				{					
					return (System.Boolean) objValue;
				}
			}
			
			set 
			{
				this["Lost"] = value;	
			}
		}

		/// <summary>
		/// Stolen property.
		/// </summary>
		/// <value>
		/// Sets and gets the Stolen property.
		/// </value>
		[PersistentProperty("Stolen", DbType.Boolean, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewStolenToolTipText"), UserSelectable]
		public virtual System.Boolean Stolen
		{	
			get 
			{
				// A null Stolen reads back as false, the same as a card that is not stolen.
				object objValue = this["Stolen"];
				
				if (objValue == null)
				{
					return false;
				}
				else
				{					
					return (System.Boolean) objValue;
				}
			}
			
			set 
			{
				this["Stolen"] = value;	
			}
		}

		/// <summary>
		/// Expired property.
		/// </summary>
		/// <value>
		/// Sets and gets the Expired property.
		/// </value>
		[PersistentProperty("Expired", DbType.Boolean, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewExpiredToolTipText"), UserSelectable]
		public virtual System.Boolean Expired
		{	
			get 
			{
				// A null Expired reads back as false. This flag is stored on its own and is not
				// derived from ExpirationDateTime.
				object objValue = this["Expired"];
				
				if (objValue == null)
				{
					return false;
				}
				else
				{					
					return (System.Boolean) objValue;
				}
			}
			
			set 
			{
				this["Expired"] = value;	
			}
		}

		/// <summary>
		/// CredentialDisabled property.
		/// </summary>
		/// <value>
		/// Sets and gets the CredentialDisabled property.
		/// </value>
		[PersistentProperty("CredentialDisabled", DbType.Boolean, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewCredentialDisabledToolTipText"), UserSelectable]
		public virtual System.Boolean CredentialDisabled
		{	
			get 
			{
				// A null CredentialDisabled reads back as false, the same as an enabled
				// credential.
				object objValue = this["CredentialDisabled"];
				
				if (objValue == null)
				{
					return false;
				}
				else
				{					
					return (System.Boolean) objValue;
				}
			}
			
			set 
			{
				this["CredentialDisabled"] = value;	
			}
		}

		/// <summary>
		/// CardNumber property.
		/// </summary>
		/// <value>
		/// Sets and gets the CardNumber property.
		/// </value>
		[PersistentProperty("CardNumber", DbType.Decimal, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewCardNumberToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(0,Int64.MaxValue)]
		public virtual System.Decimal CardNumber
		{	
			// The card number is held as a decimal to match the DbType.Decimal column, while
			// validation limits entered values to 0 through Int64.MaxValue.
			get 
			{
				object objValue = this["CardNumber"];
				
				if (objValue == null)
				{
					// Decimal.MinValue lies far below the validated range, so it cannot collide
					// with a real card number and marks a missing value.
					return System.Decimal.MinValue;
				}
				else
				{					
					return (System.Decimal) objValue;
				}
			}
			
			set 
			{
				this["CardNumber"] = value;	
			}
		}

		/// <summary>
		/// FacilityCode property.
		/// </summary>
		/// <value>
		/// Sets and gets the FacilityCode property.
		/// </value>
		[PersistentProperty("FacilityCode", DbType.Int64, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewFacilityCodeToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(Int64.MinValue,Int64.MaxValue)]
		public virtual System.Int64 FacilityCode
		{	
			get 
			{
				// A missing facility code reads back as Int64.MinValue. The validation range
				// includes that value, so a stored MinValue looks the same as an absent one.
				object objValue = this["FacilityCode"];
				
				if (objValue == null)
				{
					return System.Int64.MinValue;
				}
				else
				{					
					return (System.Int64) objValue;
				}
			}
			
			set 
			{
				this["FacilityCode"] = value;	
			}
		}

		/// <summary>
		/// IssueCode property.
		/// </summary>
		/// <value>
		/// Sets and gets the IssueCode property.
		/// </value>
		[PersistentProperty("IssueCode", DbType.Int32, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewIssueCodeToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(-2147483648,2147483647)]
		public virtual System.Int32 IssueCode
		{	
			get 
			{
				// A missing issue code reads back as Int32.MinValue.
				object objValue = this["IssueCode"];
				
				if (objValue == null)
				{
					return System.Int32.MinValue;
				}
				else
				{					
					return (System.Int32) objValue;
				}
			}
			
			set 
			{
				this["IssueCode"] = value;	
			}
		}

		/// <summary>
		/// ActivationDateTime property.
		/// </summary>
		/// <value>
		/// Sets and gets the ActivationDateTime property.
		/// </value>
		[PersistentProperty("ActivationDateTime", DbType.DateTime, IsIndex = false, DateTimeKind=DateTimeKind.Utc), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewActivationDateTimeToolTipText"), UserSelectable]
		public virtual System.DateTime ActivationDateTime
		{	
			get 
			{
				// The stored value is returned unchanged. The setter has already converted it to
				// UTC, matching the DateTimeKind.Utc declared on the column.
				object objValue = this["ActivationDateTime"];
				
				if (objValue == null)
				{
					// When no value is stored, PlatformValues.MinDate is returned instead of
					// default(DateTime). Callers should compare against that constant to detect
					// "no activation date".
					return PlatformValues.MinDate;
				}
				else
				{					
					return (System.DateTime) objValue;
				}
			}
			
			set 
			{
			// Conversion happens before storing so the column always holds UTC. A value with Kind
			// Local or Unspecified is treated as local time and shifted. For example, 10:00 local
			// at UTC+2 is stored as 08:00. A value already of Kind Utc is left unchanged.
			value = value.ToUniversalTime();
				this["ActivationDateTime"] = value;	
			}
		}

		/// <summary>
		/// ExpirationDateTime property.
		/// </summary>
		/// <value>
		/// Sets and gets the ExpirationDateTime property.
		/// </value>
		[PersistentProperty("ExpirationDateTime", DbType.DateTime, IsIndex = false, DateTimeKind=DateTimeKind.Utc), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewExpirationDateTimeToolTipText"), UserSelectable]
		public virtual System.DateTime ExpirationDateTime
		{	
			get 
			{
				// The stored value is returned as UTC. Convert it back to local time only for
				// display.
				object objValue = this["ExpirationDateTime"];
				
				if (objValue == null)
				{
					// A missing expiration reads back as PlatformValues.MinDate. Any expiry
					// comparison must handle this marker, or it will look like a date long in the
					// past.
					return PlatformValues.MinDate;
				}
				else
				{					
					return (System.DateTime) objValue;
				}
			}
			
			set 
			{
			// Normalised to UTC before storing, for the same reason as ActivationDateTime. Both
			// dates must share a time base for range comparisons to hold.
			value = value.ToUniversalTime();
				this["ExpirationDateTime"] = value;	
			}
		}

		/// <summary>
		/// CHUID property.
		/// </summary>
		/// <value>
		/// Sets and gets the CHUID property.
		/// </value>
		[PersistentProperty("CHUID", DbType.String, Size = 100, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewCHUIDToolTipText"), UserSelectable]
		public virtual System.String CHUID
		{	
			get 
			{
				// An absent CHUID reads back as an empty string. The column is nullable and
				// limited to 100 characters.
				object objValue = this["CHUID"];
				
				if (objValue == null)
				{
					return "";
				}
				else
				{					
					return (System.String) objValue;
				}
			}
			
			set 
			{
				this["CHUID"] = value;	
			}
		}

		/// <summary>
		/// AccessType property.
		/// </summary>
		/// <value>
		/// Sets and gets the AccessType property.
		/// </value>
		[PersistentProperty("AccessType", DbType.Int16, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewAccessTypeToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(Int16.MinValue,Int16.MaxValue)]
		public virtual System.Int32 AccessType
		{	
			get 
			{
				// The getter converts the stored value to Int32. A missing value reads back as
				// Int32.MinValue.
				object objValue = this["AccessType"];
				
				if (objValue == null)
				{
					return System.Int32.MinValue;
				}
				else
				{					
					return Convert.ToInt32(objValue);
				}
			}
			
			set 
			{
				// The value is narrowed to Int16 to match the DbType.Int16 column. In an unchecked
				// context, values outside the Int16 range wrap instead of failing. For example,
				// 40000 becomes -25536. The validation attribute limits entry to the Int16 range.
				this["AccessType"] = (System.Int16) value;	
			}
		}

		/// <summary>
		/// CHUIDFormatID property.
		/// </summary>
		/// <value>
		/// Sets and gets the CHUIDFormatID property.
		/// </value>
		[PersistentProperty("CHUIDFormatID", DbType.Int32, Nullable=true, IsIndex = false), ToolTipText(typeof(ISCControllerPersonnelView), "ISCControllerPersonnelViewCHUIDFormatIDToolTipText"), UserSelectable]
		[ControlIntegerRangeValidation(-2147483648,2147483647)]
		public virtual System.Int32 CHUIDFormatID
		{	
			get 
			{
				// A missing CHUID format reads back as Int32.MinValue.
				object objValue = this["CHUIDFormatID"];
				
				if (objValue == null)
				{
					return System.Int32.MinValue;
				}
				else
				{					
					return (System.Int32) objValue;
				}
			}
			
			set 
			{
				this["CHUIDFormatID"] = value;	
			}
		}
	}
	#endregion

} //end of root namespace
