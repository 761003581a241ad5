/*
 * Defines a persistent manual action: a record with start and end times, priority, instructions,
 * status, operator, time zone and partition, each kept in the base object's property bag by name.
 * Its target and the action it runs live in a separate ActionItem whose SourceID and SourceType
 * point back to this record. Initialize loads that item into Container, and Validate then requires
 * exactly one contained item, checks the operator's priority rights and stamps the active
 * workstation onto the item's action. The target and action-type getters look the item up lazily
 * and cache what they resolve. When a target object is deleted, the static
 * ManualActionTargetDeletion queues every manual action aimed at it for deletion.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
  
    /// <summary>
    /// A persisted entity that also acts as an ICauser. It reports itself as the causing class and
    /// object through its own type, ObjectID and ObjectKey.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [PersistentClass("ManualAction", false, NoTraceErrorIfNotFound = true)]
    [System.Runtime.InteropServices.Guid("1d5dbfec-6339-4aac-8ca0-4e7d0f69191c")]
    [ClassDescription(typeof(ManualAction), "ManualActionDescription")]
    [ConfigurableClass(IsGroupable = false)]
    [DefaultSelectionColumns("StartTime, EndTime, Priority, OperatorName, Instructions, Status, TargetName")]
    [LookUpID(typeof(TimeZone), "TimeZoneObjectKey", "TimeZoneID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [UserSelectable()]
    public class ManualAction : DataServiceObject, ICauser, IManualAction
    {
        /// <summary>
        /// Only ManualActionTargetDeletion reads this switch, and it gates only that method's
        /// verbose trace lines. The null-key, null-container and exception messages are written
        /// whatever its level.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Manual Action", "Manual Action Trace Switch");

        /// <summary>
        /// Cached ActionItem for this record, found by SourceID = ObjectID and SourceType = the
        /// ManualAction full name. Initialize fills it, and so does the first derived getter that
        /// needs it. If a lookup finds nothing, the field stays null and the next getter queries
        /// again.
        /// </summary>
        private IActionItem actionItem;
        /// <summary>
        /// Cached display name of the target. It stays null until a Name is read successfully, so a
        /// failed attempt is retried on the next read.
        /// </summary>
        private string _targetName;
        /// <summary>
        /// Cached translated target-type text built by the TargetType getter. It is null until an
        /// action item has been found.
        /// </summary>
        private string _targetType;
        /// <summary>
        /// Cached target Type, filled by TypeOfTarget or as a side effect of TargetType.
        /// </summary>
        private Type _typeOfTarget;

        [PersistentProperty("StartTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [UserSelectable(UserSelectableParams.VisibleDefault | UserSelectableParams.CacheUpdateEnabled)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
          QuickSearch = false)]
        [DynamicView(typeof(ManualAction), DynamicViewColumnType.DateTimeCandidate, DateTimeKind = DateTimeKind.Local)]
        [ToolTipText(typeof(ManualAction), "ManualActionStartTimeToolTipText")]
        public virtual System.DateTime StartTime
        {
            get
            {
                // An unset column reads as PlatformValues.MinDate, not as an exception, so callers
                // must compare against that value to detect "no start time".
                object o = this["StartTime"];
                if (null == o)
                {
                    return PlatformValues.MinDate;
                }
                return (System.DateTime)o;
            }
            set
            {
                // The column is declared UTC, so every value is converted before storing. A Local
                // or Unspecified time at UTC+2, 09:00, is stored as 07:00 UTC, while a value
                // already marked Utc is left unchanged. The DynamicView attribute presents it as
                // Local again.
                value = value.ToUniversalTime();
                this["StartTime"] = value;
            }
        }

        [PersistentProperty("EndTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [UserSelectable(UserSelectableParams.VisibleDefault | UserSelectableParams.CacheUpdateEnabled)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
          QuickSearch = false)]
        [DynamicView(typeof(ManualAction), DynamicViewColumnType.DateTimeCandidate, DateTimeKind = DateTimeKind.Local)]
        [ToolTipText(typeof(ManualAction), "ManualActionEndTimeToolTipText")]
        public virtual System.DateTime EndTime
        {
            get
            {
                // Same convention as StartTime: a missing value reads as PlatformValues.MinDate.
                object o = this["EndTime"];
                if (null == o)
                {
                    return PlatformValues.MinDate;
                }
                return (System.DateTime)o;
            }
            set
            {
                // Normalised to UTC to match the column's DateTimeKind; a local 18:00 at UTC-5 is
                // stored as 23:00 UTC.
                value = value.ToUniversalTime();
                this["EndTime"] = value;
            }
        }

        /// <summary>
        /// New records default to 75 through the attribute, and the UI validation range is 1 to
        /// 200. Validate additionally checks the current operator's right to use this priority.
        /// </summary>
        [PersistentProperty("Priority", DbType.Int32, Nullable = true, DefaultValue = 75, IsIndex = false)]
        [UserSelectable(UserSelectableParams.VisibleDefault | UserSelectableParams.CacheUpdateEnabled)]
        [ControlIntegerRangeValidation(1, 200)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
          QuickSearch = false)]
        [ToolTipText(typeof(ManualAction), "ManualActionPriorityToolTipText")]
        public virtual Int32 Priority
        {
            get
            {
                object o = this["Priority"];
                if (null == o)
                {
                    // Int32.MinValue marks "no value". It falls outside the 1–200 range, so it can
                    // be told apart from a real priority.
                    return Int32.MinValue;
                }
                return (Int32)o;
            }
            set
            {
                this["Priority"] = value;
            }
        }

        [PersistentProperty("Instructions", DbType.String, Size = 3000, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.VisibleDefault | UserSelectableParams.CacheUpdateEnabled)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
          QuickSearch = false)]
        [ToolTipText(typeof(ManualAction), "ManualActionInstructionsToolTipText")]
        public virtual String Instructions
        {
            get
            {
                object o = this["Instructions"];
                if (null == o)
                {
                    return String.Empty;
                }
                return (String)o;
            }
            set
            {
                this["Instructions"] = value;
            }
        }

        [PersistentProperty("Status", DbType.Int32, Nullable = true, IsIndex = false)]
        [MonitorState]
        [UserSelectable(UserSelectableParams.VisibleDefault | UserSelectableParams.CacheUpdateEnabled)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox",
          QuickSearch = false)]
        [ToolTipText(typeof(ManualAction), "ManualActionStatusToolTipText")]
        public virtual ObjectDefinitions.ManualActionStatus Status
        {
            get
            {
                object o = this["Status"];
                if (null == o)
                {
                    // An unset status reads as Scheduled, so a freshly created record reports
                    // itself scheduled before anything is written.
                    return ObjectDefinitions.ManualActionStatus.Scheduled;
                }
                return (ObjectDefinitions.ManualActionStatus)o;
            }
            set
            {
                // Stored as the enum's underlying Int32 to match the DbType.Int32 column; the
                // getter casts back.
                this["Status"] = (Int32)value;
            }
        }

        [PersistentProperty("OperatorID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.CacheUpdateEnabled | ConfigurableParams.MaintainCaseOnPromptForConfig)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
          QuickSearch = false)]
        [ToolTipText(typeof(ManualAction), "ManualActionOperatorIDToolTipText")]
        public virtual Int32 OperatorID
        {
            get
            {
                object o = this["OperatorID"];
                if (null == o)
                {
                    // Int32.MinValue is the "not set" marker, consistent with the other integer
                    // columns.
                    return Int32.MinValue;
                }
                return (Int32)o;
            }
            set
            {
                this["OperatorID"] = value;
            }
        }

        [PersistentProperty("OperatorType", DbType.String, Size = 300, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
          QuickSearch = false)]
        [ToolTipText(typeof(ManualAction), "ManualActionOperatorTypeToolTipText")]
        public virtual System.Type OperatorType
        {
            get
            {
                // The column holds the type's full name as a string, and the getter resolves it
                // through TypeManager. A missing name yields null.
                if (this["OperatorType"] == null)
                {
                    return null;
                }

                // If the current value is not string. that means the value stored in memory is a typed object.
                if (this["OperatorType"].GetType() != typeof(string))
                {
                    // Any non-string value in the bag is treated as unresolvable, and null is
                    // returned instead of attempting a cast.
                    return null;
                }

                return TypeManager.Instance[(System.String)this["OperatorType"]];
            }
            set
            {
                // Only the full name is persisted, not the Type itself; a Type whose FullName is
                // null clears the column.
                if (value.FullName != null)
                {
                    this["OperatorType"] = value.FullName;
                }
                else
                {
                    this["OperatorType"] = null;
                }
            }
        }

        [PersistentProperty("OperatorName", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.VisibleDefault | UserSelectableParams.CacheUpdateEnabled)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
          QuickSearch = false)]
        [ToolTipText(typeof(ManualAction), "ManualActionOperatorNameToolTipText")]
        public virtual String OperatorName
        {
            get
            {
                object o = this["OperatorName"];
                if (null == o)
                {
                    // An unset name reads as an empty string. Name and therefore the ICauser
                    // display both come from this property.
                    return String.Empty;
                }
                return (String)o;
            }
            set
            {
                this["OperatorName"] = value;
            }
        }

        [PersistentProperty("TimeZoneID", DbType.Int32, Nullable = true, IsIndex = false)]

        [Configurable(ConfigurableParams.CacheUpdateEnabled | ConfigurableParams.MaintainCaseOnPromptForConfig)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
          QuickSearch = false)]
        [ToolTipText(typeof(ManualAction), "ManualActionTimeZoneIDToolTipText")]
        public virtual Int32 TimeZoneID
        {
            get
            {
                object o = this["TimeZoneID"];
                if (null == o)
                {
                    // Unset reads as Int32.MinValue; TimeZoneObjectKey maps that to key value 0.
                    return Int32.MinValue;
                }
                return (Int32)o;
            }
            set
            {
                this["TimeZoneID"] = value;
            }
        }

        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [PropertyCacheEnabled("TimeZoneID")]
        public ObjectKey TimeZoneObjectKey
        {
            get
            {
                // A key is built from the stored ID, with the "unset" marker Int32.MinValue
                // replaced by 0. An unset time zone therefore yields a TimeZone key of 0, never
                // MinValue.
                return new ObjectKey(typeof(TimeZone), new object[] { TimeZoneID == int.MinValue ? 0 : TimeZoneID });
            }
            set
            {
                // Only the first key value is used, and it must be an int or the cast throws.
                TimeZoneID = (int)value.Values[0];
            }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(ManualAction), "ManualActionGUIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        public virtual Guid GUID
        {
            get
            {
                object o = this["GUID"];
                if (null == o)
                {
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid)o;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        public int TargetID
        {
            get
            {
                Int32 targetId = 0;
                // The first read triggers the ActionItem lookup and caches the result in
                // actionItem for the other target and action getters.
                if (null == actionItem)
                {
                    actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "SourceID=? and SourceType=?",
                      new object[] { this.ObjectID, typeof(ManualAction).FullName }, false) as IActionItem;
                }
                if (null != actionItem)
                {
                    // A target counts only when both TargetID is non-zero and TargetType is set.
                    // Otherwise the getter falls through to 0, so 0 means "no resolved target".
                    if (actionItem.TargetID != 0 && actionItem.TargetType != null)
                    {
                        return actionItem.TargetID;
                    }
                }
                return targetId;
            }
        }

        public string ActionPropertyValue
        {
            get
            {

                // Shares the cached action item with TargetID and the other getters; see
                // actionItem.
                if (null == actionItem)
                {
                    actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "SourceID=? and SourceType=?",
                      new object[] { this.ObjectID, typeof(ManualAction).FullName }, false) as IActionItem;
                }
                if (null != actionItem)
                {
                    // Like TargetID, the property value is exposed only when the item has a
                    // complete target; otherwise an empty string is returned.
                    if (actionItem.TargetID != 0 && actionItem.TargetType != null)
                    {
                        return actionItem.PropertyValue;
                    }
                }
                return string.Empty;
            }
        }

        public string ActionPropertyName
        {
            get
            {

                if (null == actionItem)
                {
                    actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "SourceID=? and SourceType=?",
                      new object[] { this.ObjectID, typeof(ManualAction).FullName }, false) as IActionItem;
                }
                if (null != actionItem)
                {
                    // Same target-completeness rule as ActionPropertyValue, returning the item's
                    // PropertyName or an empty string.
                    if (actionItem.TargetID != 0 && actionItem.TargetType != null)
                    {
                        return actionItem.PropertyName;
                    }
                }
                return string.Empty;
            }
        }

        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
        QuickSearch = false)]
        [UserSelectable(UserSelectableParams.VisibleOnDemand | UserSelectableParams.VisibleDefault)]
        [PropertyCacheEnabled("ObjectID")]
        [ToolTipText(typeof(ManualAction), "ManualActionTargetToolTipText")]
        public string TargetName
        {
            get
            {
                // Once a name has been resolved it is returned without any server call.
                if (null != _targetName)
                {
                    return _targetName;
                }
                if (null == actionItem)
                {
                    actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "SourceID=? and SourceType=?",
                      new object[] { this.ObjectID, typeof(ManualAction).FullName }, false) as IActionItem;
                }
                if (null != actionItem)
                {
                    if (actionItem.TargetID != 0 && actionItem.TargetType != null)
                    {
                        // A second lookup loads the target object itself from its type and ID, so
                        // it can read its Name property.
                        IDataServiceObject dso = ClientServerConnection.Instance.FindObject(new ObjectKey(actionItem.TargetType, actionItem.TargetID), false) as IDataServiceObject;

                        if (null != dso)
                        {
                            try
                            {
                                // The name is read generically through the property bag. A target
                                // class without a "Name" property throws ArgumentException, which
                                // is swallowed, so _targetName stays null and the getter returns
                                // null.
                                _targetName = (string)dso.Property["Name"];
                            }
                            catch (System.ArgumentException)
                            {
                            }
                        }
                    }
                }
                return _targetName;
            }
        }

        public Type TypeOfTarget
        {
            get
            {
                // The lookup runs only while the cache is empty. A record whose item has no
                // complete target keeps returning null and re-checks on each read.
                if (null == _typeOfTarget)
                {
                    if (null == actionItem)
                    {
                        actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "SourceID=? and SourceType=?",
                          new object[] { this.ObjectID, typeof(ManualAction).FullName }, false) as IActionItem;
                    }
                    if (null != actionItem)
                    {
                        if (null != actionItem)
                        {
                            if (actionItem.TargetID != 0 && actionItem.TargetType != null)
                            {
                                // The Type comes straight from the action item; the TargetType
                                // getter also fills this same cache.
                                Type t = actionItem.TargetType;
                                _typeOfTarget = t;
                            }
                        }
                    }
                }
                return _typeOfTarget;
            }
        }

        [UserSelectable(UserSelectableParams.VisibleOnDemand | UserSelectableParams.VisibleDefault)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
        QuickSearch = false)]
        [PropertyCacheEnabled("ObjectID")]
        [ToolTipText(typeof(ManualAction), "ManualActionTargetTypeToolTipText")]
        public string TargetType
        {
            get
            {
                // Locals default to 0 and null and change only when the item has a complete
                // target. The Group check below then sees null in the other case.
                Int32 actionTargetId = 0;
                Type actionTargetType = null;
                if (null == _targetType)
                {
                    if (null == actionItem)
                    {
                        actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "SourceID=? and SourceType=?",
                         new object[] { this.ObjectID, typeof(ManualAction).FullName }, false) as IActionItem;
                    }
                    if (null != actionItem)
                    {
                        if (null != actionItem)
                        {
                            if (actionItem.TargetID != 0 && actionItem.TargetType != null)
                            {
                                actionTargetType = actionItem.TargetType;
                                // Filling _typeOfTarget here means a later TypeOfTarget read needs
                                // no lookup of its own.
                                _typeOfTarget = actionTargetType;
                                actionTargetId = actionItem.TargetID;
                            }
                        }
                        // Group targets get a descriptive label. The group is loaded by ObjectID
                        // to learn its GroupType, whose translated name is inserted into the
                        // resource format GroupTypeFormat, so a group of type X is described in
                        // terms of X rather than as a plain Group.
                        if (actionTargetType == typeof(Group))
                        {
                            IGroup group = DataUtilities.Downcast<IGroup>(ClientServerConnection.Instance.FindObject(typeof(Group), "ObjectID = ?", new object[] { actionTargetId }, false));

                            // Append the Group type to the Existing Target Type to obtain Target Type and set it in the Property _TargetType
                            if (null != group)
                            {
                                // When the group cannot be loaded, _targetType stays null and the
                                // next read tries again.
                                string groupType = CoreUtilities.GetTranslatedNameFromType(group.GroupType);
                                _targetType = string.Format(Resources.GroupTypeFormat, groupType);
                            }
                        }
                        else
                        {
                            // Any other target type is shown as the translated name of its class.
                            _targetType = CoreUtilities.GetTranslatedNameFromType(actionTargetType);
                        }
                    }
                }
                return _targetType;
            }
        }

        /// <summary>
        /// Shared cache with ActionType: a successful lookup in either getter fills both this field
        /// and _actionTypeString.
        /// </summary>
        Type _typeOfAction = null;
        public Type TypeOfAction
        {
            get
            {
                if (null == _typeOfAction)
                {
                    // Unlike the target getters, this lookup does not check the cached actionItem
                    // first. It re-queries whenever the action type is unresolved and overwrites
                    // the field.
                    actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "SourceID=? and SourceType=?",
                      new object[] { this.ObjectID, typeof(ManualAction).FullName }, false) as IActionItem;
                    if (null != actionItem)
                    {
                        // ActionItem stores the action type as a name; TypeManager resolves it,
                        // and if that fails both caches stay unset.
                        Type actionType = TypeManager.Instance[actionItem.ActionType];
                        if (null != actionType)
                        {
                            _actionTypeString = CoreUtilities.GetTranslatedNameFromType(actionType);
                            _typeOfAction = actionType;
                        }
                    }
                }
                return _typeOfAction;
            }
        }

        /// <summary>
        /// Holds the translated action-type name and starts out empty; both action-type getters
        /// fill it alongside _typeOfAction.
        /// </summary>
        private string _actionTypeString = String.Empty;
        [UserSelectable(UserSelectableParams.VisibleOnDemand | UserSelectableParams.VisibleDefault)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
        QuickSearch = false)]
        [PropertyCacheEnabled("ObjectID")]
        [ToolTipText(typeof(ManualAction), "ManualActionActionTypeToolTipText")]
        public string ActionType
        {
            get
            {
                // The query repeats on every read until a type resolves. After that the cached
                // text is returned, and TypeOfAction is served from cache too.
                if (_actionTypeString == "")
                {
                    actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "SourceID=? and SourceType=?",
                      new object[] { this.ObjectID, typeof(ManualAction).FullName }, false) as IActionItem;
                    if (null != actionItem)
                    {
                        Type actionType = TypeManager.Instance[actionItem.ActionType];
                        if (null != actionType)
                        {
                            _actionTypeString = CoreUtilities.GetTranslatedNameFromType(actionType);
                            _typeOfAction = actionType;
                        }
                    }
                }
                return _actionTypeString;
            }
        }

        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
         QuickSearch = false)]
        [UserSelectable(UserSelectableParams.VisibleDefault | UserSelectableParams.CacheUpdateEnabled)]
        [PropertyCacheEnabled("PartitionID")]
        [NoAuditDetail]
        [ToolTipText(typeof(Query), "PartitionToolTipText")]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any ID below 1, including the unset marker Int32.MinValue, is shown as partition
                // 0.
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }

                return new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A missing key, value array or first value falls back to the application server's
                // default partition instead of clearing the field.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // Otherwise the first key value is taken as the partition ID and must be an
                    // int.
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.CacheUpdateEnabled | ConfigurableParams.MaintainCaseOnPromptForConfig)]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
        [ToolTipText(typeof(ManualAction), "ManualActionPartitionIDToolTipText")]
        public virtual Int32 PartitionID
        {
            get
            {
                object o = this["PartitionID"];
                if (null == o)
                {
                    return Int32.MinValue;
                }
                return (Int32)o;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        public string Name
        {
            get
            {
                // The display name of a manual action is its operator's name, so it is empty when
                // no operator name is stored.
                return OperatorName;
            }
        }

        public ManualAction()
        {
        }

        /// <summary>
        /// Loads the linked action item into Container so that Validate finds it. The SourceID is
        /// the first value of this object's key.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            if (this.ObjectKey == null)
            {
                // A new, unsaved object has no key yet, so nothing can be looked up. The container
                // stays empty until a caller adds an item.
                return;
            }

            object[] vals = this.ObjectKey.Values;
            object sourceID = vals[0];
            this.actionItem = ClientServerConnection.Instance.FindObject(
                typeof(ActionItem),
                "SourceID=? and SourceType=?",
                new object[] { sourceID, this.ClassType.FullName },
                loadContainer) as IActionItem;
            if (this.actionItem != null)
            {
                // The item is added only when one was found; otherwise Validate later rejects the
                // object for an empty container.
                Container.Add(this.actionItem);
            }
        }

        /// <summary>
        /// Runs before persistence. It raises DataServiceException with reason
        /// ObjectInvariantException on a broken rule and otherwise sets workstation context on the
        /// contained actions.
        /// </summary>
        protected override void Validate(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject currentOperator)
        {
            // Exactly one ActionItem must accompany a manual action; zero or two or more are both
            // rejected.
            if (Container.Count != 1)
            {
                DataServiceException _x = new DataServiceException("ManualActionMissingActionItem", this.ClassType);
                _x.ReasonCode = DataServiceLayerExceptionCode.ObjectInvariantException;
                throw _x;
            }

            IOperator oper = currentOperator as IOperator;
            // The priority check applies only when authorization enforcement is on for the
            // operator's client application and Windows principal.
            if (Operator.EnforceAuthorization(oper.CurrentClientApplicationGuid, oper.WindowsPrincipal))
            {
                // The operator must be allowed to issue a manual action at this record's Priority;
                // if not, the save is refused.
                if (!oper.CanDoManualActionPriority(this.Priority))
                {
                    DataServiceException _z = new DataServiceException("ManualActionPriorityNotAllowed", this.ClassType);
                    _z.ReasonCode = DataServiceLayerExceptionCode.ObjectInvariantException;
                    throw _z;
                }
            }

            // Sets the WorkstationID in the Action Item EventContext. 
            Guid activeWorkstationID = CallerContext.ActiveWorkstationID;
            // Without an active workstation in the caller context, no EventContext is set and
            // validation still succeeds.
            if (activeWorkstationID != Guid.Empty)
            {
                AccessWorkstation workstation = ClientServerConnection.Instance.FindObject(typeof(AccessWorkstation), "GUID=?", new object[] { activeWorkstationID }, false) as AccessWorkstation;
                if (workstation != null)
                {
                    // One context object, holding only the workstation key, is shared by every
                    // contained action that accepts an event context.
                    EventContext context = new EventContext();
                    context.WorkstationObjectKey = workstation.ObjectKey;

                    foreach (ActionItem ai in Container)
                    {
                        // Contained items whose action object does not implement
                        // IEventContextAction are skipped.
                        if (ai.ActionObject is IEventContextAction)
                        {
                            IEventContextAction sa = ai.ActionObject as IEventContextAction;
                            if (sa != null)
                            {
                                sa.EventContext = context;
                            }
                        }
                    }
                }
            }
        }

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Supplies no audit information for this class: the override always returns null.
            return null;
    }

    /// <summary>
    /// Cascades the deletion of a target object to the manual actions aimed at it, adding them to
    /// the caller's aggregate container marked for deletion. A null key or container is traced and
    /// ignored.
    /// </summary>
    public static void ManualActionTargetDeletion(ObjectKey key, AggregateCollection container)
    {
      if (null == key)
      {
        System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Manual Action Deletion. Null Key"));
        return;
      }
      if (null == container)
      {
        System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Manual Action Deletion. Null Container"));
        return;
      }

      if (_trace.TraceVerbose)
      {
        System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture,
          "ManualAction Deletion: Target: {0}, Id: {1}", key.ClassType.FullName, key.Values[0]));
      }
      // Matches items created by manual actions whose target ID and type equal the key. For a key
      // of class Door with value 42, the values are the ManualAction full name, 42 and the Door
      // full name.
      string condition = "SourceType = ? and TargetID = ? and TargetType = ?";
      object[] values = new object[]
            {
                typeof(ManualAction).FullName,
                (key.Values)[0],
                key.ClassType.FullName
            };
      IDataServiceCollection items = null;
      try
      {
        items = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), condition, values) as IDataServiceCollection;
        if (null != items)
        {
          if (_trace.TraceVerbose)
          {
            System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture,
              "ManualAction Deletion: Target Id: {0}, Source Count: {1}", key.Values[0], items.Count));
          }
          // Each item's SourceID identifies the owning ManualAction, which is loaded with its
          // container so that its own action item is removed along with it.
          foreach (ActionItem item in items)
          {
            if (null != item)
            {
              ManualAction mAction = ClientServerConnection.Instance.FindObject(typeof(ManualAction), new object[] { item.SourceID }, true) as ManualAction;
              // The Contains check keeps one ManualAction from being queued twice when several
              // items share the same source.
              if ((null != mAction) && (!container.Contains(mAction)))
              {
                mAction.MarkForDeletion = true;
                container.Add(mAction);
              }
            }
            if (null != item)
            {
              // Each found item is disposed once it has been processed; a null entry is skipped.
              item.Dispose();
            }
          }
        }
      }
      catch (DataServiceException dX)
      {
        // A data-service failure is traced and swallowed. Items not yet processed are then not
        // queued, and the caller's deletion carries on.
        System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture,
          "Manual Action Deletion. Message: {0}, Stack: {1}, Source: {2}", dX.Message, dX.StackTrace, dX.Source));
      }
    }

        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, IsIndex = true, AutoGenerated = true)]
    [ToolTipText(typeof(ManualAction), "ManualActionObjectIDToolTipText")]
    [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailEnabled | NoAuditDetailAttributeOptions.NoUpdateAnyDetailEnabled)]
    [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
    [ControlIntegerRangeValidation(1, Int32.MaxValue)]
    public virtual int ObjectID
    {
        get
        {
            object obj = this["ObjectID"];
            if (obj == null)
            {
                // Int32.MinValue means the record has not been assigned an ID yet.
                return Int32.MinValue;
            }
            return (int)obj;
        }
    }


    /// <summary>
    /// ICauser identity: always the ManualAction type, even when the runtime class differs.
    /// </summary>
    public Type CauserClassType
    {
        get { return typeof(ManualAction); }
    }

    public int CauserObjectID
    {
        // Follows ObjectID, so it is Int32.MinValue before the record is saved.
        get { return this.ObjectID; }
    }

    public ObjectKey CauserObjectKey
    {
        // Returns the base object's key, which Initialize treats as null for an unsaved object.
        get { return this.ObjectKey; }
    }
}
}
