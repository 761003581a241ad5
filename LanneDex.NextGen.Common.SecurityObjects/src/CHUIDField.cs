using System;
using System.Data;
using System.Collections;
using System.Xml;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using System.Runtime.InteropServices;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Custom CCURE CHUID Field
	/// </summary>
	[PersistentClass("CHUIDField", false)]
	[ClassDescription(typeof(CHUIDField), "CHUIDFieldDescription")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[Guid("0d98d802-7f22-45d5-aae5-0afbaaf95eff")]
	public class CHUIDField : DataServiceObject, ICHUIDField
	{

		/// <summary>
		/// Overridden property to deal with soap data contracts across boundaries which do not
		/// detect the new and modified members as serializable
		/// </summary>
		[DataMember]
		private string _chuidFormatName;

		/// <summary>
		/// Overridden property to deal with soap data contracts across boundaries which do not
		/// detect the new and modified members as serializable
		/// </summary>
		[DataMember]
		private bool _noAuditing;

		/// <summary>
		/// Property to check if Auditing should not be done.
		/// </summary>
		[UserSelectable(UserSelectableParams.NewObject)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public bool NoAuditing
		{
			get
			{
				return this._noAuditing;
			}

			set
			{
				this._noAuditing = value;
			}
		}

		/// <summary>
		/// Object validation
		/// </summary>
		protected override void Validate()
		{
			// Without an aggregate the parent format cannot be resolved, so the field is rejected
			// before any other check. Reading Aggregate here does not trigger the lookup that
			// Parent performs.
			if (this.Aggregate == null)
			{
				object[] objArray = new object[] { this.ObjectID };

				DataServiceException dataServiceException = new DataServiceException("UpdatingCHUIDFieldInvalid", typeof(CHUIDFormat));
				dataServiceException.ReasonCode = DataServiceLayerExceptionCode.InvalidSystemConfiguration;

				throw dataServiceException;
			}

			// Parent looks up the format by CHUIDFormatID when no aggregate is set; since
			// Aggregate is non-null here, it returns the aggregate cast to ICHUIDFormat, and then
			// the id and cached name are refreshed from it.
			if (this.Parent != null)
			{
				this.CHUIDFormatID = this.Parent.ObjectID;
				this._chuidFormatName = this.Parent.Name;
			}

            // The stored number is turned back into its enum name so the field name can be looked
            // up as "CredentialFieldId_<name>". A number with no matching member parses as the
            // digits themselves, giving a resource id such as "CredentialFieldId_42".
            var credProperty = Enum.Parse(typeof(CredentialFieldId), this.FieldNumber.ToString());

            string propertyDescription = credProperty.ToString();
            string toolTipResourceId = typeof(CredentialFieldId).Name + "_" + propertyDescription;
            // Name is always overwritten from resources, so any name set by a caller is replaced
            // on validation.
            this.Name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(CHUIDField), toolTipResourceId);


            int fieldPosition = (int)this.FieldNumber;
            
            // An unset FieldNumber reads as CustomField, so this also rejects fields whose number
            // was never assigned.
            if (this.FieldNumber == CredentialFieldId.CustomField)
            {
                object[] objArray = new object[] { this.Name };

                DataServiceException dataServiceException = new DataServiceException("InvalidCHUIDFormatField", typeof(CHUIDFormat));
                dataServiceException.ReasonCode = DataServiceLayerExceptionCode.InvalidSystemConfiguration;

                throw dataServiceException;
            }

            // Only field numbers 0 to 15 are accepted; for example, 16 fails with the number
            // passed as the message argument.
            if ((fieldPosition < 0) || (fieldPosition >= 16))
			{
				object[] objArray = new object[] { fieldPosition.ToString() };

				DataServiceException dataServiceException = new DataServiceException("InvalidCHUIDFormatFieldId", typeof(CHUIDFormat), objArray);
				dataServiceException.ReasonCode = DataServiceLayerExceptionCode.InvalidSystemConfiguration;

				throw dataServiceException;
			}
		}

		/// <summary>
		/// Get CHUIDField audit information.
		/// </summary>
		/// <param name="messageType">Audit message type</param>
		/// <param name="args">PropertyChangedEventArgs</param>
		/// <param name="noAuditDetailList">Hashtable with properties that are not to be added in audit message detail</param>
		/// <param name="auditProperties">Hashtable with property names that are to be used in audit message detail</param>
		/// <param name="enableFieldAudit">For a fixed message type, this tells if the message is enabled for audit</param>
		/// <param name="enableNoDetailAudit">For a fixed message type, this tells if the message with no detail can be audited</param>
		/// <param name="reserved">Object reserved for future use</param>
		/// <returns>Array of CHUIDField object fields audit information or Null if failed.</returns>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// When auditing is switched off no record is produced at all.
			if (_noAuditing)
				return null;
			// The base call is made with false as the reserved argument; the fallback in the
			// DataServiceException handler passes the caller's value instead.
			object[] recordInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);

            if (recordInfo == null)
				return null;

			try
			{
                // The name cached during validation is used when no parent is reachable; null is
                // turned into an empty string so the length check cannot throw.
                string parentName = this._chuidFormatName;
				ObjectKey parentKey = null;

				if (parentName == null)
					parentName = "";
				int parentPartitionID = 0;

				// With a parent present its live name, key and partition replace the cached name.
				if (this.Parent != null)
				{
					parentName = this.Parent.Name;
						parentKey = this.Parent.ObjectKey;
						parentPartitionID = this.Parent.PartitionID;
				}
				else if (parentKey != null)
				{
					if (parentKey.Tag.ContainsKey("PartitionID"))
						parentPartitionID = (int)parentKey.Tag["PartitionID"];
				}

				// Without both a parent key and a non-empty name the base record is returned
				// unchanged.
				if ((parentKey == null) || (parentName.Length == 0))
					return recordInfo;

				// The field's own name, type, guid and partition move to the secondary slots
				// before the primary slots are overwritten with the parent's details; reversing
				// the order would lose them.
				recordInfo[(int)AuditLogMessageItems.SecondaryObjectName] = recordInfo[(int)AuditLogMessageItems.PrimaryObjectName];
				recordInfo[(int)AuditLogMessageItems.SecondaryObjectType] = recordInfo[(int)AuditLogMessageItems.PrimaryObjectType];
				recordInfo[(int)AuditLogMessageItems.SecondaryObjectIdentity] = recordInfo[(int)AuditLogMessageItems.PrimaryObjectIdentity];
				recordInfo[(int)AuditLogMessageItems.SecondaryPartitionID] = recordInfo[(int)AuditLogMessageItems.PrimaryPartitionID];
				recordInfo[(int)AuditLogMessageItems.PrimaryObjectType] = parentKey.ClassType.FullName;
				recordInfo[(int)AuditLogMessageItems.PrimaryObjectIdentity] = parentKey.Guid;
                recordInfo[(int)AuditLogMessageItems.PrimaryObjectName] = parentName;
				// A partition id of 0 or less keeps the partition values the base record already
				// held.
				if (parentPartitionID > 0)
				{
					recordInfo[(int)AuditLogMessageItems.PrimaryPartitionID] = parentPartitionID;
					recordInfo[(int)AuditLogMessageItems.PartitionID] = parentPartitionID;
				}
				// Uses the fixed id 1000101 together with the message type.
				recordInfo[(int)AuditLogMessageItems.FormatterID] = JournalFormatObjects.FormatId(messageType, 1000101);
				//Null out the Transaction ID
				recordInfo[(int)AuditLogMessageItems.IncidentGUID] = Guid.Empty;
			}
			catch (DataServiceException)
			{
				// If gathering parent details fails with a data service error, a plain record from
				// the base class is returned instead.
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
			return recordInfo;
		}

		/// <summary>
		/// Returns CHUIDField name
		/// </summary>
		/// <returns>CHUIDField name</returns>
		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// Copies CHUIDField properties from one instance to the another
		/// </summary>
		/// <param name="newObject">Object instance into properties to be copied to</param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			// newObject must implement ICHUIDField, or the cast yields null and the first
			// assignment throws.
			LanneDex.NextGen.Common.SecurityObjectDefinitions.ICHUIDField customField = newObject as LanneDex.NextGen.Common.SecurityObjectDefinitions.ICHUIDField;
			// Only the length, number, order and position are copied; the name, enabled flag,
			// parent id and auditing flag are left as they are.
			customField.FieldLength = this.FieldLength;
			customField.FieldNumber = this.FieldNumber;

			customField.FieldOrder = this.FieldOrder;
			customField.FieldPosition = this.FieldPosition;
		}

		/// <summary>
		/// Parent CHUIDFormat Object
		/// </summary>
		public ICHUIDFormat Parent
		{
			get
			{
				// The parent format is fetched once by CHUIDFormatID and cached in Aggregate for
				// later calls.
				if (this.Aggregate == null)
					this.Aggregate = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(CHUIDFormat), new object[] { this.CHUIDFormatID }, false)) as LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject;

				return this.Aggregate as ICHUIDFormat;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CHUIDField()
		{
		}

		/// <summary>
		/// Implementation of ObjectID property of ICHUIDField.
		/// ObjectID
		/// Data Type: int
		/// Unique id of the object
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldObjectIDToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				// Each getter returns a sentinel when the value is unset: int.MinValue for
				// numbers, CustomField, false, an empty string or an all-zero Guid.
				object result = this["ObjectID"];

				if (result == null)
				{
					return int.MinValue;
				}

				return (int)result;
			}
		}
		/// <summary>
		/// Implementation of CHUIDFormatID property of ICHUIDField.
		/// CHUIDFormatID
		/// Data Type: int
		/// Identifier of the parent CHUIDFormat.
		/// </summary>
		[PersistentProperty("CHUIDFormatID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldCHUIDFormatIDToolTipText")]
		[Configurable(ConfigurableParams.NewObject)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual int CHUIDFormatID
		{
			get
			{
				object result = this["CHUIDFormatID"];

				if (result == null)
				{
					return int.MinValue;
				}

				return (int)result;
			}
			set
			{
				this["CHUIDFormatID"] = value;
			}
		}
		/// <summary>
		/// Implementation of FieldLength property of ICHUIDField.
		/// FieldLength
		/// Data Type: int
		/// </summary>
		[PersistentProperty("FieldLength", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldFieldLengthToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int FieldLength
		{
			get
			{
				object result = this["FieldLength"];

				if (result == null)
				{
					return int.MinValue;
				}

				return (int)result;
			}
			set
			{
				this["FieldLength"] = value;
			}
		}
		/// <summary>
		/// Implementation of FieldOrder property of ICHUIDField.
		/// FieldOrder
		/// Data Type: int
		/// The order of the field
		/// </summary>
		[PersistentProperty("FieldOrder", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldFieldOrderToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int FieldOrder
		{
			get
			{
				object result = this["FieldOrder"];

				if (result == null)
				{
					return int.MinValue;
				}

				return (int)result;
			}
			set
			{
				this["FieldOrder"] = value;
			}
		}
		/// <summary>
		/// Implementation of FieldPosition property of ICHUIDField.
		/// FieldPosition
		/// Data Type: int
		/// The absolute position of the field in the CHUID credential format
		/// </summary>
		[PersistentProperty("FieldPosition", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldFieldPositionToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int FieldPosition
		{
			get
			{
				object result = this["FieldPosition"];

				if (result == null)
				{
					return int.MinValue;
				}

				return (int)result;
			}
			set
			{
				this["FieldPosition"] = value;
			}
		}
		/// <summary>
		/// Implementation of FieldNumber property of ICHUIDField.
		/// FieldNumber
		/// Data Type: CredentialFieldId
		/// The index of CredentialFieldId
		/// </summary>
		[PersistentProperty("FieldNumber", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldFieldNumberToolTipText")]
		public virtual CredentialFieldId FieldNumber
		{
            get
            {
                object result = this["FieldNumber"];

                if (result == null)
                {
                    return CredentialFieldId.CustomField;
                }

                return (CredentialFieldId)result;
            }
            set
            {
                // The enum is stored as its integer value to match the Int32 column; the getter
                // casts it back.
                this["FieldNumber"] = (int)value;
            }
        }
		/// <summary>
		/// Implementation of Enabled property of ICHUIDField.
		/// Enabled
		/// Data Type: bool
		/// </summary>
		[PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldEnabledToolTipText")]
		public virtual bool Enabled
		{
			get
			{
				object result = this["Enabled"];

				if (result == null)
				{
					return false;
				}

				return (bool)result;
			}
			set
			{
				this["Enabled"] = value;
			}
		}
		/// <summary>
		/// Implementation of Name property of ICHUIDField.
		/// Name
		/// Data Type: String
		/// The name of the field
		/// </summary>
		[PersistentProperty("Name", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldNameToolTipText")]
		public virtual string Name
		{
			get
			{
				object result = this["Name"];

				if (result == null)
				{
					return "";
				}

				return (string)result;
			}
			set
			{
				this["Name"] = value;
			}
		}
		/// <summary>
		/// Implementation of GUID property of ICHUIDField.
		/// GUID
		/// Data Type: Guid
		/// The unique ID
		/// </summary>
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(CHUIDField), "CHUIDFieldGUIDToolTipText")]
		public virtual Guid GUID
		{
			get
			{
				object result = this["GUID"];

				if (result == null)
				{
					return new Guid("00000000000000000000000000000000");
				}

				return (Guid)result;
			}
			set
			{
				this["GUID"] = value;
			}
		}
	}
}
