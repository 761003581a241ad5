/*
 * Defines the Operator's persisted properties and a few private helpers that check its privilege
 * cache. Each property reads and writes a named slot through the object's string indexer; a null
 * slot is read back as a fixed default such as int.MinValue, an empty string, false or
 * PlatformValues.MinDate. PartitionKey and ActiveTemplateObjectKey convert between ObjectKey
 * values and the integer ID properties behind them. The private helpers work on static
 * dictionaries shared by every Operator instance and on the active privilege keys guarded by
 * _lockOperatorCache, and HasOpPrivCacheBeenLoaded must run before that lock is taken. Two nested
 * import helpers change how privilege pairs and a Disabled column are applied during import.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceModel;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using IImportContext = LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext;
using ImportHelperPropertyAttribute = LanneDex.CrossFire.Common.DataServiceLayer.Import.ImportHelperPropertyAttribute;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Class encapsulating all of the Operator business logic
    /// </summary>
    public partial class Operator : CoreOperator, IOperator
    {
        #region Events

        /// <summary>
        /// Raised to tell subscribers that the privilege cache was refreshed; the handler gets the
        /// sender and plain EventArgs.
        /// </summary>
        public event PrivilegeCacheEventHandler PrivilegeCacheRefresh;

        public delegate void PrivilegeCacheEventHandler(object sender, System.EventArgs e);

        #endregion
        #region functions for cache check

        /// <summary>
        /// Decides whether an object must be reachable whatever the privilege list says.
        /// Placeholder keys whose first value is int.MinValue or DUMMY_OBJECT_KEY pass when they
        /// are in _listMustHaveObjects or are CoreRole keys. System variable access passes for
        /// partitions listed in _listSystemVariablePartitions. Operator keys in the must-have list
        /// pass for any key value.
        /// </summary>
        private bool CheckForMustHaves(CanDoString componentFullName, int partitionID, ObjectKey objectKey)
        {
            bool bIsPerTheSP = false;

            // A missing key or a key with no values can never be matched, so it is refused before
            // Values[0] is cast.
            if ((objectKey == null) || (objectKey.Values == null))
                return false;

            // Values[0] is cast to int, so this assumes the first key value is an integer. For
            // example, a CoreRole key holding int.MinValue returns true here, before any component
            // or partition check runs.
            if (((int)objectKey.Values[0] == int.MinValue) || ((int)objectKey.Values[0] == DUMMY_OBJECT_KEY))
            {
                if (_listMustHaveObjects.Contains(objectKey))
                    return true;

                if (objectKey.ClassType == typeof(CoreRole))
                    return true;
            }

            // Handle the SysVar - partition configuration issue
            // here we get access to all system variables since they are used all over the place in the clients
#pragma warning disable CC0029 // Disposable Fields Should Not be Assigned from a New Expression
            if (componentFullName.Equals(Operator.cdSysVar) && ((partitionID > 0) && _listSystemVariablePartitions.Contains(partitionID)))
            {
                bIsPerTheSP = true; 
            }
#pragma warning restore CC0029 // Disposable Fields Should Not be Assigned from a New Expression
            // Unlike the placeholder check above, this match does not depend on the key value, so
            // any Operator key that is in the must-have list passes.
            if (objectKey.ClassType == typeof(Operator) && _listMustHaveObjects.Contains(objectKey))
            {
                return true;
            }

            return bIsPerTheSP;
        }

        /// <summary>
        /// Returns true when one of the operator's active privileges belongs to the given partition
        /// and has PartitionAll set; the first such privilege ends the scan. With no active
        /// privileges it returns false.
        /// </summary>
        private bool IsPartitionAdminforPartition(int PartitionObjectID)
        {
            // Loads the cache first if needed, because the lock object below is created by that
            // load and is null until then.
            HasOpPrivCacheBeenLoaded();

            lock (_lockOperatorCache)
            {
                // The count is read inside the lock so that it matches the list being indexed in
                // the same critical section.
                int nrOfPrivs = _activePrivilegeKeys.Count;
                bool bIsPartitionAdmin = false;
                for (int i = 0; i < nrOfPrivs; i++)
                {
                    // The dictionary indexer is used directly, so every active key's ID must
                    // already have an entry in _staticDictPrivilegeObjectsByID; the null check
                    // below only skips entries stored as null.
                    IPrivilege myPrivilge =
                        _staticDictPrivilegeObjectsByID[(int)_activePrivilegeKeys[i].Values[0]];

                    if(myPrivilge==null)
                    {
                        continue;
                    }
                    if (myPrivilge.PartitionID.Equals(PartitionObjectID) && myPrivilge.PartitionAll)
                    {
                        bIsPartitionAdmin = true;
                        break;
                    }
                }
                return bIsPartitionAdmin;
            }
        }


        /// <summary>
        /// Uses the presence of _lockOperatorCache as the flag for a loaded cache. While the lock
        /// object is null it calls CacheActivePrivileges; after that this is a no-op.
        /// </summary>
        private void HasOpPrivCacheBeenLoaded()
        {
            if (_lockOperatorCache == null)
            {
                CacheActivePrivileges();
            }
        }



        /// <summary>
        /// Replaces the referenced privilege with its active template and returns true when one is
        /// found; otherwise it leaves the reference unchanged and returns false. The statically
        /// cached privilege is preferred, and the server is asked only on a cache miss.
        /// </summary>
        private bool GetActiveTemplatePrivilege(ref IPrivilege thisPriv)
        {
            IPrivilege activeTemp = null;
            // int.MinValue marks "no active template". Any other ID, including 0, is looked up.
            if (thisPriv != null && thisPriv.ActiveTemplateID > int.MinValue)
            {

                if (_staticDictPrivilegeObjectsByID.ContainsKey(thisPriv.ActiveTemplateID))
                {
                    activeTemp = _staticDictPrivilegeObjectsByID[thisPriv.ActiveTemplateID];
                }
                else
                {
                    // FindObject is asked for a Privilege with the template's ID. If the result is
                    // not an IPrivilege, the 'as' cast yields null and the method returns false.
                    activeTemp = ClientServerConnection.Instance.FindObject(typeof(Privilege), thisPriv.ActiveTemplateID, false) as IPrivilege;
                }
            }
            if (activeTemp != null)
            {
                thisPriv = activeTemp;
                return true;
            }



            return false;
        }
        #endregion


        /// <summary>
        /// Static caches below are shared by every Operator instance in the process. The
        /// dictionaries set to null here are filled elsewhere before they are read.
        /// </summary>
        private static System.Collections.Hashtable _staticHashComponentTypesFromDSOTypes = new System.Collections.Hashtable();
        private static IDictionary<int, ITimeSpec> _staticDictScheduleObjectsByID = null;
        private static IDictionary<int, IPrivilege> _staticDictPrivilegeObjectsByID = null;
        private static IList<String> _staticBadActorNames = null;
        /// <summary>
        /// Static flag that starts false for the one-time wiring of the static caches.
        /// </summary>
        private static bool _staticBWireStaticCacheDone = false;

        /// <summary>
        /// Cached operators grouped first by a Guid and then by a string key; one dictionary serves
        /// all instances.
        /// </summary>
        private static IDictionary<Guid, Dictionary<string, IOperator>> _staticDictCachedOperators = new Dictionary<Guid, Dictionary<string, IOperator>>();

        /// <summary>
        /// Authorization enforcement flags, keyed by a string and then a Guid. Access is meant to
        /// be serialized on _staticDictEnforceAuthorizationSync.
        /// </summary>
        private static IDictionary<string, Dictionary<Guid, bool>> _staticDictEnforceAuthorization = new Dictionary<string, Dictionary<Guid, bool>>();
        private static object _staticDictEnforceAuthorizationSync = new object();
        private static object _staticCacheTableSynchronizer = new object();
        /// <summary>
        /// Three-state setting: null means it has not been decided yet, and true or false is the
        /// decided value.
        /// </summary>
        private static bool? _bForceLocalServerProcess = null;

        /// <summary>
        /// Trace switch named "Operator", whose level comes from the application's diagnostics
        /// configuration.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Operator", "Operator Trace Switch");

        /// <summary>
        /// Per-instance client application identifier, which is Guid.Empty until it is assigned.
        /// </summary>
        private Guid _currentClientApplicationGuid = Guid.Empty;

        public Operator()
        {
        }

        #region IOperator Members
        /// <summary>
        /// Operator ObjectID
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorObjectIDToolTipText")]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public override int ObjectID
        {
            get
            {
                // A null slot means the ID was never loaded or set, and int.MinValue is returned
                // as the sentinel, which falls outside the validated range of 1 to int.MaxValue.
                object value = this["ObjectID"];
                if (null == value)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
        }

        /// <summary>
        /// Operator Description
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = true)]
        public override string Description
        {
            get
            {
                object value = this["Description"];
                if (null == value)
                {
                    return "";
                }
                else
                {
                    return (string)value;
                }
            }

            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Operator Enabled
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public override bool Enabled
        {
            get
            {
                object value = this["Enabled"];
                if (null == value)
                {
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// Operator GUID
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorGUIDToolTipText")]
        public override Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (null == value)
                {
                    // Parsing 32 zero digits gives the same value as Guid.Empty, so an unset GUID
                    // reads as the empty Guid.
                    return Guid.Parse("00000000000000000000000000000000");
                }
                else
                {
                    return (Guid)value;
                }
            }

            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// This is the ObjectID of the Operator that last modified the record.
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.NotForInheritableExpression)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public override int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                if (null == value)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }

            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// This is the time the record was last modified.
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.NotForInheritableExpression)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        [DynamicView(typeof(Operator), DynamicViewColumnType.Auto, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public override DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                if (null == value)
                {
                    // An unset time is reported as the platform minimum date rather than
                    // DateTime.MinValue.
                    return PlatformValues.MinDate;
                }
                else
                {
                    return (DateTime)value;
                }
            }

            set
            {
                // Values are stored in UTC. A Local input is shifted by the machine's offset; an
                // Unspecified input is treated as local time and converted the same way. The
                // getter returns the stored value unconverted.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Operator Name
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public override string Name
        {
            get
            {
                object value = this["Name"];
                if (null == value)
                {
                    return "";
                }
                else
                {
                    return (string)value;
                }
            }

            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Operator Protected
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorProtectedToolTipText")]
        [UserSelectable(UserSelectableParams.Read)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public override bool Protected
        {
            get
            {
                object value = this["Protected"];
                if (null == value)
                {
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// Operator WindowsPrincipal
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorWindowsPrincipalToolTipText")]
        [UserSelectable(UserSelectableParams.Read)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public override string WindowsPrincipal
        {
            get
            {
                object value = this["WindowsPrincipal"];
                if (null == value)
                {
                    return "";
                }
                else
                {
                    return (string)value;
                }
            }

            set
            {
                // The principal is stored upper-cased with invariant culture, so values that
                // differ only in letter case are stored identically.
                this["WindowsPrincipal"] = value.ToUpperInvariant();
            }
        }

        /// <summary>
        /// DefaultRecord
        /// </summary>
		[PersistentProperty("DefaultRecord", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [ToolTipText(typeof(Operator), "OperatorDefaultRecordToolTipText")]
        public virtual bool DefaultRecord
        {
            get
            {
                object value = this["DefaultRecord"];
                if (null == value)
                {
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                this["DefaultRecord"] = value;
            }
        }

        /// <summary>
        /// Operator Template
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.Create)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public override bool Template
        {
            get
            {
                object value = this["Template"];
                if (null == value)
                {
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Operator Signature
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorSignatureToolTipText")]
        [Configurable(ConfigurableParams.List | ConfigurableParams.Read)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        public override byte[] Signature
        {
            get
            {
                object value = this["Signature"];
                // Unlike the other getters there is no default here, so an unset signature is
                // returned as null.
                return ((byte[])value);
            }

            set
            {
                this["Signature"] = value;
            }
        }

        /// <summary>
        /// OperatorLoggedState
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorLoggedStateToolTipText")]
        [Configurable(ConfigurableParams.List | ConfigurableParams.Read)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public override int LoggedState
        {
            get
            {
                object value = this["LoggedState"];
                if (null == value)
                {
                    return 0;
                }
                else
                {
                    return (int)value;
                }
            }

            set
            {
                this["LoggedState"] = value;
            }
        }

        /// <summary>
        /// Operator TemplateID
        /// </summary>
		[PersistentProperty("TemplateID", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 0)]
        [ToolTipText(typeof(Operator), "OperatorTemplateIDToolTipText")]
        [Configurable(ConfigurableParams.NotForInheritableExpression)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int TemplateID
        {
            get
            {
                object value = this["TemplateID"];
                if (null == value)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }

            set
            {
                this["TemplateID"] = value;
            }
        }


        /// <summary>
        /// Operator PartitionID
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.NotForInheritableExpression)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public override int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (null == value)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
            set
            {
                this["PartitionID"] = value;
            }
        }


        /// <summary>
        /// Salt and EncodedPassword only pass through to the base implementation. The attributes
        /// here keep them out of audit detail and suppress change notification.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        [SuppressNotify]
        public override byte[] Salt
        {
            get
            {
                return base.Salt;
            }

            set
            {
                base.Salt = value;
            }
        }

        /// <summary>
        /// Pass-through to the base username; its attributes allow it at creation, keep it out of
        /// the UI record and out of audit detail.
        /// </summary>
        [ToolTipText(typeof(Operator), "OperatorBasicUsernameToolTipText")]
        [Configurable(ConfigurableParams.Creation | ConfigurableParams.NotInUIRecord)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        public override string BasicUsername
        {
            get
            {
                return base.BasicUsername;
            }

            set
            {
                base.BasicUsername = value;
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        [SuppressNotify]
        public override byte[] EncodedPassword
        {
            get
            {
                return base.EncodedPassword;
            }

            set
            {
                base.EncodedPassword = value;
            }
        }


        /// <summary>
        /// Pass-through to the base email address with no attributes added here.
        /// </summary>
        public override string EmailAddress
        {
            get
            {
                return base.EmailAddress;
            }

            set
            {
                base.EmailAddress = value;
            }
        }

        #endregion

        #region IPartition Members

        /// <summary>
        /// ObjectID of the partition the Operator belongs to
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(Operator), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        [UserSelectable(UserSelectableParams.Update)]
        [Configurable(ConfigurableParams.List | ConfigurableParams.UpdateAndRead)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        public ObjectKey PartitionKey
        {
            get
            {
                ObjectKey myPartitionKey;

                // Any ID below 1 is treated as no partition and wrapped as key 0. For example, an
                // unset PartitionID of int.MinValue yields a Partition key of 0, and 5 yields a
                // Partition key of 5.
                if (PartitionID < 1) // zero or negative partition ID = NULL
                {
                    myPartitionKey = new ObjectKey(typeof(Partition), 0);
                }
                else
                {
                    myPartitionKey = new ObjectKey(typeof(Partition), PartitionID);
                }

                return myPartitionKey;             
            }
            set
            {
                // A null key, null values or a null first value all fall back to the application
                // server's default partition, so this setter never leaves PartitionID unset.
                if ((value == null) || (value.Values == null) || (value.Values[0]==null))
                {
                    // use the application server's default partition
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // The first key value must be an int. For example, a Partition key holding 7
                    // sets PartitionID to 7.
                    PartitionID = (int) value.Values[0];
                }
            }
        }

        #endregion

        #region Active Template

        /// <summary>
        /// ObjectID of the Operator used as active template
        /// </summary>
        [PersistentProperty("ActiveTemplateID", DbType.Int32, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(Operator), "OperatorActiveTemplateIDToolTipText")]
        [UserSelectable(UserSelectableParams.Create)]
        [Configurable(ConfigurableParams.NotForInheritableExpression)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public int ActiveTemplateID
        {
            get
            {
                object value = this["ActiveTemplateID"];
                if (null == value)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }

            set
            {
                this["ActiveTemplateID"] = value;
            }
        }

        /// <summary>
        /// Key of the Operator used as active template
        /// </summary>
        [UserSelectable(UserSelectableParams.Update)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("ActiveTemplateID")]
        [ToolTipText(typeof(Operator), "OperatorActiveTemplateIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Always)]
        public ObjectKey ActiveTemplateObjectKey
        {
            get
            {
                // Both 0 and int.MinValue mean no template, and both are returned as a key holding
                // int.MinValue, so callers only need to check for that one sentinel.
                if ((ActiveTemplateID != 0) && (ActiveTemplateID != int.MinValue))
                {
                    return new ObjectKey(typeof(Operator), ActiveTemplateID);
                }
                else
                {
                    return new ObjectKey(typeof(Operator), int.MinValue);
                }
            }
            set
            {
                // A null key is ignored and leaves the current template unchanged. That differs
                // from a key holding 0 or int.MinValue, which clears it.
                if (value != null)
                {
                    if ((value.Values == null) || ((int)value.Values[0] == 0) || ((int)value.Values[0] == int.MinValue))
                    {
                        // SetNull clears the slot instead of storing 0, so ActiveTemplateID then
                        // reads back as int.MinValue.
                        this.SetNull("ActiveTemplateID");
                    }
                    else
                    {
                        // For example, a key holding 42 stores 42, and the getter above then
                        // returns an Operator key holding 42.
                        ActiveTemplateID = (int)value.Values[0];
                    }
                }
            }
        }

        /// <summary>
        /// Operator ActiveTemplate
        /// </summary>
        [PersistentProperty("ActiveTemplate", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [ToolTipText(typeof(Operator), "OperatorActiveTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.Update)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool ActiveTemplate
        {
            get
            {
                object value = this["ActiveTemplate"];
                if (null == value)
                {
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                this["ActiveTemplate"] = value;
            }
        }

        #endregion

        #region OperatorPrivilegeImportHelper




        /// <summary>
        /// Imports the operator's privilege pairs through the pair-collection base. Pairs are
        /// linked by their GroupObjectKey property, and replaceAll is passed on to the base.
        /// </summary>
        private class OperatorPrivilegeImportHelper : PairCollectionImportHelperAttribute
        {
            public OperatorPrivilegeImportHelper(string propertyName, bool replaceAll)
                : base(propertyName, typeof(OperatorPrivilegePair), "GroupObjectKey", replaceAll)
            { }

            /// <summary>
            /// Predicate given to the base as the remove-all filter. Only pairs whose GroupID is
            /// greater than zero match it; pairs with a group ID of zero or less do not.
            /// </summary>
            protected override Predicate<IDataServiceObject> RemoveAllFilter
            {
                get
                {
                    return delegate(IDataServiceObject operatorPrivilegePair)
                    {
                        return ((OperatorPrivilegePair)operatorPrivilegePair).GroupID > 0;
                    };
                }
            }
        }
        #endregion
        #region OperatorEnabledImportHelper

        /// <summary>
        /// Maps an imported Disabled column onto the Enabled property, so "true" in the import
        /// disables the operator.
        /// </summary>
        private class OperatorDisabledImportHelper : ImportHelperPropertyAttribute
        {
            public OperatorDisabledImportHelper() : base("Disabled") { }

            public override void AssignValue(IImportContext context, IDataServiceObject targetObject, string value)
            {
                // invert the value, an unparsable value stays null
                targetObject.Property["Enabled"] = !ImportParser.ParseBoolenValue(value);
            }
        }
        #endregion

        #region CachedGroupMember
            /// <summary>
            /// Holder that pairs a group member's ObjectID with its GUID; both values are set in
            /// the constructor and can be changed later.
            /// </summary>
            internal class CachedGroupMember
            {
                public CachedGroupMember(int objID, Guid guid)
                {
                    ObjectID = objID;
                    ObjectGUID=guid;
                }

                public int ObjectID
                {
                    get; set;
                }

                public Guid ObjectGUID
                {
                    get; set;
                }
            }
        #endregion


        /// <summary>
        /// Static default application layout collection; it starts as null and is shared by all
        /// instances.
        /// </summary>
        private static IDataServiceCollection _staticDefaultAppLayouts = null;
        /// <summary>
        /// Component names wrapped as CanDoString values. cdSysVar is compared against the
        /// component name in CheckForMustHaves.
        /// </summary>
        private static CanDoString cdAppLayout = new CanDoString("LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout.ApplicationLayoutClientComponent");
        private static CanDoString cdSchedule = new CanDoString("LanneDex.CrossFire.Client.ClientComponents.Schedules.ScheduleClientComponent");
#pragma warning disable CC0021 // Use nameof
        private static CanDoString cdSysVar = new CanDoString("LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent.SystemVariablesObjectClientComponent");
#pragma warning restore CC0021 // Use nameof

        /// <summary>
        /// Value type that carries an operator's ID, name and description as plain public fields.
        /// </summary>
        public struct OperatorsFromActiveTemplate
        {
            public int OperatorObjectID;
            public string OperatorName;
            public string OperatorDescription;
        }
        
    }
}
