/*
 * Defines a stored record of magnetic card field settings: eight field flags, an include-all flag,
 * a separator flag, an offset, a card length, a card number and a result string. Each property
 * reads and writes a named slot through the base object's indexer, and each getter turns a null
 * slot into a fixed default such as false, an empty string or int.MinValue. On save, Validate
 * checks the name, offset, length and card number of a new object, but only the changed ones of a
 * modified object. A change to the include-all flag is also pushed onto all eight field flags.
 * Deleting the object first detaches it from the non-template readers that point to it.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;
 

    /// <summary>
    /// Persisted under the name AssaAbloyMagCardFields; all instance state lives in the base
    /// object's indexer slots behind the properties below, so the class declares no fields of its
    /// own.
    /// </summary>
    [DataContract(Namespace= "LanneDex.NextGen.Common.AssaAbloyObjects")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Both, ExistInDefaultPartitionOnly = true, ExistOnMAS = false)]
    [PersistentClass("AssaAbloyMagCardFields", false)]
    [ClassDescription(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsDescription")]
     [UserSelectable(UserSelectableParams.Selectable)]
     [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    public class AssaAbloyMagCardFields : DataServiceObject, IAssaAbloyMagCardFields
	{
		#region constants

		/// <summary>
		/// Inclusive bounds used both by ValidateOffset and by the range-validation attribute on
		/// Offset, so the attribute and the save-time check agree on 0 to 255.
		/// </summary>
		public const int MinOffsetValue = 0;
		public const int MaxOffsetValue = 255;

		/// <summary>
		/// Inclusive bounds shared by ValidateLength and the range-validation attribute on
		/// CardLength, again 0 to 255.
		/// </summary>
		public const int MinCardLengthValue = 0;
		public const int MaxCardLengthValue = 255;

		/// <summary>
		/// Character limit checked by ValidateMagCardNumber; the persisted column is declared with
		/// size 500, so strings of 256 to 500 characters fit the column but are rejected on save.
		/// </summary>
		public const int MaxMagCardNumberLength = 255;

		#endregion

		#region methods

        /// <summary>
        /// Returns the stored Name, which is the empty string when no name has been set.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

		/// <summary>
		/// Copies the configuration values onto another AssaAbloyMagCardFields and then lets the
		/// base class copy its own state; Name, GUID, FolderID, PartitionID and Template are not
		/// assigned in this method.
		/// </summary>
		public override void CopyTo(IDataServiceObject newObject)
		{
            AssaAbloyMagCardFields copy = newObject as AssaAbloyMagCardFields;
            // The as-cast above yields null for any other type, so this check has to run before
            // the first assignment through copy; a wrong type or a null argument ends in an
            // ArgumentException.
            if (!(newObject is AssaAbloyMagCardFields))
            {
                throw new ArgumentException("CopyTo of AssaAbloyMagCardField Object did not get an AssaAbloyMagCardFields Object passed in.");
            }

            copy.Description = this.Description;
            copy.Enabled = this.Enabled;

            // The include-all flag and the eight field flags are copied as they stand, so the copy
            // keeps the exact combination the source holds, even one where the flags disagree with
            // IncludeAllMagFields.
            copy.IncludeAllMagFields = this.IncludeAllMagFields;
            copy.MagField1 = this.MagField1;
            copy.MagField2 = this.MagField2;
            copy.MagField3 = this.MagField3;
            copy.MagField4 = this.MagField4;
            copy.MagField5 = this.MagField5;
            copy.MagField6 = this.MagField6;
            copy.MagField7 = this.MagField7;
            copy.MagField8 = this.MagField8;
            copy.IncludeSeperator = this.IncludeSeperator;

            copy.Offset = this.Offset;
            copy.CardLength = this.CardLength;
            copy.MagCardNumber = this.MagCardNumber;
		    copy.Result = this.Result;

            base.CopyTo(newObject);
        } //CopyTo

		/// <summary>
		/// Branches on State: a new object goes through every check, and a modified one only
		/// through the checks for properties recorded in ChangedPropertyDictionary. Each failing
		/// check throws a DataServiceException with ReasonCode ValidationFailed, which stops the
		/// checks after it. The currentOperator argument is not used here.
		/// </summary>
		protected override void Validate(IDataServiceObject currentOperator)
		{
			// Objects in any state other than New or Modified skip every check and the include-all
			// update below.
			if (State == ObjectState.New)
			{
                this.ValidateName();
				this.ValidateOffset();
				this.ValidateLength();
				this.ValidateMagCardNumber();
			}
			else if (State == ObjectState.Modified)
			{
				if (this.ChangedPropertyDictionary.ContainsKey("Name")) 
				{
					this.ValidateName();				
				}
                // Turning IncludeAllMagFields on sets all eight MagField flags to true, and
                // turning it off sets all eight to false, which also clears flags that were picked
                // one by one. The update goes through the client-server connection by ObjectKey
                // rather than through this object's own setters.
                if (this.ChangedPropertyDictionary.ContainsKey("IncludeAllMagFields"))
                {
                    // Names and values are paired by position, so both arrays must keep eight
                    // entries in the same order.
                    string[] propertyNames = new string[] {   "MagField1", "MagField2", "MagField3", "MagField4",
                                                              "MagField5", "MagField6", "MagField7", "MagField8" };
                    object[] newValues = this.IncludeAllMagFields == true ? new object[] { true, true, true, true, true, true, true, true } :
                                                                            new object[] { false, false, false, false, false, false, false, false };

                    LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UpdateObject(this.ObjectKey, propertyNames, newValues);
                }
				// Offset, CardLength and MagCardNumber are checked only when they changed, so an
				// edit to another property does not re-check a value already stored.
				if (this.ChangedPropertyDictionary.ContainsKey("Offset")) 
				{
					this.ValidateOffset();				
				}
                if (this.ChangedPropertyDictionary.ContainsKey("CardLength")) 
				{
					this.ValidateLength();				
				}
                if (this.ChangedPropertyDictionary.ContainsKey("MagCardNumber")) 
				{
					this.ValidateMagCardNumber();				
				}
			}
		} //Validate

        /// <summary>
        /// Readers are detached first, while Name and ObjectID can still be read from this object,
        /// and only then is the base deletion carried out.
        /// </summary>
        protected override void Delete()
        {
            this.RemoveReaderMagCardFieldReference();

            base.Delete();
        }

        /// <summary>
        /// Finds every reader whose MagCardFieldsID equals this ObjectID and whose Template flag is
        /// false, so template readers keep their reference. Each match has its ID cleared to 0,
        /// gets this object's Name in MagCardFieldsName, and is added to Container.
        /// </summary>
        private void RemoveReaderMagCardFieldReference()
        {
            IDataServiceCollection readers = ClientServerConnection.Instance.FindCollection(typeof(AssaAbloyReader), "MagCardFieldsID = ? AND Template = ?", new object[] { this.ObjectID, false }) as IDataServiceCollection;

            // A lookup result that is not an IDataServiceCollection becomes null through the cast,
            // and the method returns without touching any reader; an empty collection just skips
            // the loop.
            if (readers == null)
            {
                return;
            }

            foreach (AssaAbloyReader reader in readers)
            {
                if (reader != null)
                {
                    reader.MagCardFieldsID = 0;
                    reader.MagCardFieldsName = this.Name;
                    Container.Add(reader);
                }
            }
        }

		/// <summary>
		/// Fails if any stored AssaAbloyMagCardFields has exactly this Name. For example, saving a
		/// new object named "Lobby" while another record already has the name "Lobby" throws
		/// DuplicateNameUsed.
		/// </summary>
		private void ValidateName()
		{
			IDataServiceCollection objects = ClientServerConnection.Instance.FindCollection(typeof(AssaAbloyMagCardFields), @"Name= ?", new object[] { Name }) as IDataServiceCollection;

			// If the lookup gives no collection, the null-conditional yields null and the name
			// counts as free.
			AssaAbloyMagCardFields magCardField = objects?.FirstOrDefault() as AssaAbloyMagCardFields;

			if (magCardField != null)
			{
                // The found instance is needed only for the existence check, so it is disposed
                // before the exception leaves the method.
                magCardField.Dispose();
                throw new DataServiceException("DuplicateNameUsed", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
			}

		}

		/// <summary>
		/// Accepts 0 through 255 inclusive: 0 and 255 pass, while -1 or 256 throw OffsetInvalid. A
		/// null Offset slot reads as int.MinValue, so an unset offset also fails here.
		/// </summary>
		private void ValidateOffset()
		{
			if (this.Offset >= MinOffsetValue && this.Offset <= MaxOffsetValue)
			{
				return;
			}

            throw new DataServiceException("OffsetInvalid", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };

		} //ValidateOffset

		/// <summary>
		/// Same inclusive 0 to 255 rule for CardLength: 255 passes and 256 throws
		/// CardLengthInvalid. An unset length reads as int.MinValue and is rejected as well.
		/// </summary>
		private void ValidateLength()
		{
			if (this.CardLength >= MinCardLengthValue && this.CardLength <= MaxCardLengthValue)
			{
				return;
			}

            throw new DataServiceException("CardLengthInvalid", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };

		} //ValidateLength

		/// <summary>
		/// MagCardNumber never returns null because a null slot reads as the empty string, so
		/// Length can be read without a null check. An unset number passes with length 0, a
		/// 255-character number passes, and 256 characters throw MagCardNumberLengthInvalid.
		/// </summary>
		private void ValidateMagCardNumber()
		{
			if (this.MagCardNumber.Length <= MaxMagCardNumberLength)
			{
				return;
			}

            throw new DataServiceException("MagCardNumberLengthInvalid", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };

        } //ValidateMagCardNumber

		#endregion

		#region properties

		[PropertyCacheEnabled("PartitionID")]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsPartitionToolTipText")]
		[NoAuditDetail]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public ObjectKey PartitionKey
		{
			get
			{
				// Any PartitionID below 1, including the int.MinValue returned for an unset slot,
				// maps to a Partition key with ID 0, so the getter never returns null.
				if (this.PartitionID >= 1)
				{
					return new ObjectKey(typeof(Partition), this.PartitionID);
				}

				return new ObjectKey(typeof(Partition), 0);
			}
			set
			{
				// A null key, a null Values array, or a null first value all fall back to the
				// application server's default partition ID. Otherwise the first key value is
				// unboxed to int, so a first value of any other type throws InvalidCastException.
				if (value == null || value.Values?[0] == null)
				{
					this.PartitionID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					this.PartitionID = (int) value.Values[0];
				}
			}
		}

		//<DBPropertyDefinition>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, Nullable = false, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsObjectIDToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)] //should be ReadOnly
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ObjectID
		{
			get 
			{
				object value = this["ObjectID"];

				if (value == null)
				{
					 return int.MinValue;
				}
				
				return ((int)value);
			}
			//no setter as it is readonly
		}
		//Name [string - 100 Max]
		[PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsNameToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Name
		{
			// An unset name reads as the empty string, which is also what ToString returns and
			// what the duplicate-name query searches for.
			get 
			{
				object value = this["Name"];

				if (value == null)
				{
					 return string.Empty;
				}

				return ((string)value);
			}
			set { this["Name"] = value; }
		}
		//Description [string - 500 Max]
		[PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsDescriptionToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Description
		{
			get 
			{
				object value = this["Description"];

				if (value == null)
				{
					 return string.Empty;
				}

				return ((string)value);
			}
			set { this["Description"] = value; }
		}
		//GUID [Guid]
		[PersistentProperty("GUID",DbType.Guid,Nullable=false,IsIndex=false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsGUIDToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		public virtual System.Guid GUID
		{
			get 
			{
				object value = this["GUID"];

				if (value == null)
				{
					 return System.Guid.Empty;
				}

				return ((System.Guid)value);
			}
			set { this["GUID"] = value; }
		}
		//FolderID [int]
		[PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsFolderIDToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)] //should be ReadOnly
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int FolderID
		{
			get 
			{
				object value = this["FolderID"];

				if (value == null)
				{
					 return int.MinValue;
				}
				
				return ((int)value);
			}
			set { this["FolderID"] = value; }
		}
		//LastModifiedTime [datetime]
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsLastmodifiedTimeToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.Auditable)]
		[DynamicView(typeof(AssaAbloyAccessMode), DynamicViewColumnType.VisibleAndSortable, DateTimeKind = DateTimeKind.Local)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual System.DateTime LastModifiedTime
		{
			get 
			{
				object value = this["LastModifiedTime"];

				// An unset time reads as PlatformValues.MinDate rather than DateTime.MinValue.
				if (value == null)
				{
					 return PlatformValues.MinDate;
				}
				
				return ((System.DateTime)value);
			}
			set
			{
				// Values are converted to UTC to match the DateTimeKind.Utc column declaration:
				// ToUniversalTime leaves a Utc value unchanged, but treats a value of Kind Local
				// or Unspecified as local time and shifts it.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}
		//LastModifiedByID [int]
		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = false, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsLastModifiedByIDToolTipText")]
		[UserSelectable(UserSelectableParams.ReadOnly)] //should be ReadOnly
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int LastModifiedByID
		{
			get 
			{
				object value = this["LastModifiedByID"];

				if (value == null)
				{
					 return int.MinValue;
				}
				
				return ((int)value);
			}
			set { this["LastModifiedByID"] = value; }
		}
		//PartitionID [int]
		[PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsPartitionIDToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.Auditable)]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int PartitionID
		{
			// The int.MinValue returned for an unset slot is below 1, so PartitionKey turns it
			// into a key with ID 0.
			get 
			{
				object value = this["PartitionID"];

				if (value == null)
				{
					 return int.MinValue;
				}
				
				return ((int)value);
			}
			set { this["PartitionID"] = value; }
		}
		//Enabled [boolean]
		[PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsEnabledToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
		public virtual bool Enabled
		{
			get 
			{
				object value = this["Enabled"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["Enabled"] = value; }
		}
		//Template [boolean]
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsTemplateToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
		public virtual bool Template
		{
			get 
			{
				object value = this["Template"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["Template"] = value; }
		}

		//IncludeAllMagFields [boolean]
        [PersistentProperty("IncludeAllMagFields", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsIncludeAllMagFieldsToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool IncludeAllMagFields
		{
			// Not user-selectable; its effect is applied in Validate, where a change to it
			// rewrites all eight MagField flags to its value.
			get 
			{
				object value = this["IncludeAllMagFields"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["IncludeAllMagFields"] = value; }
		}

		//MagField1 [boolean]
        [PersistentProperty("MagField1", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagField1ToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MagField1
		{
			// MagField1 through MagField8 are independent flags with the same shape: each reads
			// false when its slot is null, and each is overwritten when IncludeAllMagFields
			// changes.
			get 
			{
				object value = this["MagField1"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["MagField1"] = value; }
		}
		//MagField2 [boolean]
        [PersistentProperty("MagField2", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagField2ToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MagField2
		{
			get 
			{
				object value = this["MagField2"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["MagField2"] = value; }
		}
		//MagField3 [boolean]
        [PersistentProperty("MagField3", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagField3ToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MagField3
		{
			get 
			{
				object value = this["MagField3"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["MagField3"] = value; }
		}
		//MagField4 [boolean]
        [PersistentProperty("MagField4", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagField4ToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MagField4
		{
			get 
			{
				object value = this["MagField4"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["MagField4"] = value; }
		}
		//MagField5 [boolean]
        [PersistentProperty("MagField5", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagField5ToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MagField5
		{
			get 
			{
				object value = this["MagField5"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["MagField5"] = value; }
		}
		//MagField6 [boolean]
        [PersistentProperty("MagField6", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagField6ToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MagField6
		{
			get 
			{
				object value = this["MagField6"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["MagField6"] = value; }
		}
		//MagField7 [boolean]
        [PersistentProperty("MagField7", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagField7ToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MagField7
		{
			get 
			{
				object value = this["MagField7"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["MagField7"] = value; }
		}
		//MagField8 [boolean]
        [PersistentProperty("MagField8", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagField8ToolTipText")]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MagField8
		{
			get 
			{
				object value = this["MagField8"];

				if (value == null)
				{
					 return false;
				}

				return ((bool)value);
			}
			set { this["MagField8"] = value; }
		}
        //IncludeSeperator [boolean]
        [PersistentProperty("IncludeSeperator", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsIncludeSeperatorToolTipText")]
        [UserSelectable(UserSelectableParams.Selectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool IncludeSeperator
        {
            get
            {
                object value = this["IncludeSeperator"];

                if (value == null)
                {
                    return false;
                }

                return ((bool)value);
            }
            set { this["IncludeSeperator"] = value; }
        }

        //Offset [int]
        [PersistentProperty("Offset", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsOffsetToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.Auditable | ConfigurableParams.SampleDataValue)]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
		[ControlIntegerRangeValidation(MinOffsetValue, MaxOffsetValue)]
		public virtual int Offset
		{
			// Unlike the boolean and string properties, an unset Offset reads as int.MinValue
			// rather than 0, and ValidateOffset rejects that value.
			get 
			{
				object value = this["Offset"];

				if (value == null)
				{
					 return int.MinValue;
				}
				
				return ((int)value);
			}
			set { this["Offset"] = value; }
		}
		//CardLength [int]
		[PersistentProperty("CardLength", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsCardLengthToolTipText")]
		[ConfigurableAttribute(ConfigurableParams.Auditable | ConfigurableParams.SampleDataValue)]
		[UserSelectable(UserSelectableParams.Selectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
		[ControlIntegerRangeValidation(MinCardLengthValue, MaxCardLengthValue)]
		public virtual int CardLength
		{
			// An unset CardLength likewise reads as int.MinValue and fails ValidateLength, even
			// though the persisted default is 0.
			get 
			{
				object value = this["CardLength"];

				if (value == null)
				{
					 return int.MinValue;
				}
				
				return ((int)value);
			}
			set { this["CardLength"] = value; }
		}
		//MagCardNumber [string - 500 Max]
		[PersistentProperty("MagCardNumber", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsMagCardNumberToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log)]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string MagCardNumber
		{
			// Marked read-only for users and sized 500 in the column, but ValidateMagCardNumber
			// allows at most 255 characters.
			get 
			{
				object value = this["MagCardNumber"];

				if (value == null)
				{
					 return string.Empty;
				}

				return ((string)value);
			}
			set { this["MagCardNumber"] = value; }
		}

		//Result [string - 500 Max]
		[PersistentProperty("Result", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(AssaAbloyMagCardFields), "AssaAbloyMagCardFieldsResultToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Log)]
		[UserSelectable(UserSelectableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Result
		{
			// Copied by CopyTo, but no check in this class validates it; a null slot reads as the
			// empty string.
			get 
			{
				object value = this["Result"];

				if (value == null)
				{
					 return string.Empty;
				}

				return ((string)value);
			}
			set { this["Result"] = value; }
		}
		//</DBPropertyDefinition>
		#endregion
	} //AssaAbloyMagCardFields
}
