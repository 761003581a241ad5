/*
 * Defines a persistable access mode record that ties an AssaAbloy door to a schedule and an access
 * mode type inside a partition. Every persistent property reads and writes through the object's
 * string indexer. When the stored value is null, each getter substitutes a fallback, such as
 * int.MinValue for unset IDs, an empty string for text or false for flags. PartitionKey,
 * AssaAbloyDoor and Schedule are ObjectKey views over the matching integer ID columns, so setting
 * either form changes the same stored value. Validate chooses its checks by object state, and
 * those checks report failure by throwing DataServiceException rather than returning a result.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects;

#region Using References

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;

#endregion // Using References

// Access mode object persisted in its own table, with lookups from its door, schedule and
// partition IDs to the named objects; it also supplies a list of property names whose changes are
// excluded from driver configuration.
[ConfigurableClass(LocalityType = ConfigurableClassLocalityType.SiteAndMAS, ExistInDefaultPartitionOnly = true, ExistOnMAS = false)]
#pragma warning disable SA1402 // File may only contain a single class by design
[Guid("53349f96-cb3f-4188-8149-b1154bb8bfa5")]
[PersistentClass("AssaAbloyAccessMode", false)]
[ClassDescription(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeDescription")]
[LookUpID(typeof(AssaAbloyDoor), "AssaAbloyDoor", "AssaAbloyDoorID", "ObjectID", "Name")]
[LookUpID(typeof(ScheduleItem), "Schedule", "ScheduleID", "ObjectID", "Name")]
[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
[DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
#pragma warning restore SA1402 // File may only contain a single class
[UserSelectable(UserSelectableParams.AlwaysSelectable)]
public class AssaAbloyAccessMode : DataServiceObject, IHaveDriverIgnoreChangeProperties, IAssaAbloyAccessMode
{
    /// <summary>
    /// Gets or sets the DSR key.
    /// </summary>
    [UserSelectable(UserSelectableParams.ReadOnly)]
    [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.CannotDelete)]
    [NoAuditDetail(NoAuditDetailAttributeOptions.NoReads | NoAuditDetailAttributeOptions.HighVolume)]
    public virtual ObjectKey DsrKey { get; set; }

    /// <summary>
    /// Returns a string representation of this instance.
    /// </summary>
    /// <returns>string</returns>
    public override string ToString()
    {
        // Name falls back to an empty string when unset, so ToString never returns null for this
        // class.
        return Name;
    }

    /// <summary>
    /// Copy the property values to the new object
    /// </summary>
    /// <param name="newObject">New Object to copy property values to</param>
    public override void CopyTo(IDataServiceObject newObject)
    {
        // The cast and the type test below both use the interface, so a null or foreign newObject
        // reaches the throw and the dereferences after it are never reached with null.
        var newAssaAbloyAccessMode = newObject as IAssaAbloyAccessMode;
        if (newObject is not IAssaAbloyAccessMode)
        {
            // A null argument also lands here, because "is not" is true for null.
            throw new ArgumentException("CopyTo of AssaAbloyAccessMode Object did not get an IAssaAbloyAccessMode Object passed in.");
        }

        // Only these four values are copied by this override; any other property reaches newObject
        // only if the base implementation copies it.
        newAssaAbloyAccessMode.Description = this.Description;
        newAssaAbloyAccessMode.AccessModeType = this.AccessModeType;
        newAssaAbloyAccessMode.AssaAbloyDoorID = this.AssaAbloyDoorID;
        newAssaAbloyAccessMode.ScheduleID = this.ScheduleID;

        // The base copy runs after the class-specific values, so anything the base writes to the
        // same properties wins.
        base.CopyTo(newObject);
    }

    /// <summary>
    /// Validates AssaAbloyAccessMode properties
    /// </summary>
    /// <param name="currentOperator">IDataServiceObject that identifies the current operator</param>
    protected override void Validate(IDataServiceObject currentOperator)
    {

        // A new object is checked for a unique name and, unless it is a template, a door and a
        // schedule. A modified object has its door and schedule checked only when it changes them.
        if (this.State == ObjectState.New)
        {
            // Name uniqueness is checked even for templates; only the door and schedule checks are
            // skipped for them.
            this.ValidateName();
            if (!this.Template)
            {
                this.ValidateDoor();
                this.ValidateSchedule();
            }
        }

        if (this.State == ObjectState.Modified)
        {
            // ChangedPropertyDictionary is keyed by property name, so these string keys must match
            // the indexer names used by the property setters.
            if (this.ChangedPropertyDictionary.ContainsKey("Name"))
            {
                this.ValidateName();
            }

            if (this.ChangedPropertyDictionary.ContainsKey("AssaAbloyDoorID"))
            {
                this.ValidateDoor();
            }

            if (this.ChangedPropertyDictionary.ContainsKey("ScheduleID"))
            {
                this.ValidateSchedule();
            }
        }
    }

    private void ValidateName()
    {
        // Looks up any stored AssaAbloyAccessMode whose Name equals this one; a null result from
        // the "as" cast and an empty collection both pass through FirstOrDefault to null and raise
        // nothing.
        var foundAssaAbloyAccessModeObject = ClientServerConnection.Instance.FindCollection(typeof(AssaAbloyAccessMode), "Name= ?", this.Name) as IDataServiceCollection;
        // Any match counts as a duplicate, whatever its ObjectID, because the query filters on
        // Name alone.
        if (foundAssaAbloyAccessModeObject?.FirstOrDefault() is AssaAbloyAccessMode foundHoldOffGroup)
        {
            // The found instance is disposed before the exception leaves, since it is not handed
            // back to the caller.
            foundHoldOffGroup.Dispose();
            throw new DataServiceException("DuplicateNameUsed", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.DuplicateNameDetected };
        }
    }

    private void ValidateDoor()
    {
        // Passes only for a positive ID: the unset value int.MinValue and the column default 0
        // both fall through to the throw.
        if (this.AssaAbloyDoorID > 0)
        {
            return;
        }

        // Validation failure is signalled only by this exception; callers see no return value.
        throw new DataServiceException("AssaAbloyAccessModeWithNoDoorInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.DuplicateNameDetected };
    }

    private void ValidateSchedule()
    {
        // Same rule as the door check: ScheduleID must be at least 1, so an unset (int.MinValue)
        // or zero schedule is rejected.
        if (this.ScheduleID > 0)
        {
            return;
        }

        throw new DataServiceException("AssaAbloyAccessModeWithNoScheduleInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.DuplicateNameDetected };
    }

    /// <summary>
    /// Gets or sets the partition that this object belongs to
    /// </summary>
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModePartitionToolTipText")]
    [NoAuditDetail]
    [UserSelectable(UserSelectableParams.Creatable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    [PropertyCacheEnabled("PartitionID")]
    public ObjectKey PartitionKey
    {
        get
        {
            // Any PartitionID below 1, including the unset value int.MinValue, is reported as a
            // partition key of 0.
            if (this.PartitionID >= 1)
            {
                return new ObjectKey(typeof(Partition), this.PartitionID);
            }

            // Example: PartitionID unset gives int.MinValue, which fails the check above and
            // yields ObjectKey(Partition, 0).
            return new ObjectKey(typeof(Partition), 0);
        }

        set
        {
            // A null key, or a key whose Values is null or has a null first element, falls back to
            // the server's default partition instead of storing nothing.
            if (value == null || value.Values?[0] == null)
            {
                // Returns early so the cast below never sees a null value.
                this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                return;
            }

            // Unboxing requires the first key value to be a boxed int; any other type throws
            // InvalidCastException.
            this.PartitionID = (int)value.Values[0];
        }
    }

    /// <summary>
    /// Gets or sets the assaabloydoor - look up field ID to DoorPanel table 
    /// </summary>
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeAssaAbloyDoorToolTipText")]
    [UserSelectable(UserSelectableParams.Creatable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.NoReads | NoAuditDetailAttributeOptions.HighVolume)]
    [PropertyCacheEnabled("AssaAbloyDoorID")]
    public ObjectKey AssaAbloyDoor
    {
        get
        {
            // The unset value int.MinValue is mapped to 0 so the key holds an empty ID rather than
            // the sentinel; any other stored ID, including 0, passes through unchanged.
            return new ObjectKey(typeof(AssaAbloyDoor), new object[] { int.MinValue == this.AssaAbloyDoorID ? 0 : this.AssaAbloyDoorID });
        }

        set
        {
            // Writes straight to AssaAbloyDoorID, so this key and the ID column always agree; a
            // null key or non-int first value throws here.
            this.AssaAbloyDoorID = (int)value.Values[0];
        }
    }

    /// <summary>
    /// Gets or sets the schedule - look up field ID to TimeSpec table 
    /// </summary>
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeScheduleToolTipText")]
    [UserSelectable(UserSelectableParams.AlwaysSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.NoReads | NoAuditDetailAttributeOptions.HighVolume)]
    [PropertyCacheEnabled("ScheduleID")]
    public ObjectKey Schedule
    {
        get
        {
            // Same int.MinValue to 0 mapping as AssaAbloyDoor, built over ScheduleID.
            return new ObjectKey(typeof(TimeSpec), new object[] { int.MinValue == this.ScheduleID ? 0 : this.ScheduleID });
        }

        set
        {
            // Updates ScheduleID directly; there is no null fallback like the one in PartitionKey.
            this.ScheduleID = (int)value.Values[0];
        }
    }

    /// <summary>
    /// Gets or sets the access mode direction.
    /// </summary>
    public AccessModeType AccessModeEnum
    {
        // A negative stored mode value is read as AutoUnlock; a value of 0 or more is returned as
        // stored.
        get { return this.AccessModeType >= 0 ? this.AccessModeType : AccessModeType.AutoUnlock; }
        set
        {
            // The value is stored as an int under both names, so AccessModeType and AccessModeEnum
            // always hold the same number after this setter runs.
            this["AccessModeType"] = (int)value;
            this["AccessModeEnum"] = (int)value;
        }
    }

    /// <summary>
    /// Loads the properties that should be ignored when the object is changed.
    /// These properties will not be sent to the driver for configuration.
    /// </summary>
    /// <returns>The list of ignored property names</returns>
    public string[] GetDriverIgnoreChangeProperties()
    {
        // Changes limited to these three properties are not sent to the driver; a new array is
        // built on each call, so callers may modify it freely.
        return new[] { "Description", "LastModifiedTime", "LastModifiedByID" };
    }

    /// <summary>
    /// Gets unique object identifier
    /// </summary>
    [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeObjectIDToolTipText")]
    [UserSelectable(UserSelectableParams.ReadOnly)]
    [ControlIntegerRangeValidation(1, int.MaxValue)]
    public virtual int ObjectID
    {
        get
        {
            object value = this["ObjectID"];
            if (value == null)
            {
                // int.MinValue stands for an object with no ObjectID stored yet.
                return int.MinValue;
            }

            return (int)value;
        }
    }

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    [PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = false)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeNameToolTipText")]
    [UserSelectable(UserSelectableParams.AlwaysSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
    public virtual string Name
    {
        get
        {
            object value = this["Name"];
            if (value == null)
            {
                // Unset names read as empty text, which is also the value ValidateName searches
                // for in that case.
                return string.Empty;
            }

            return (string)value;
        }

        set
        {
            this["Name"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeDescriptionToolTipText")]
    [UserSelectable(UserSelectableParams.AlwaysSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
    public virtual string Description
    {
        get
        {
            object value = this["Description"];
            if (value == null)
            {
                // Description is nullable in storage but never returned as null.
                return string.Empty;
            }

            return (string)value;
        }

        set
        {
            this["Description"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the GUID.
    /// </summary>
    [PersistentProperty("GUID", DbType.Guid, Nullable = false, IsIndex = false)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeGUIDToolTipText")]
    [UserSelectable(UserSelectableParams.ReadOnly)]
    public virtual Guid GUID
    {
        get
        {
            object value = this["GUID"];
            if (value == null)
            {
                // An unset GUID reads as Guid.Empty rather than throwing on the unboxing below.
                return Guid.Empty;
            }

            return (Guid)value;
        }

        set
        {
            this["GUID"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the folder ID.
    /// </summary>
    [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeFolderIDToolTipText")]
    [UserSelectable(UserSelectableParams.ReadOnly)]
    [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
    public virtual int FolderID
    {
        get
        {
            object value = this["FolderID"];
            if (value == null)
            {
                // int.MinValue marks an unset folder; the range attribute allows every int, so the
                // sentinel is not rejected by it.
                return int.MinValue;
            }

            return (int)value;
        }

        set
        {
            this["FolderID"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the last time of modification.
    /// </summary>
    [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeLastmodifiedTimeToolTipText")]
    [Configurable(ConfigurableParams.AllowCreate)]
    [NoAuditDetail(NoAuditDetailAttributeOptions.NoReads | NoAuditDetailAttributeOptions.HighVolume)]
    [DynamicView(typeof(AssaAbloyAccessMode), DynamicViewColumnType.CommonDateTime, DateTimeKind = DateTimeKind.Local)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    public virtual DateTime LastModifiedTime
    {
        get
        {
            object value = this["LastModifiedTime"];
            if (value == null)
            {
                // An unset time reads as PlatformValues.MinDate, not DateTime.MinValue.
                return PlatformValues.MinDate;
            }

            return (DateTime)value;
        }

        set
        {
            // Values are converted to UTC before storage to match the column's Utc kind; a value
            // of Unspecified kind is treated as local time by ToUniversalTime.
            value = value.ToUniversalTime();
            this["LastModifiedTime"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the last modified object ID.
    /// </summary>
    [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeLastModifiedByIDToolTipText")]
    [UserSelectable(UserSelectableParams.ReadOnly)]
    [ControlIntegerRangeValidation(1, int.MaxValue)]
    public virtual int LastModifiedByID
    {
        get
        {
            object value = this["LastModifiedByID"];
            if (value == null)
            {
                // Unset reads as int.MinValue even though the column default is 1.
                return int.MinValue;
            }

            return (int)value;
        }

        set
        {
            this["LastModifiedByID"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the partition ID.
    /// </summary>
    [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModePartitionIDToolTipText")]
    [UserSelectable(UserSelectableParams.ReadOnly)]
    [Configurable(ConfigurableParams.AllowCreate)]
    [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
    public virtual int PartitionID
    {
        get
        {
            object value = this["PartitionID"];
            if (value == null)
            {
                // This int.MinValue fallback is what PartitionKey maps to a key of 0.
                return int.MinValue;
            }

            return (int)value;
        }

        set
        {
            this["PartitionID"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the access mode type.
    /// </summary>
    [PersistentProperty("AccessModeType", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 1)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeAccessModeTypeToolTipText")]
    [UserSelectable(UserSelectableParams.AlwaysSelectable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
    public virtual AccessModeType AccessModeType
    {
        get
        {
            object value = this["AccessModeType"];
            if (value == null)
            {
                // An unset mode reads as AutoUnlock, matching the fallback in AccessModeEnum.
                return AccessModeType.AutoUnlock;
            }

            // The setter stores an int, so this unboxing into the enum relies on the enum having
            // int as its underlying type.
            return (AccessModeType)value;
        }

        set
        {
            // Only AccessModeType is written here; AccessModeEnum's setter writes both names.
            this["AccessModeType"] = (int)value;
        }
    }

    /// <summary>
    /// Gets or sets the assaabloydoor primary database column.
    /// This could be a lookup ID.
    /// </summary>
    [PersistentProperty("AssaAbloyDoorID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeDoorIDToolTipText")]
    [Configurable(ConfigurableParams.AllowCreate)]
    [ControlIntegerRangeValidation(1, int.MaxValue)]
    public virtual int AssaAbloyDoorID
    {
        get
        {
            object value = this["AssaAbloyDoorID"];
            if (value == null)
            {
                // int.MinValue marks no door; ValidateDoor rejects it and the AssaAbloyDoor key
                // maps it to 0.
                return int.MinValue;
            }

            return (int)value;
        }

        set
        {
            this["AssaAbloyDoorID"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the assaabloydoorgroup primary database column.
    /// This could be a lookup ID.
    /// </summary>
    [PersistentProperty("AssaAbloyDoorGroupID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeDoorGroupIDToolTipText")]
    [Configurable(ConfigurableParams.AllowCreate)]
    [ControlIntegerRangeValidation(1, int.MaxValue)]
    public virtual int AssaAbloyDoorGroupID
    {
        get
        {
            object value = this["AssaAbloyDoorGroupID"];
            if (value == null)
            {
                // Same unset sentinel as the other ID columns; this ID is not copied by CopyTo or
                // checked by Validate.
                return int.MinValue;
            }

            return (int)value;
        }

        set
        {
            this["AssaAbloyDoorGroupID"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the schedule primary database column.
    /// This could be a lookup ID.
    /// </summary>
    [PersistentProperty("ScheduleID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeScheduleIDToolTipText")]
    [Configurable(ConfigurableParams.AllowCreate)]
    [ControlIntegerRangeValidation(1, int.MaxValue)]
    public virtual int ScheduleID
    {
        get
        {
            object value = this["ScheduleID"];
            if (value == null)
            {
                // int.MinValue marks no schedule; ValidateSchedule rejects it and the Schedule key
                // maps it to 0.
                return int.MinValue;
            }

            return (int)value;
        }

        set
        {
            this["ScheduleID"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the enabled primary database column.
    /// </summary>
    [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeEnabledToolTipText")]
    [UserSelectable(UserSelectableParams.ReadOnly)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
    public virtual bool Enabled
    {
        get
        {
            object value = this["Enabled"];
            if (value == null)
            {
                // A missing Enabled value reads as false.
                return false;
            }

            return (bool)value;
        }

        set
        {
            this["Enabled"] = value;
        }
    }

    /// <summary>
    /// Gets or sets the template primary database column.
    /// </summary>
    [PersistentProperty("Template", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
    [ToolTipText(typeof(AssaAbloyAccessMode), "AssaAbloyAccessModeTemplateToolTipText")]
    [UserSelectable(UserSelectableParams.Creatable)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
    public virtual bool Template
    {
        get
        {
            object value = this["Template"];
            if (value == null)
            {
                // A missing Template value reads as false, so Validate then requires a door and
                // schedule for a new object.
                return false;
            }

            return (bool)value;
        }

        set
        {
            this["Template"] = value;
        }
    }
}
