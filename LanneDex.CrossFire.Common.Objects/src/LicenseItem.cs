using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Resources;

using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
namespace LanneDex.CrossFire.Common.Objects
{
	// NOTE: The GuidAttribute value should be changed for each new persistent object when 
	//       it has been inherited from another persistent object!!
	[Guid("4e43efab-bf17-4438-bfd5-ff877fcdc559")]
	[PersistentClass("LicenseItem", false)]
	[ClassDescription(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemDescription")]
	[DataContract( Namespace = "LanneDex.CrossFire.Common.Objects" )]
	public class LicenseItem : DataServiceObject, ILicenseItem
	{
		#region signature logic


		/// <summary>
		/// This is a data member, so the result of the check travels with the serialized object. It
		/// is not recomputed on the receiving side.
		/// </summary>
		[DataMember]
		private bool _SignatureIsValid;

		/// <summary>
		/// This reports the result of the last Validate or Initialize. It does not recompute the
		/// signature.
		/// </summary>
		public bool IsSignatureValid()
		{			
			return _SignatureIsValid; 
		}

		/// <summary>
		/// Signs the entry each time it is validated. Any change to the signed fields or to the
		/// parent needs a new signature.
		/// </summary>
		protected override void Validate()
		{
			if (Aggregate != null)
			{
				// ParentID is taken from the first value of the aggregate's key before signing.
				// This ties the signature to the current parent, so moving the entry to another
				// parent makes the old signature fail the check.
				ParentID = (int)((object[])((ObjectIdentifier)Aggregate.ObjectKey).Values)[0];
			}

			var signatureProvider = EnterpriseAuthorizationService.CurrentDataSignatureProvider;
            // With no provider, neither Signature nor _SignatureIsValid changes, so the object
            // keeps whatever state it had before.
            if (signatureProvider != null)
			{
				// The signed text joins the fields with no separator, in this order: ClassType,
				// UserValue, Name, LicenseValue, ParentID. For example, UserValue 5, Name "Doors",
				// LicenseValue 10 and ParentID 3 give ClassType followed by "5Doors103".
				// Initialize rebuilds this same string to check the signature, so the field order
				// and formatting must match there exactly.
				var plainText = ClassType + UserValue.ToString() + Name + LicenseValue.ToString() + ParentID.ToString();
				Signature = signatureProvider.Sign(plainText);
				// The flag is set right after signing, so a freshly saved item reads as valid
				// without being rehashed.
				_SignatureIsValid = true;
			}
		}

		/// <summary>
		/// Checks the stored signature against the current field values when the item is loaded.
		/// </summary>
		protected override void Initialize(bool loadAggregateCollection)
		{
			if (Signature != null)
			{
				var signatureProvider = EnterpriseAuthorizationService.CurrentDataSignatureProvider;
				
				// Reset first so the item reads as invalid whenever no provider is available to
				// check the stored signature.
				_SignatureIsValid = false;

				if (signatureProvider != null)
				{
					var plainText = ClassType + UserValue.ToString() + Name + LicenseValue.ToString() + ParentID.ToString();
					// This must build exactly the same string as Validate, or every stored
					// signature will fail to check. An unset int field adds "-2147483648" here,
					// because its getter returns Int32.MinValue.
					_SignatureIsValid = signatureProvider.Rehash(plainText, Signature);
				}
			}
			else
			{
				// An item that was never signed always reads as invalid.
				_SignatureIsValid = false;
			}
		}

		#endregion

		/// <summary>
		/// Rewrites the base audit record so that it is logged against the aggregate (parent)
		/// object. The item's own identity is moved into the secondary slots.
		/// </summary>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			object[] auditInfo
				= base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			// When the base class produces no audit record, none is produced here either.
			if (auditInfo == null)
			{
				return null;
			}
			
			try
			{
				if (Aggregate == null)
				{
					// this is for an audit delete only!
					return auditInfo;
				}

				// This read can throw. The catch blocks below handle DataServiceException by
				// returning unmodified base audit info, and handle XML, invalid-operation and
				// argument errors by returning null.
				string aggregateName = (string)Aggregate.Property["Name"];
				
				// switch the VisibleInterfaceName, VisibleInterfaceID and VisibleInterfaceGUID 
				// from the component to the component interface
				auditInfo[16] = auditInfo[13];
				// The component's name, ID and GUID (slots 13, 11, 12) and slot 19 are copied into
				// slots 16, 14, 15 and 20. This must happen before slots 11 to 13 and 19 are
				// overwritten below, or the original values are lost.
				auditInfo[14] = auditInfo[11];
				auditInfo[15] = auditInfo[12];
				auditInfo[20] = auditInfo[19];
				
				// enter ComponentInterface GUID in the VisibleInterfaceName, VisibleInterfaceID and VisibleInterfaceGUID 
				// since we are doing the audit logging for the aggregate object
				auditInfo[11] = Aggregate.ObjectKey.ClassType.FullName;
				// This cast assumes the aggregate key is an ObjectIdentifier. Validate makes the
				// same assumption.
				auditInfo[12] = ((ObjectIdentifier)Aggregate.ObjectKey).Guid;
				auditInfo[13] = aggregateName;

				// If PartitionID is present in Aggregate
				if (Aggregate.Property.Contains("PartitionID"))
				{
					// When the aggregate has no PartitionID, slot 19 keeps its earlier value,
					// which was already copied to slot 20.
					auditInfo[19] = (int)Aggregate.Property["PartitionID"];
				}


				// Slot 16 now holds the component name copied above. When that name is empty, the
				// item's own ObjectID is used in its place, and a different journal format id is
				// chosen.
				if (auditInfo[16] != null && ((string)auditInfo[16]).Length > 0)
				{
					auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000100);
				}
				else
				{
					auditInfo[16] = ObjectID.ToString();
					auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000101);
				}
				// The License object is volatile and can be 
				// changed without the user knowing so don't 
				// assume that the user agent is the same.
				auditInfo[9] = Guid.Empty;
			}
			catch (DataServiceException)
			{
				// this is for an audit create!
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}
			catch (XmlException)
			{ // catch the case where an XML file is being read from
				// Just exit so that we can load.
				return null;
			}
			catch (InvalidOperationException)
			{
				// catch the case where an XML file is being read from
				// Just exit so that we can load.
				return null;
			}
			catch (ArgumentException)
			{
				// catch the case where an XML file is being read from
				// Just exit so that we can load.
				return null;
			}

			return auditInfo;
		}
				
		#region Constructors
		public LicenseItem()
			: base()
		{
		}
		#endregion

		#region Public read/write properties

		/// <summary>
		/// Gets the LicenseItems unique identifier. This is the identifier for the object.
		/// SQL type Int32
		/// Validation rule: Range from 1 to 2147483647
		/// </summary>
		/// <value>The LicenseItem identifier.</value>
		[PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemObjectIDToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				object objectID = this["ObjectID"];
				if (objectID == null)
				{
					// Int32.MinValue marks an unset value. It lies outside the validation range of
					// 1 to int.MaxValue, so it cannot be mistaken for a real id.
					return Int32.MinValue;
				}
				else
				{
					return (int)objectID;
				}
			}
		}
		/// <summary>
		/// Gets or sets the name of the license item.
		/// SQL type String
		/// Validation rule: Size 100
		/// </summary>
		/// <value>The name.</value>
		[PersistentProperty("Name", System.Data.DbType.String, Size = 100, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemNameToolTipText")]
		[UserSelectable(UserSelectableParams.CreateColumn)]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Name
		{
			get
			{
				object Name = this["Name"];
				if (Name == null)
				{
					return "";
				}
				else
				{
					return (string)Name;
				}
			}
			set
			{
				this["Name"] = value;
			}
		}
		/// <summary>
		/// Gets or sets whether the license item is protected.
		/// SQL type Boolean
		/// </summary>
		/// <value>The protected flag.</value>
		[PersistentProperty("Protected", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemProtectedToolTipText")]
		[UserSelectable(UserSelectableParams.CreateColumn)]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool Protected
		{
			get
			{
				object Protected = this["Protected"];
				if (Protected == null)
				{
					return false;
				}
				else
				{
					return ((bool)Protected);
				}
			}
			set
			{
				this["Protected"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the time of the last modification.
		/// SQL type DateTime
		/// </summary>
		/// <value>The last modified time.</value>
		[PersistentProperty("LastModifiedTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemLastModifiedTimeToolTipText")]
		[UserSelectable(UserSelectableParams.CreateColumn)]
		[Configurable(ConfigurableParams.ViewColumn)]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		[DynamicView(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), DynamicViewColumnType.CreateAndView, DateTimeKind = DateTimeKind.Local)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object LastModifiedTime = this["LastModifiedTime"];
				if (LastModifiedTime == null)
				{
					// An unset time reads as PlatformValues.MinDate, not as DateTime.MinValue.
					return PlatformValues.MinDate;
				}
				else
				{
					return (DateTime)LastModifiedTime;
				}
			}
			set
			{
				// Value coming from the server is sent in local format.  We need to convert it to UTC.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the globally unique identifier of the license item.
		/// SQL type Guid
		/// </summary>
		/// <value>The GUID.</value>
		[PersistentProperty("GUID", System.Data.DbType.Guid, AutoGenerated = true, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemGUIDToolTipText")]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		public virtual Guid GUID
		{
			get
            {
				object GUID = this["GUID"];
				if (GUID == null)
				{
					return Guid.Empty;
				}
				else
				{
					return (Guid)GUID;
				}
			}
			set
			{
				this["GUID"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the identifier of the last modifier.
		/// SQL type Int32
		/// Validation rule: Range from 1 to 2147483647
		/// </summary>
		/// <value>The last modified by identifier.</value>
		[PersistentProperty("LastModifiedByID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemLastModifiedByIDToolTipText")]
		[Configurable(ConfigurableParams.ViewColumn)]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual int LastModifiedByID
		{
			get
			{
				object LastModifiedByID = this["LastModifiedByID"];
				if (LastModifiedByID == null)
				{
					return Int32.MinValue;
				}
				else
				{
					return (int)LastModifiedByID;
				}
			}
			set
			{
				this["LastModifiedByID"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the licensed value.
		/// SQL type Int32
		/// Validation rule: Range from 0 to 2147483647
		/// </summary>
		/// <value>The license value.</value>
		[PersistentProperty("LicenseValue", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemLicenseValueToolTipText")]
		[UserSelectable(UserSelectableParams.CreateColumn)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation( 0, int.MaxValue )]
		public virtual int LicenseValue
		{
			get
			{
				object LicenseValue = this["LicenseValue"];
				if (LicenseValue == null)
				{
					// Int32.MinValue marks an unset value. If the item is signed while the value
					// is unset, this number becomes part of the signed text.
					return Int32.MinValue;
				}
				else
				{
					return (int)LicenseValue;
				}
			}
			set
			{
				this["LicenseValue"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the identifier of the parent object.
		/// SQL type Int32
		/// Validation rule: Range from 1 to 2147483647
		/// </summary>
		/// <value>The parent identifier.</value>
		[PersistentProperty("ParentID", System.Data.DbType.Int32, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemParentIDToolTipText")]
		[Configurable(ConfigurableParams.ViewColumn)]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		[ControlIntegerRangeValidation( 1, int.MaxValue )]
		public virtual int ParentID
		{
			get
			{
				object ParentID = this["ParentID"];
				if (ParentID == null)
				{
					// An unset parent gives Int32.MinValue. Validate overwrites it from the
					// aggregate when one is present.
					return Int32.MinValue;
				}
				else
				{
					return (int)ParentID;
				}
			}
			set
			{
				this["ParentID"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the user value.
		/// SQL type Int32
		/// Validation rule: Range from 0 to 2147483647
		/// </summary>
		/// <value>The user value.</value>
		[PersistentProperty("UserValue", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemUserValueToolTipText")]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation( 0, int.MaxValue )]
		public virtual int UserValue
		{
			get
			{
				object UserValue = this["UserValue"];
				if (UserValue == null)
				{
					return Int32.MinValue;
				}
				else
				{
					return (int)UserValue;
				}
			}
			set
			{
				this["UserValue"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the description of the license item.
		/// SQL type String
		/// Validation rule: Size 500
		/// </summary>
		/// <value>The description.</value>
		[PersistentProperty("Description", System.Data.DbType.String, Size = 500, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemDescriptionToolTipText")]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = false)]
		public virtual string Description
		{
			get
			{
				object Description = this["Description"];
				if (Description == null)
				{
					return "";
				}
				else
				{
					return (string)Description;
				}
			}
			set
			{
				this["Description"] = value;
            }
		}
		/// <summary>
		/// Gets or sets the signature of the license item.
		/// SQL type Binary
		/// </summary>
		/// <value>The signature.</value>
		[PersistentProperty("Signature", System.Data.DbType.Binary, Size = 1024, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.LicenseItem), "LicenseItemSignatureToolTipText")]
		[NoAuditDetailAttribute(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.ViewAudit | NoAuditDetailAttributeOptions.ChangeAudit)]
		public virtual byte[] Signature
		{
			get
			{
				object o = this["Signature"];
				// This returns null when no signature is stored. Initialize treats that case as an
				// invalid signature.
				return (byte[])o;
			}
			set
			{
				this["Signature"] = value;
			}
		}
		#endregion
	}
}
