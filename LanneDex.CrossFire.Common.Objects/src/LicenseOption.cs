/*
 * Represents one persisted license option. Its values live in the base object's keyed property
 * store, and when a value is unset the getter hands back a typed default. Validate signs a string
 * built from six of those values with QuickSignature and stores the result in Signature.
 * Initialize rebuilds the same string and asks the signer to check it against the stored bytes,
 * and IsSignatureValid reports the outcome of whichever of the two ran last. ObjectAuditInfo
 * reworks the base audit record so that, when the option has an aggregate, the record names the
 * aggregate and keeps the option's own details in later slots.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using ILicenseOption = LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption;
using LICENSE_OPTION_CATEGORY = LanneDex.CrossFire.Common.DataServiceLayer.LICENSE_OPTION_CATEGORY;
using ISignature = LanneDex.CrossFire.Common.Shared.ISignature;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Each property below maps one named column onto the indexer this[...] inherited from
    /// DataServiceObject. Most getters turn a missing value into a fixed default instead of
    /// throwing, so an unset field reads the same as one that holds that default.
    /// </summary>
    [ClassDescription(typeof(LicenseOption), "LicenseOptionDescription")]
    [PersistentClass("LicenseOption")]
    [Guid("4B53032F-CD4D-4653-A478-4F21390F4A93")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class LicenseOption : DataServiceObject, ILicenseOption
    {
        #region Private fields

        /// <summary>
        /// Holds the result of the last signing or signature check and stays false until Validate
        /// or Initialize sets it. As a DataMember it is carried along when the object is serialized
        /// through its data contract.
        /// </summary>
        [DataMember]
        private bool _SignatureIsValid = false;

        #endregion //Private fields
        #region Constructors

        /// <summary>
        /// Sets nothing. Until values are assigned or loaded, the getters return their defaults:
        /// ObjectID gives Int32.MinValue and Name gives an empty string.
        /// </summary>
        public LicenseOption()
        {
        }

        #endregion //Constructors

        #region Custom Code To Support IPropertyFilterEditing

        //Custom code: use enum for CategoryProperty to simplify filtering code.
        public LICENSE_OPTION_CATEGORY OptionCategory
        {
            // The cast does not check that the number is a defined enum member, so an unset
            // Category (Int32.MinValue) comes through as that raw value.
            get { return (LICENSE_OPTION_CATEGORY)Category; }
            set { Category = (int)value; }
        }

        #endregion


        #region Signature Code

        /// <summary>
        /// Only reads the stored flag and does not recompute anything, so edits made after Validate
        /// or Initialize are not reflected until one of them runs again.
        /// </summary>
        public bool IsSignatureValid()
        {
            return _SignatureIsValid;
        }

        //Create a signature
        protected override void Validate()
        {

            ISignature lSigner = new QuickSignature();

            if (lSigner != null)
            {
                // The signed text is the six values joined with no separators, in this exact
                // order, and Initialize must build the same text in the same order. With Name "A",
                // Position 3, Author "B" and Category 2, the tail is "A3B2", preceded by the class
                // type and GUID text. An unset Position or Category contributes "-2147483648", and
                // an unset Name or Author contributes nothing. Protected, ProductLine, DisplayName
                // and the other fields are not part of it.
                String hashString = ClassType.ToString() +
                                    GUID.ToString() +
                                    Name +
                                    Position.ToString() +
                                    Author +
                                    Category.ToString() ;
                // The flag is set true right after signing, without a separate check of the new
                // bytes.
                Signature = lSigner.Sign(hashString);
                _SignatureIsValid = true;
            }
        }


        //Validate a signature
        protected override void Initialize(bool loadAggregateCollection)
        {
            // Signature reads as null when the column is unset, because casting a null object to
            // byte[] yields null; such an object is treated as unsigned.
            if (Signature != null)
            {
                ISignature lSigner = new QuickSignature();  //Can quickdecrypt the signature provided

                // Cleared before the check so that if the check cannot run, the result is invalid
                // rather than a leftover true.
                _SignatureIsValid = false;                     //Assume signature is bad
                if (lSigner != null)
                {

                    String hashString = ClassType.ToString() +
                                        GUID.ToString() +
                                        Name +
                                        Position.ToString() +
                                        Author +
                                        Category.ToString() ;

                    // Rehash gets the rebuilt text and the stored bytes, and its boolean becomes
                    // the flag. A change to ClassType, GUID, Name, Position, Author or Category
                    // since signing produces a different text for this comparison.
                    _SignatureIsValid =
                        lSigner.Rehash(hashString, Signature);
                }
            }
            else
                _SignatureIsValid = false;                    //Set to True during Commit
        }

        #endregion //Signature Code

        /// <summary>
        /// Starts from the base class audit array and, when the option has an aggregate, rewrites
        /// it to describe that aggregate. A null base result is returned as null untouched.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            if (auditInfo == null)
                return null;

            try
            {
                // Without an aggregate, the base array is returned unchanged.
                if (Aggregate != null)
                {
                    string objName = (string)Aggregate.Property["Name"];
                    // These copies must run before the overwrites below. The original values in
                    // slots 11, 12, 13 and 19 move to 14, 15, 16 and 20, and then slots 11 to 13
                    // take the aggregate's class full name, GUID and Name.
                    auditInfo[16] = auditInfo[13];
                    auditInfo[14] = auditInfo[11];
                    auditInfo[15] = auditInfo[12];
                    auditInfo[20] = auditInfo[19];
                    auditInfo[11] = Aggregate.ObjectKey.ClassType.FullName;
                    auditInfo[12] = ((ObjectIdentifier)Aggregate.ObjectKey).Guid;
                    auditInfo[13] = objName;
                    // Slot 19 is replaced only when the aggregate has a PartitionID property.
                    // Otherwise it keeps the base value, which has also been copied into slot 20.
                    if (Aggregate.Property.Contains("PartitionID") == true)
                        auditInfo[19] = (int)Aggregate.Property["PartitionID"];

                    // Slot 16 now holds what slot 13 held in the base record. If that text is
                    // non-empty, format 1000100 is chosen. If not, the option's ObjectID is
                    // written there as text and format 1000101 is used, so slot 16 never ends up
                    // empty or null.
                    if ((auditInfo[16] != null) && ((string)auditInfo[16]).Length > 0)
                    {
                        auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000100);
                    }
                    else
                    {
                        auditInfo[16] = ObjectID.ToString();
                        auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                    }

                    // Set to Guid.Empty in every aggregate case, whichever format was chosen.
                    auditInfo[9] = Guid.Empty;

                }
            }
            catch (DataServiceException)
            {
                // A DataServiceException during the rework falls back to a fresh, unmodified base
                // record, built by calling the base a second time with the same arguments.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit,
                                            reserved);
            }
            catch (XmlException)
            {
                // XML, invalid-operation and argument errors drop the audit record entirely by
                // returning null, unlike the DataServiceException case.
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

            return auditInfo;
        }

        #region Property Definitions
        [ToolTipText(typeof(LicenseOption), "LicenseOptionObjectIDToolTipText")]
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [Configurable(ConfigurableParams.True)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        public virtual int ObjectID
        {
            get
            {
                object lValue = this["ObjectID"];

                return (lValue == null) ? Int32.MinValue : (int)lValue;
            }
        }

        [PersistentProperty("Name", DbType.String, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(LicenseOption), "LicenseOptionNameToolTipText")]
        [Configurable(ConfigurableParams.True)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        public virtual string Name
        {
            get
            {
                object lValue = this["Name"];

                // A null stored value reads as an empty string, so this getter never returns null.
                return (lValue == null) ? "" : (string)lValue;
            }
            set
            {
                this["Name"] = value;
            }
        }

        [PersistentProperty("Author", DbType.String, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(LicenseOption), "LicenseOptionAuthorToolTipText")]
        [Configurable(ConfigurableParams.True)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        public virtual string Author
        {
            get
            {
                object lValue = this["Author"];

                return (lValue == null) ? "" : (string)lValue;
            }
            set
            {
                this["Author"] = value;
            }
        }

        [ToolTipText(typeof(LicenseOption), "LicenseOptionGUIDToolTipText")]
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        [Configurable(ConfigurableParams.True)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        public virtual Guid GUID
        {
            get
            {
                object lValue = this["GUID"];

                // An unset GUID reads as Guid.Empty. Since the GUID is part of the signed text,
                // assigning a new one after signing changes the text that Initialize checks.
                return (lValue == null) ? Guid.Empty : (Guid)lValue;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LicenseOption), "LicenseOptionLastModifiedByIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [Configurable(ConfigurableParams.True)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        public virtual int LastModifiedByID
        {
            get
            {
                object lValue = this["LastModifiedByID"];

                // When unset it reads as Int32.MinValue, the same sentinel as the other integer
                // columns.
                return (lValue == null) ? Int32.MinValue : (int)lValue;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(LicenseOption), "LicenseOptionLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.True)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object lValue = this["LastModifiedTime"];

                // When unset it reads as PlatformValues.MinDate, not DateTime.MinValue.
                return (lValue == null) ? PlatformValues.MinDate : (DateTime)lValue;
            }
            set
            {
                // Converted before storing to match the column's UTC kind. ToUniversalTime treats
                // a value of unspecified kind as local time and leaves a UTC value unchanged.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        [ToolTipText(typeof(LicenseOption), "LicenseOptionProtectedToolTipText")]
        [Configurable(ConfigurableParams.True)]
        [PersistentProperty("Protected", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = 0)]
        public virtual bool Protected
        {
            get
            {
                object lValue = this["Protected"];

                // A missing value reads as false, matching the column default of 0.
                return (lValue == null) ? false : (bool)lValue;
            }
            set
            {
                this["Protected"] = value;
            }
        }


        [ToolTipText(typeof(LicenseOption), "LicenseOptionCategoryToolTipText")]
        [PersistentProperty("Category", DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [UserSelectable(UserSelectableParams.True)]
        [Configurable(ConfigurableParams.True)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        public virtual int Category
        {
            get
            {
                object lValue = this["Category"];

                return (lValue == null) ? Int32.MinValue : (int)lValue;
            }
            set
            {
                this["Category"] = value;
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        [PersistentProperty("Position", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LicenseOption), "LicenseOptionPositionToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [Configurable(ConfigurableParams.True)]
        public virtual int Position
        {
            get
            {
                object lValue = this["Position"];

                return (lValue == null) ? Int32.MinValue : (int)lValue;
            }
            set
            {
                this["Position"] = value;
            }
        }


        [ToolTipText(typeof(LicenseOption), "LicenseOptionSignatureToolTipText")]
        [PersistentProperty("Signature", DbType.Binary, Size = 1024, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.True)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.None)]
        public virtual byte[] Signature
        {
            get
            {
                object lValue = this["Signature"];

                // Unlike the other getters there is no default: an unset column returns null,
                // which Initialize uses to tell unsigned objects apart.
                return (byte[])lValue;
            }
            set
            {
                this["Signature"] = value;
            }
        }


        [PersistentProperty("ObjectTypeFullName", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LicenseOption), "LicenseOptionObjectTypeFullNameToolTipText")]
        public virtual string ObjectTypeFullName
        {
            get
            {
                object lValue = this["ObjectTypeFullName"];

                // An unset value reads as an empty string.
                return (lValue == null) ? "" : (string)lValue;
            }
            set
            {
                this["ObjectTypeFullName"] = value;
            }
        }

        // The members the data service layer's ILicenseOption adds, stored in the same
        // LicenseOption table columns as the data service layer's own LicenseOption.

        [PersistentProperty("IsCountableOption", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(LicenseOption), "LicenseOptionIsCountableOptionToolTipText")]
        public virtual bool IsCountableOption
        {
            get
            {
                object lValue = this["IsCountableOption"];

                return (lValue == null) ? false : (bool)lValue;
            }
            set
            {
                this["IsCountableOption"] = value;
            }
        }

        [PersistentProperty("ProductLine", DbType.Int32, Nullable = true, IsIndex = false)]
        public virtual int ProductLine
        {
            get
            {
                object lValue = this["ProductLine"];

                // When unset it reads as Int32.MinValue.
                return (lValue == null) ? Int32.MinValue : (int)lValue;
            }
            set
            {
                this["ProductLine"] = value;
            }
        }

        public LICENSE_OPTION_PRODUCT_LINE OptionProductLine
        {
            // Same unchecked cast as OptionCategory, so an unset ProductLine passes through as
            // Int32.MinValue.
            get { return (LICENSE_OPTION_PRODUCT_LINE)ProductLine; }
            set { ProductLine = (int)value; }
        }

        [PersistentProperty("IsClient", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = 0)]
        public virtual bool IsClient
        {
            get
            {
                object lValue = this["IsClient"];

                return (lValue == null) ? false : (bool)lValue;
            }
            set
            {
                this["IsClient"] = value;
            }
        }

        [PersistentProperty("ClientAvailableByDefault", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = 0)]
        public virtual bool ClientAvailableByDefault
        {
            get
            {
                object lValue = this["ClientAvailableByDefault"];

                return (lValue == null) ? false : (bool)lValue;
            }
            set
            {
                this["ClientAvailableByDefault"] = value;
            }
        }

        [PersistentProperty("DisplayName", DbType.String, Size = 100, IsIndex = false)]
        public virtual string DisplayName
        {
            get
            {
                object lValue = this["DisplayName"];

                // Separate from Name and not part of the signed text, so it can change without
                // affecting the signature check.
                return (lValue == null) ? "" : (string)lValue;
            }
            set
            {
                this["DisplayName"] = value;
            }
        }

        #endregion

    }
}
