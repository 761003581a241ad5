/*
 * Represents a persisted access-control controller record read from the ControllerView class
 * mapping, whose properties read and write named columns through the base indexer and fall back to
 * a fixed default whenever a column holds null. LoadChildren queries boards, doors and elevators
 * that point back at this controller through ClientServerConnection and adds each new one to
 * Container; Validate runs it, so validation is what fills Container with child objects.
 * PartitionKey and TimeZoneKey expose the integer PartitionID and TimeZone columns as ObjectKey
 * values for selection controls, converting in both directions. Several type-describing members
 * throw or return null here and only become usable when a derived controller overrides them.
 */
using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization.Data;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using PersistentPropertyAttribute = LanneDex.CrossFire.Common.DataServiceLayer.PersistentPropertyAttribute;
using IDataServiceObject = LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
using DataServiceObject = LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject;
using ObjectKey = LanneDex.CrossFire.Common.Core.ObjectKey;
using TimeZone = LanneDex.CrossFire.Common.Objects.TimeZone;
using ObjectIdentifier = LanneDex.CrossFire.Common.Core.ObjectIdentifier;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Base Controller class
    /// </summary>
    [PersistentClass("ControllerView", true)]
    [Serializable]
    [DefaultSelectionColumns("Name,Description,ControllerName")]
    [ClassDescription(typeof(Controller), "ControllerDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [LookUpID("ControllerTypeName", "ClassType", false, IsImportable = false, IsExportable = false, IsUserSelectable = false)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [Guid("ce7a4427-208c-48f5-b1a8-78b6a5914683")]
    [UserSelectable(UserSelectableParams.False)]
    [ConfigurableClass(IsGroupable = false, IsExportable = false)]
    [ControllerOptions]
    public class Controller : DataServiceObject, IController, IMaintenanceMode, ITimeZoneAware
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Controller()
            : base()
        {
        }

        /// <summary>
        /// Returns the controller's name
        /// </summary>
        /// <returns>Name</returns>
        public override string ToString()
        {
            // Name maps a null column to an empty string, so ToString never returns null even for
            // an unsaved controller.
            return Name;
        }

        /// <summary>
        /// Loads all lazy-loaded child interfaces
        /// </summary>
        protected void LoadChildren()
        {
            // The query type comes from BoardType, which is null in this class, and the filter
            // matches ControllerId only; the as-cast yields null when the result is not a
            // DataServiceCollection, which the check below handles, and the using block disposes
            // the collection once its items are in Container.
            using (DataServiceCollection inputCollection = ClientServerConnection.Instance.FindCollection(BoardType, "ControllerId = ? ", ObjectID) as DataServiceCollection)
            {
                if (inputCollection != null)
                {
                    // Skipping objects already in Container keeps repeated LoadChildren calls,
                    // such as one per Validate, from adding the same child twice.
                    foreach (var di in inputCollection.Where(obj => !this.Container.Contains(obj)))
                    {
                        this.Container.Add(di);
                    }
                }
            }

            // Doors are matched on both ControllerID and the controller's full type name because
            // ObjectID and ClassType together form this object's primary key, so two controllers
            // of different types could share ObjectID 7 and only the type name tells their doors
            // apart.
            using (DataServiceCollection doorCollection = ClientServerConnection.Instance.FindCollection(typeof(Door), "ControllerID = ? AND ControllerClassType = ?", ObjectID, this.ClassType.FullName) as DataServiceCollection)
            {
                if (doorCollection != null)
                {
                    foreach (var di in doorCollection.Where(obj => !this.Container.Contains(obj)))
                    {
                        this.Container.Add(di);
                    }
                }
            }

            using (DataServiceCollection elevatorCollection = ClientServerConnection.Instance.FindCollection(typeof(Elevator), "ControllerID = ? AND ControllerClassType = ?", ObjectID, this.ClassType.FullName) as DataServiceCollection)
            {
                if (elevatorCollection != null)
                {
                    // OfType drops any returned object that is not an Elevator, and each elevator
                    // gets its Controller back-reference set to this instance before it joins
                    // Container.
                    foreach (Elevator elevator in elevatorCollection.OfType<Elevator>().Where(e => !this.Container.Contains(e)))
                    {
                        elevator.Controller = this;
                        this.Container.Add(elevator);
                    }
                }
            }
        }
        #region Object (live) validation

        /// <summary>
        /// Validation here consists only of loading child objects into Container; the base
        /// implementation is not called and currentOperator is not used.
        /// </summary>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            LoadChildren();
        }

        #endregion

        #region Fixing Property Attribute ObjectID
        /// <summary>
        /// Setter for ObjectID setting.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID 
        { 
            get
            {
                object obj = base["ObjectID"];
                // ObjectID has no setter; int.MinValue stands for a missing value, for example on
                // a controller that has not yet been stored.
                return (obj == null) ? int.MinValue : (int) obj;
            }
        }
        #endregion

        #region Fixing Property Attribute ClassType
        /// <summary>
        /// Setter for ClassType setting.
        /// </summary>
        [PersistentProperty("ClassType", DbType.String, Size = 300, PrimaryKey = true, Nullable = false)]
        public override Type ClassType
        {
            // The runtime type is returned, so a derived controller persists its own type, and its
            // FullName is the ControllerClassType value LoadChildren filters doors and elevators
            // by.
            get { return GetType(); }
        }
        #endregion

        #region Fixing Property Attribute GUID
        /// <summary>
        /// Setter for GUID setting.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Controller), "ControllerGUIDToolTipText")]
        public virtual System.Guid GUID
        {
            get
            {
                object obj = base["GUID"];
                return (obj == null) ? new System.Guid("00000000000000000000000000000000") : (System.Guid)obj;
            }
            set
            {
                base["GUID"] = value;
            }
        }
    #endregion

        #region Fixing Property Attribute Name
        /// <summary>
        /// Setter for Name setting.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object obj = base["Name"];
                // An unset name reads as an empty string rather than null.
                return (obj == null) ? "" : (string)obj;
            }
            set
            {
                base["Name"] = value;
            }
        }
    #endregion

        #region Fixing Property Attribute Description
        /// <summary>
        /// Setter for Description setting.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object obj = base["Description"];
                // Description is nullable in storage but reads as an empty string when null.
                return (obj == null) ? "" : (string)obj;
            }
            set
            {
                base["Description"] = value;
            }
        }
    #endregion

        #region Fixing Property Attribute OnlineStatus
        /// <summary>
        /// Setter for OnlineStatus setting.
        /// </summary>
        [PersistentProperty("OnlineStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerOnlineStatusToolTipText")]
        [UserSelectable(UserSelectableParams.RoleTableAccess)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoSameValueAudit | NoAuditDetailAttributeOptions.NoEmptyValueAudit)]        
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual OnlineStatus OnlineStatus
        {
            get
            {
                object obj = base["OnlineStatus"];
                // A null column becomes the value -1 cast to OnlineStatus; the setter stores the
                // enum as an int, which the getter can unbox straight back into the enum.
                return (obj == null) ? (OnlineStatus)(-1) : (OnlineStatus)obj;
            }
            set
            {
                base["OnlineStatus"] = (int)value;
            }
        }
        #endregion

        #region Fixing Property Attribute CertificateSigningStatus
        /// <summary>
        /// Setter for CertificateSigningStatus setting.
        /// </summary>
        [PersistentProperty("CertificateSigningStatus", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerCertificateSigningStatusToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoSameValueAudit | NoAuditDetailAttributeOptions.NoEmptyValueAudit)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual CertificateSigningRequest CertificateSigningStatus
        {
            get
            {
                object obj = base["CertificateSigningStatus"];
                // Unset signing status reads as CertificateSigningRequest.None; as with
                // OnlineStatus, the setter stores an int that the getter unboxes to the enum.
                return (obj == null) ? CertificateSigningRequest.None : (CertificateSigningRequest)obj;
            }
            set
            {
                base["CertificateSigningStatus"] = (int)value;
            }
        }
        #endregion

        #region Fixing Property Attribute PartitionID
        /// <summary>
        /// Setter for PartitionID setting.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.Nullable)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object obj = base["PartitionID"];
                // int.MinValue marks an unset partition, which PartitionKey below treats as
                // partition 0.
                return (obj == null) ? int.MinValue : (int)obj;
            }
            set
            {
                base["PartitionID"] = value;
            }
        }

        /// <summary>
        /// PartitionKey is not persisted; it wraps PartitionID as an ObjectKey for the selection
        /// control and shares PartitionID's cache entry.
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(ISCController), "PartitionToolTipText")]
        [UserSelectable(UserSelectableParams.RoleTableAccess)]
        [Configurable(ConfigurableParams.Nullable | ConfigurableParams.HideCompare)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any PartitionID below 1, including the int.MinValue unset marker, yields a key
                // of 0; for example PartitionID 5 gives a Partition key holding 5, while
                // PartitionID -3 gives a Partition key holding 0.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }

                return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set
            {
                // Make sure to use the default partition if the field is deleted.
                if (value == null || value.Values == null || value.Values.First() == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // The first key value is cast directly, so it must be a boxed int; a boxed
                    // long or a numeric string throws InvalidCastException here, unlike
                    // TimeZoneKey, which goes through Convert.ToInt32.
                    PartitionID = (int) value.Values.First();
                }
            }
        }
    #endregion

        #region Fixing Property Attribute Enabled
        /// <summary>
        /// Setter for Enabled setting.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.False)] 
        public virtual bool Enabled
        {
            get
            {
                object obj = base["Enabled"];
                // A null Enabled column reads as false.
                return (obj == null) ? false : (bool)obj;
            }
            set
            {
                base["Enabled"] = value;
            }
        }
        #endregion

        #region Fixing Property Attribute Template
        /// <summary>
        /// Setter for Template setting.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual bool Template
        {
            get
            {
                object obj = base["Template"];
                // A null Template column reads as false.
                return (obj == null) ? false : (bool)obj;
            }
            set
            {
                base["Template"] = value;
            }
        }
        #endregion

        #region Fixing Property Attribute ControllerType
        /// <summary>
        /// Setter for ControllerType setting.
        /// </summary>
        [PersistentProperty("ControllerType", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [UserSelectable(UserSelectableParams.RoleTableAccess)]
        [ToolTipText(typeof(Controller), "ControllerTypeNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ControllerTypes ControllerType
        {
            get
            {
                // The getter ignores the stored column and returns NoController for every instance
                // of this class, so a value written through the setter is not read back here
                // unless a derived class overrides the property.
                return ControllerTypes.NoController;
            }
            set
            {
                // Unlike the other enum setters in this class, the enum value is stored without an
                // int cast.
                base["ControllerType"] = value; 
            }
        }
        #endregion

        #region Fixing Property Attribute TimeZone
        /// <summary>
        /// Setter for TimeZone setting.
        /// </summary>
        [PersistentProperty("TimeZone", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ISCController), "ISCControllerTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int TimeZone
        {
            get
            {
                object obj = base["TimeZone"];
                // int.MinValue marks an unset time zone; it flows through TimeZoneID into
                // TimeZoneKey.
                return (obj == null) ? int.MinValue : (int)obj;
            }
            set
            {
                base["TimeZone"] = value;
            }
        }
        #endregion

        #region Non-Persistent fields

        #region Fixing Property Attribute ControllerName
        /// <summary>
        /// Getter for ControllerName setting.
        /// </summary>
        [ToolTipText(typeof(Controller), "ControllerNameToolTipText")]
        [UserSelectable(UserSelectableParams.RoleTableAccess)]
        [Configurable(ConfigurableParams.IDValue | ConfigurableParams.HideCompare)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("ControllerType")]
        public virtual string ControllerName
        {
            get
            {
                // ControllerName is the runtime class's short name, not the persisted Name, so
                // every controller of one derived type shows the same value; it is computed each
                // time and has no setter.
                return this.GetType().Name;
            }
        }
        #endregion

        #region TimeZoneKey - NOT persistent
        [ToolTipText(typeof(ISCController), "ISCControllerTimeZoneKeyToolTipText")]
        [PropertyCacheEnabled("TimeZone")]
        [UserSelectable(UserSelectableParams.RoleTableAccess)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoSameValueAudit | NoAuditDetailAttributeOptions.NoEmptyValueAudit)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                // The key is built from TimeZoneID, which reads TimeZone, so an unset time zone
                // produces a TimeZone key holding int.MinValue.
                return new ObjectKey(typeof(TimeZone), this.TimeZoneID);
            }
            set
            {
                if (value != null)
                {
                    // Convert.ToInt32 with invariant formatting accepts a boxed number or a
                    // numeric string, so "42" stores 42, and a null first value converts to 0; an
                    // empty Values sequence makes First throw.
                    this.TimeZone = Convert.ToInt32(value.Values.First(), NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    // Unlike PartitionKey, a null key is rejected with ArgumentNullException
                    // instead of falling back to a default.
                    throw new ArgumentNullException();
                }
            }
        }

        [ToolTipText(typeof(ISCController), "ISCControllerTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int TimeZoneID
        {
            // TimeZoneID is an unpersisted alias of TimeZone; reading and writing either one
            // changes the same TimeZone column.
            get { return TimeZone; }
            set { TimeZone = value; }
        }
        #endregion
        #endregion

        #region MaintenanceMode
        /// <summary>Setter for MaintenanceMode setting.</summary>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Reader), "ControllerMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.RoleTableAccess)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object obj = this["MaintenanceMode"];
                // A null MaintenanceMode column reads as false, matching the attribute's default
                // of false.
                return (obj == null) ? false : (bool)obj;
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        }
        public void CleanContainerforMaintenanceModeView()
        {
        }
        #endregion

        #region IController Members
        /// <summary>
        /// Which class that can be used in DoorController association in reader object.
        /// </summary>
        public virtual ControllerCardFormatSupport SupportedCardFormatExtraFeatures
        {
            get
            {
                // Supports no extra card format features by default; the property is virtual so
                // derived controllers can report their own support.
                return ControllerCardFormatSupport.None;
            }
        }
        #endregion


        #region IController Members


        public virtual Type InputType
        {
            // Throws InvalidOperationException unless a derived class overrides it, so callers
            // need a derived controller before asking for its input type.
            get { throw new InvalidOperationException("Needs to be implemented in derived class"); }
        }

        public virtual Type ReaderType
        {
            // Throws InvalidOperationException unless overridden, like InputType.
            get { throw new InvalidOperationException("Needs to be implemented in derived class"); }
        }


        public virtual Type[] BoardTypesThatDisallowOutputTriggersFromCommFail_TamperInputs
        {
            // Throws InvalidOperationException unless overridden, so this list of board types is
            // only available on derived controllers.
            get { throw new InvalidOperationException("Needs to be implemented in derived class");  }
        }

        public virtual Type BoardType
        {
            // Returns null here; LoadChildren passes this value to FindCollection as the board
            // type to query, so a derived controller supplies its board type by overriding this
            // property.
            get { return null; }
        }
    #endregion
    }

}
