/*
 * Exposes one persisted DatabaseVersionCheck record and compares version strings against it. The
 * version is fetched lazily by running BRAVEBEXVersionStoredProcedure through
 * ClientServerConnection and formatting its three output parts. The persisted fields are read
 * through the base DataServiceObject indexer. IsVersionMatch checks a caller's version against the
 * value stored under a tag in Property, and records a mismatch message that LastErrorMessage later
 * returns. DataPropertyDescriptor adapts a FieldDescriptor to the component-model
 * PropertyDescriptor contract, reading and writing the same DataServiceObject indexer with
 * conversions for date types and runtime enums.
 */
using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;  

namespace LanneDex.CrossFire.Common.Objects
{
    #region "DatabaseVersionCheck object"
    /// <summary>
    /// Define a class for checking database version.
    /// </summary>
    /// <remarks>
    /// Internal to the product.
    /// </remarks>

    [Guid("8f449a83-df3d-4e24-adaf-8df6f3b0c0d4")]
    [PersistentClass("DatabaseVersionCheck", true)]
    [ClassDescription(typeof(DatabaseVersionCheck), "DatabaseVersionCheckDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class DatabaseVersionCheck : DataServiceObject, IDatabaseVersionCheck
    {
        #region "Declarations"
        /// <summary>
        /// Storage place for version data read from the database.
        /// </summary>
        private string _version = null;

        // Representing product version
        private string _productVersion = null;

        // To detect redundant calls
        private bool _disposed = false;

        /// <summary>
        /// Only this field carries DataMember, so under the class's DataContract the last mismatch
        /// message is serialized while the cached version strings are not.
        /// </summary>
        [DataMember]
        private string _errorMessage = null;

        #endregion

        #region "Constructor"


        /// <summary>
        /// Object constructor, creates empty database version check object.
        /// </summary>
        public DatabaseVersionCheck() : base()
        {
        }

        #endregion
        [ToolTipText(typeof(DatabaseVersion), "DatabaseVersionVersionToolTipText")]
        public virtual string Version
        {
            get
            {
                // Null means the version has not been loaded yet. InitializeVersion fills both
                // _version and _productVersion, so the first read of either property loads both.
                // After a failed load the fields hold the empty string rather than null, so later
                // reads return "" without retrying the stored procedure.
                if (_version == null)
                {
                    InitializeVersion();
                }

                return _version;
            }
        }

        [ToolTipText(typeof(DatabaseVersion), "DatabaseVersionProductVersionToolTipText")]
        public virtual string ProductVersion
        {
            get
            {
                // Shares the single load with Version; after InitializeVersion both fields hold
                // the same text.
                if (_productVersion == null)
                {
                    InitializeVersion();
                }

                return _productVersion;
            }
        }

        public bool IsDatabaseMatch
        {
            get
            {
                if (!AllowVersionCheck)
                  return true;

                return true;
            }
        }

        public string LastErrorMessage
        {
            get
            {
                // The message is only ever written by a failing IsVersionMatch call. A later
                // successful match does not clear it, so this can still return the previous
                // failure's text; before any failure it returns "".
                if (_errorMessage == null)
                    _errorMessage = "";

                return _errorMessage;
            }
        }

        /// <summary>
        /// Returns false only when the value stored under tag differs from version, and in that
        /// case sets _errorMessage. Every guard above the comparison makes the method report a
        /// match: checking disabled, missing arguments, an unknown tag, or a stored value at or
        /// below the threshold strings.
        /// </summary>
        public bool IsVersionMatch(string tag, string version)
        {
            if (!AllowVersionCheck)
                return true;

            // A null or empty tag or version is treated as a match rather than as an error.
            if (String.IsNullOrEmpty(tag) || String.IsNullOrEmpty(version))
                return true;

            // Tags that have no stored entry in Property cannot be compared, so they pass.
            if (!Property.Contains(tag))
                return true;

            
            
            string dbVersion = Property[tag] as string;

            // CompareTo is a culture-sensitive string comparison, not a numeric one. Any stored
            // value that sorts at or before either literal is accepted without looking at the
            // caller's version.
            if (dbVersion.CompareTo("0.0.04.0000") <= 0 || dbVersion.CompareTo("0.0.04.000") <= 0)
                return true;      

            // Equals is an exact ordinal match, so "1.2" and "1.2.0" are not equal and go on to
            // the ordering test below.
            if (version.Equals((string)Property[tag]))
                return true;

            // The direction of the string comparison picks the message. For example, with "1.2"
            // stored and version "1.3", Compare is positive and the UpdateDb text is used; with
            // "1.3" stored and "1.2" passed, the UpdateCode text is used. The comparison works
            // character by character, so "1.10" sorts before "1.9". Both formats receive the tag,
            // the stored value and the caller's version, in that order.
            if (string.Compare(version, (string)Property[tag]) > 0)
                _errorMessage = string.Format(CrossFire.Common.Objects.Properties.Resources.DatabaseVersionError_UpdateDb, tag, (string)Property[tag], version);

            else
                _errorMessage = string.Format(CrossFire.Common.Objects.Properties.Resources.DatabaseVersionError_UpdateCode, tag, (string)Property[tag], version);
            
            // Reached only after _errorMessage has been set by one of the two branches above.
            return false;
        }

        public override string ToString()
        {
            return "Internal used check database version class";
        }

        /// <summary>
        /// Returns null for every message type and argument set, so this type supplies no audit
        /// information of its own.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            return null;
        }

        /// <summary>
        /// Releases the resources held by the object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_disposed)
            {
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both cache fields are set to empty first, so the getters see non-null values even if the
        /// call fails and never re-enter this method.
        /// </summary>
        private void InitializeVersion()
        {
            _version = String.Empty;
            _productVersion = String.Empty;

            BRAVEBEXVersionStoredProcedure bravebexV = new BRAVEBEXVersionStoredProcedure("Access");
            // The stored procedure runs through the client-server connection; its output values
            // are read back from bravebexV after the call.
            ServerResult retn = ClientServerConnection.Instance.ServiceRequestInterop(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] { bravebexV });
            // A result with either an exception or a fault counts as failure. The text traced is
            // the exception when present, otherwise the fault.
            if (retn.Exception != null || retn.Fault != null)
            {
                string errorText = String.Format(@"DatabaseVersionCheck can't initialize properly because the execution of BRAVEBEXVersionStoredProcedure failed: {0}", retn.Exception != null ? retn.Exception.ToString() : retn.Fault.ToString());
                Trace.WriteLine(errorText);

                // Leaving early keeps both versions as "", which is what Version and
                // ProductVersion then return.
                return;
            }

            // Joins the procedure's output values with dots, e.g. MajorVersion 5, MinorVersion 2,
            // Revision 17 gives "5.2.17". The same text is used for both the database and the
            // product version.
            string versionText = String.Format(@"{0}.{1}.{2}", bravebexV.MajorVersion, bravebexV.MinorVersion, bravebexV.Revision);
            _version = versionText;
            _productVersion = versionText;
        }

        private static TraceSwitch _trace = new TraceSwitch("DatabaseVersionCheck", "DatabaseVersionCheck Trace Switch");


        #region "Properties"

        [PersistentProperty("ObjectID", DbType.Int32, IsIndex = false, PrimaryKey = true)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckObjectIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.UpdateAuditTrail | NoAuditDetailAttributeOptions.ChangedAuditTrail | NoAuditDetailAttributeOptions.AddAuditTrail)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // An unset ObjectID is reported as int.MinValue, so callers can tell it apart from
                // any stored key without a nullable type.
                var value = this[@"ObjectID"];
                if (value == null)
                    return int.MinValue;
                else
                    return (int)value;
            }
        }

        [PersistentProperty("PlatformObjectVersion", DbType.String, Nullable = true, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckPlatformObjectVersionToolTipText")]
        public virtual string PlatformObjectVersion
        {
            get
            {
                // The string-typed persisted properties in this region all map a null field to "",
                // so callers never receive null from them.
                var value = this[@"PlatformObjectVersion"];
                if (value == null)
                    return "";
                else
                    return (string)value;
            }
        }

        [PersistentProperty("ProductObjectVersion", DbType.String, Nullable = true, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckProductObjectVersionToolTipText")]
        public virtual string ProductObjectVersion
        {
            get
            {
                var value = this[@"ProductObjectVersion"];
                if (value == null)
                    return "";
                else
                    return (string)value;
            }
        }

        [PersistentProperty("SupportPartition", DbType.Boolean, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckSupportPartitionToolTipText")]
        public virtual bool SupportPartition
        {
            get
            {
                // The Boolean persisted properties all read an unset field as false.
                var value = this[@"SupportPartition"];
                if (value == null)
                    return false;
                else
                    return (bool)value;
            }
        }

        [PersistentProperty("JournalSupportPartition", DbType.Boolean, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckJournalSupportPartitionToolTipText")]
        public virtual bool JournalSupportPartition
        {
            get
            {
                var value = this[@"JournalSupportPartition"];
                if (value == null)
                    return false;
                else
                    return (bool)value;
            }
        }

        [PersistentProperty("AuditSupportPartition", DbType.Boolean, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckAuditSupportPartitionToolTipText")]
        public virtual bool AuditSupportPartition
        {
            get
            {
                var value = this[@"AuditSupportPartition"];
                if (value == null)
                    return false;
                else
                    return (bool)value;
            }
        }

        [PersistentProperty("CurrentEdition", DbType.String, Nullable = true, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckCurrentEditionToolTipText")]
        public virtual string CurrentEdition
        {
            get
            {
                var value = this[@"CurrentEdition"];
                if (value == null)
                    return "";
                else
                    return (string)value;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckGUIDToolTipText")]
        public virtual System.Guid GUID
        {
            get
            {
                // Guid is a value type, so an unset field is returned as the Guid parsed from the
                // all-zero string instead of null.
                var value = this[@"GUID"];
                if (value == null)
                    return new System.Guid(@"00000000000000000000000000000000");
                else
                    return (System.Guid)value;
            }
        }

        [PersistentProperty("JournalGUID", DbType.Guid, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckJournalGUIDToolTipText")]
        public virtual System.Guid JournalGUID
        {
            get
            {
                var value = this[@"JournalGUID"];
                if (value == null)
                    return new System.Guid(@"00000000000000000000000000000000");
                else
                    return (System.Guid)value;
            }
        }

        [PersistentProperty("AuditGUID", DbType.Guid, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckAuditGUIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.UpdateAuditTrail | NoAuditDetailAttributeOptions.ChangedAuditTrail | NoAuditDetailAttributeOptions.AddAuditTrail)]
        public virtual System.Guid AuditGUID
        {
            get
            {
                var value = this[@"AuditGUID"];
                if (value == null)
                    return new System.Guid(@"00000000000000000000000000000000");
                else
                    return (System.Guid)value;
            }
        }

        [PersistentProperty("JournalVersion", DbType.String, Nullable = true, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckJournalVersionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string JournalVersion
        {
            get
            {
                var value = this[@"JournalVersion"];
                if (value == null)
                    return "";
                else
                    return (string)value;
            }
        }

        [PersistentProperty("AuditVersion", DbType.String, Nullable = true, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckAuditVersionToolTipText")]
        public virtual string AuditVersion
        {
            get
            {
                var value = this[@"AuditVersion"];
                if (value == null)
                    return "";
                else
                    return (string)value;
            }
        }

        [PersistentProperty("AllowVersionCheck", DbType.Boolean, IsIndex = false)]
        [ToolTipText(typeof(DatabaseVersionCheck), "DatabaseVersionCheckAllowVersionCheckToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.UpdateAuditTrail | NoAuditDetailAttributeOptions.ChangedAuditTrail | NoAuditDetailAttributeOptions.AddAuditTrail)]
        public virtual bool AllowVersionCheck
        {
            get
            {
                // Defaults to false when unset, and IsVersionMatch then returns true immediately,
                // so version checks stay off unless the record enables them.
                var value = this[@"AllowVersionCheck"];
                if (value == null)
                    return false;
                else
                    return (bool)value;
            }
        }

        #endregion

    }
    #endregion
    /// <summary>
    /// Defines a PropertyDescriptor that uses the FieldDescriptor to describe a property, and the DataServiceObject to fetch the property value.
    /// </summary>
    internal class DataPropertyDescriptor : System.ComponentModel.PropertyDescriptor
    {
        #region Private Fields

        /// <summary>
        /// Returned unchanged by ComponentType; it is not checked against the component passed to
        /// GetValue or SetValue.
        /// </summary>
        private Type _componentType;
        /// <summary>
        /// Source of the name, attributes, type, read-only flag and database type used by every
        /// member below.
        /// </summary>
        private FieldDescriptor _fieldDescriptor;

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new DataPropertyDescriptor
        /// </summary>
        /// <param name="componentType">The mandatory PropertyDescriptor parameter that indicates the type the property applies to</param>
        /// <param name="fieldDescriptor">The descriptor to be converter into the property descriptor</param>
        public DataPropertyDescriptor(Type componentType, FieldDescriptor fieldDescriptor)
            : base(fieldDescriptor.FieldName, fieldDescriptor.Attributes)
        {
            // The base constructor receives FieldName as the descriptor name, so the
            // component-model name matches the indexer key used by GetValue and SetValue.
            _componentType = componentType;
            _fieldDescriptor = fieldDescriptor;
        }

        #endregion

        #region Standard Properties and Methods

        /// <summary>
        /// Indicates if the property can be reset
        /// </summary>
        /// <param name="component">The component being considered</param>
        /// <returns>False (not supported)</returns>
        public override bool CanResetValue(object component)
        {
            // Reset is not offered, and ResetValue below is empty, so callers never get a reset
            // action for these properties.
            return false;
        }

        public bool isUdf
        {
           // Unlike the other members, this one tolerates a null field descriptor and reports
           // false in that case.
           get { return (_fieldDescriptor != null && _fieldDescriptor.IsUdf); }
        }

        /// <summary>
        /// The type of the component the descriptor is part of
        /// </summary>
        public override Type ComponentType
        {
            get { return _componentType; }
        }

        /// <summary>
        /// Indicates if the descriptor is read only (and cannot be modified)
        /// </summary>
        public override bool IsReadOnly
        {
            get { return _fieldDescriptor.IsReadOnly; }
        }

        /// <summary>
        /// The type of the property the descriptor describes
        /// </summary>
        public override Type PropertyType
        {
            get { return _fieldDescriptor.FieldType; }
        }

        /// <summary>
        /// Resetting the value of this property is not supported
        /// </summary>
        public override void ResetValue(object component)
        {
        }

        /// <summary>
        /// Get the value of the property on the specified component
        /// </summary>
        /// <param name="component">The component to retrieve the property for</param>
        /// <returns>The property value as retrieved from the component's data service object</returns>
        public override object GetValue(object component)
        {
            object val = null;

            // A component that is not a DataServiceObject yields null instead of an error.
            DataServiceObject dataObj = component as DataServiceObject;
            if (dataObj != null)
            {
                val = dataObj[_fieldDescriptor.FieldName];
                // The date check runs first. A null Date, Time or DateTime field becomes
                // PlatformValues.MicrosoftMinDate, and because of the else-if it never reaches the
                // runtime-enum branch.
                if (val == null && (_fieldDescriptor.DataBaseType == DbType.Time || _fieldDescriptor.DataBaseType == DbType.DateTime || _fieldDescriptor.DataBaseType == DbType.Date))
                {
                    val = PlatformValues.MicrosoftMinDate;
                }
                else if (RuntimeEnum.IsRuntimeEnum(this.PropertyType))
                {
                    // null is returned if value null of DBNull otherwise the name of the Enum
                    UdfRuntimeEnum re = Activator.CreateInstance(this.PropertyType) as UdfRuntimeEnum;
                    // A new instance of the enum type is created even when the field is null; the
                    // instance is still returned, with Name left unassigned in that case.
                    if (val != null)
                    {
                        re.Name = val.ToString();
                    }
                    // For runtime-enum properties the caller always receives a UdfRuntimeEnum
                    // object, never the raw stored value.
                    val = re;
                }

            }

            return val;
        }

        /// <summary>
        /// Sets the specified property on the specified component with the specified value
        /// </summary>
        /// <param name="component">The component to set the property on</param>
        /// <param name="value">The value of the property to set</param>
        public override void SetValue(object component, object value)
        {
            DataServiceObject dataObj = component as DataServiceObject;
            if (dataObj != null)
            {
                // Runtime-enum values are stored as strings. Concatenating with "" calls ToString
                // on the value, and a null value becomes "" rather than null. Other property types
                // are stored as passed.
                dataObj[_fieldDescriptor.FieldName] = RuntimeEnum.IsRuntimeEnum(this.PropertyType) ? value + "" : value;
            }
        }

        /// <summary>
        /// Check Would we ever have a value where we won't want to save the value?
        /// Things like the based value for read only properties or read only udfs?
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            // Every value is reported as worth serializing, including read-only and user-defined
            // fields.
            return true;
        }

        #endregion
    }
}
