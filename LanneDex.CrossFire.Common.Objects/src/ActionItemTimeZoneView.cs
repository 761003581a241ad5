/*
 * Holds one action item's persisted columns as a data-service object: the source, target,
 * operator, schedule and several time-zone IDs, all kept in the base class's string-indexed
 * property bag. Typed properties read that bag and substitute defaults when a column is missing:
 * an empty string, false, or Int32.MinValue for integers. ObjectKey properties wrap the integer ID
 * columns so selection controls can pick related TimeSpec and TimeZone objects. The action is
 * stored as XML text in ActionConfig with its type name in ActionType. ActionObject deserializes
 * that text on first use and caches it, and ActionTypeString turns the result into a translated
 * display name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    // The LookUpID attributes pair each ObjectKey-style property with the integer or type column
    // it stands for and the "ObjectID"/"Name" columns of the related object.
    // ObjectKeyTagProperties and CascadeDelete both name the TargetID/TargetType pair, and
    // CascadeDelete lists ActionConfig as a removable property.
    [Guid("689BCB57-0904-4FAB-B26A-F0898000C1AE")]
    [PersistentClass("ActionItemTimeZoneView", true)]
    [ClassDescription(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewDescription"), UserSelectable(UserSelectableParams.Searchable)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects"), LookUpID("ActionSourceType",
            "SourceType", false, IsImportable = false, IsExportable = false)]
    [LookUpID("SourceObjectKey", "SourceID", "SourceType", "ObjectID", "Name", false, null)]
    [LookUpID("ActionTargetType",
            "TargetType", false, IsImportable = false, IsExportable = false)]
    [LookUpID("TargetObjectKey", "TargetID", "TargetType", "ObjectID", "Name", false, null)]
    [LookUpID(typeof(Operator), "OperatorKey", "OperatorID", "ObjectID", "Name", IsImportable = false)]
    [LookUpID(typeof(TimeZone), "TimeZoneKey", "TimeZoneID", "ObjectID", "Name")]
    [LookUpID(typeof(TimeZone), "TargetTimeZoneKey", "TargetTimeZoneID", "ObjectID", "Name")]
    [LookUpID(typeof(TimeZone), "SourceTimeZoneKey", "SourceTimeZoneID", "ObjectID", "Name")]
    [LookUpID( typeof(TimeSpec), "ScheduleObjectKey", "ScheduleID", "ObjectID", "Name")]
    [DefaultSelectionColumns("ActionSourceType, SourceObjectKey, ActionTargetType, TargetObjectKey, ScheduleObjectKey")]
    [ActionItemFetcherOptions, ConfigurableClass(IsGroupable = false), ObjectKeyTagProperties(new string[] { "TargetID", "TargetType" }),
    CascadeDelete("TargetID", "TargetType", false, RemovableProperties = new string[] { "ActionConfig" })]
    [CLSCompliant(false)]
    public class ActionItemTimeZoneView : DataServiceObject, IActionItemTimeZoneView
    {
        // Cache for the deserialized action. It is marked DataMember, so an already built action
        // object travels with the data contract rather than being rebuilt from XML on the
        // receiving side.
        [DataMember]
        private object _actionObject;

        // Lazily built view of ActionConfig as a live object of the ActionType type. The object is
        // not written back to ActionConfig, so assigning a new object changes only this cache.
        public object ActionObject 
        {
            get
            {
                if (_actionObject != null)
                {
                    return _actionObject;
                }

                // InitActionObject stores its result in _actionObject on success, so later reads
                // hit the cache. On failure it leaves the cache null, and each later read retries
                // the deserialization.
                return InitActionObject();
            }

            set {
                // Replaces the cached object only; ActionConfig and ActionType keep their stored
                // text.
                _actionObject = value;
            }
        }

        
        [UserSelectable(UserSelectableParams.Visible),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
        PropertyCacheEnabled("ScheduleID"),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewScheduleNameToolTipText"),
        NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailIsSet)]
        public ObjectKey ScheduleObjectKey 
        { 
            // Any ScheduleID that is not positive becomes a key with value 0. An unset column
            // reads as Int32.MinValue and so yields ObjectKey(TimeSpec, 0), while ScheduleID 7
            // yields ObjectKey(TimeSpec, 7).
            get 
            {
                return ScheduleID > 0 ? new ObjectKey(typeof(TimeSpec), ScheduleID) : new ObjectKey(typeof(TimeSpec), 0);
            }
            set 
            {
                // A null key clears the link by storing 0 rather than a null column.
                if (value == null)
                {
                    ScheduleID = 0;
                }
                else
                {
                    // Unboxes the first key value directly, so the key must carry a boxed int;
                    // another numeric type such as a long would throw InvalidCastException here.
                    ScheduleID = (int)value.Values[0];
                }
             }
        }

        [UserSelectable(UserSelectableParams.Visible),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
        PropertyCacheEnabled("TargetTimeZoneID"),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewTargetTimeZoneNameToolTipText"),
        NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailIsSet)]
        public ObjectKey TargetTimeZoneKey 
        { 
            get 
            {
                // Same mapping as ScheduleObjectKey: unset or non-positive IDs give a TimeZone key
                // of 0.
                return TargetTimeZoneID > 0 ? new ObjectKey(typeof(TimeZone), TargetTimeZoneID) : new ObjectKey(typeof(TimeZone), 0);
            }
            set 
            {
                // A null key stores 0, so after clearing, the getter returns a key of 0.
                if (value == null)
                {
                    TargetTimeZoneID = 0;
                }
                else
                {
                    TargetTimeZoneID = (int)value.Values[0];
                }
             }
        }

        // Mirrors TargetTimeZoneKey for the SourceTimeZoneID column.
        [UserSelectable(UserSelectableParams.Visible),
                UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
        PropertyCacheEnabled("SourceTimeZoneID"),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewSourceTimeZoneNameToolTipText"),
        NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailIsSet)]
        public ObjectKey SourceTimeZoneKey 
        { 
            get 
            {
                // Unset or non-positive SourceTimeZoneID values produce a TimeZone key of 0.
                return SourceTimeZoneID > 0 ? new ObjectKey(typeof(TimeZone), SourceTimeZoneID) : new ObjectKey(typeof(TimeZone), 0);
            }
            set 
            {
                if (value == null)
                {
                    SourceTimeZoneID = 0;
                }
                else
                {
                    // Requires a boxed int as the first key value, like the other direct-cast key
                    // setters.
                    SourceTimeZoneID = (int)value.Values[0];
                }
             }
        }

        // Deserializes ActionConfig into an instance of the type named by ActionType and caches it
        // in _actionObject. Both catch blocks reset the cache and return null, so any failure,
        // from type lookup through XML parsing, surfaces to callers only as a null action.
        public object InitActionObject()
        {
            // ActionConfig is read first. If the stored config is blank, its getter builds a
            // default XML from ActionType and stores it, so an item with only ActionType set still
            // gets an object here. Null is returned when that default also comes back empty or
            // ActionType itself is empty.
            if (string.IsNullOrEmpty(ActionConfig) || string.IsNullOrEmpty(ActionType))
            {
                return null;
            }

            try
            {
                // Resolves the stored type name through TypeManager. The serializer must be
                // created for this exact type so that the root element and data contract in the
                // XML match.
                System.Type actionType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[ActionType];
                using (XmlReader r = XmlReader.Create(new StringReader(ActionConfig)))
                {
                    DataContractSerializer ser = new DataContractSerializer(actionType);
                    // Assigns the cache inside the try, so a partially failed read never leaves a
                    // stale object behind: the catch blocks overwrite it with null.
                    _actionObject = ser.ReadObject(r);
                    r.Close();
                }

                return _actionObject;
            }
            catch(InvalidOperationException)
            {
                _actionObject = null;
                return _actionObject;
            }
            catch(Exception)
            {
                _actionObject = null;
                return _actionObject;
            }
        }
        
        // Builds the default ActionConfig for a type name by creating a fresh instance and
        // serializing it with DataContractSerializer. The argument is the raw property-bag value,
        // so it is converted with ToString. A null or whitespace name yields an empty string.
        private string getActionConfigFromActionType(object actionType)
        {
            if (actionType == null)
                return string.Empty;

            string actionTypeString = actionType.ToString();

            if (string.IsNullOrWhiteSpace(actionTypeString))
                return string.Empty;

            // The type lookup and the instance creation below sit outside the try. Exceptions from
            // them propagate to the ActionConfig getter and then to InitActionObject, which turns
            // them into a null action.
            Type type = TypeManager.Instance[actionTypeString];

            // CreateInstance with NonPublic included calls the parameterless constructor whether
            // it is public or not. Passing null arguments selects that constructor, so the type
            // must have one.
            object data = type.InvokeMember(
                    null,
                    BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null,
                    null,
                    null,
                    CultureInfo.InvariantCulture);

            if (data == null)
                return string.Empty;

            try
            {
                // Writes the XML into memory and rewinds to position 0 before reading it back.
                // Without the rewind, ReadToEnd would start at the end of the stream and return an
                // empty string.
                MemoryStream stream = new MemoryStream();

                var serializer = new DataContractSerializer(data.GetType());
                serializer.WriteObject(stream, data);

                stream.Position = 0;
                // The reader decodes the bytes as text, giving the XML string that
                // InitActionObject later parses with a serializer for the same type.
                return new StreamReader(stream).ReadToEnd();
            }
            catch (Exception)
            {
            }

            // Reached only when serialization throws; the caller then stores an empty
            // ActionConfig.
            return string.Empty;
        }

        // Read-only display column showing the translated name of the action's configuration type
        // rather than the raw ActionType text.
        [PropertyCacheEnabled("ActionType", true),
                UserSelectable(UserSelectableParams.Visible),
                UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewActionTypeToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailIsSet)]
        public string ActionTypeString
        {
            get
            {
                string actionTypeString = "";

                // Every failure is swallowed, so a missing type, failed deserialization or
                // translation error shows as an empty string in the column instead of breaking the
                // view.
                try
                {
                    // Only actions that implement IActionExecutor report a configuration type. Any
                    // other action object, or a null one, leaves the result empty.
                    var actionExecutor = ActionObject as IActionExecutor;
                    if (actionExecutor != null && actionExecutor.ConfigurationType != null)
                    {
                        // ConfigurationType is used as a TypeManager key, and the name is only
                        // translated when that lookup returns a type.
                        System.Type actionConfigurationType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[actionExecutor.ConfigurationType];

                        if (actionConfigurationType != null)
                        {
                            actionTypeString = CoreUtilities.GetTranslatedNameFromType(actionConfigurationType);
                        }
                    }
                }
                catch (Exception)
                {
                }
                
                return actionTypeString;
            }
        }

        [PropertyCacheEnabled("TimeZoneID"),
         UserSelectable(UserSelectableParams.Visible),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
         ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewTimeZoneKeyToolTipText"),
                NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailIsSet)]
        public virtual ObjectKey TimeZoneKey
        {
            // Unlike the other key properties, only the unset sentinel Int32.MinValue maps to key
            // 0. Zero and negative IDs pass through unchanged, so TimeZoneID -3 gives
            // ObjectKey(TimeZone, -3).
            get
            {
                if (TimeZoneID == Int32.MinValue)
                {
                    return new ObjectKey(typeof(TimeZone), 0);
                }
                return new ObjectKey(typeof(TimeZone), TimeZoneID);
            }
            set
            {
                // A null key or a key without values leaves TimeZoneID unchanged instead of
                // clearing it. Convert.ToInt32 with invariant formatting also accepts non-int
                // values such as a long or the numeric string "12".
                if (value != null && (value.Values) != null)
                {
                    TimeZoneID = Convert.ToInt32((value.Values)[0], NumberFormatInfo.InvariantInfo);
                }
            }
        }

        // Looks up the schedule object through the client-server connection using
        // ScheduleObjectKey, which is key 0 when no schedule is set. It returns its "Name"
        // property, or an empty string when the object is not found or has no such property.
        private string getScheduleName()
        {
            string retVal = "";
            DataServiceObject dso = (DataServiceObject)ClientServerConnection.Instance.FindObject(ScheduleObjectKey, false);
            if (dso != null && dso.Property.Contains("Name"))
                retVal = (string)dso.Property["Name"];
            return retVal;
        }

        #region data

        // Database-generated primary key with no setter here. Before the row has been saved, the
        // column is null and the getter returns Int32.MinValue.
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemObjectIDToolTipText"),
        ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object tmp = this["ObjectID"];
                if (tmp == null)
                {
                    // Int32.MinValue is the shared "no value" sentinel for every integer column in
                    // this class; the ObjectKey getters and TimeZoneKey test for it.
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)tmp;
                }
            }
        }

        // Type name resolved through TypeManager both when deserializing ActionConfig and when
        // generating a default config for it.
        [PersistentProperty("ActionType", DbType.String, Size = 300, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemActionTypeToolTipText")]
        public virtual string ActionType
        {
            get
            {
                Object tmp = this["ActionType"];
                if (tmp == null)
                {
                    return "";
                }
                else
                {
                    return ((string)(tmp));
                }
            }
            set
            {
                this["ActionType"] = value;
            }
        }

        // XML form of the action, parsed by InitActionObject with a DataContractSerializer for the
        // ActionType type.
        [PersistentProperty("ActionConfig", DbType.String, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ActionItem), "ActionItemActionConfigToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailOnAddition)]
        public virtual string ActionConfig
        {
            get
            {
                object tmp = this["ActionConfig"];
                // Whitespace-only text counts as missing, the same as a null column, and triggers
                // generation of a default config.
                if (tmp == null || string.IsNullOrWhiteSpace(tmp.ToString()))
                {
                    // Reads the raw ActionType column rather than the ActionType property. For a
                    // stored type name, the default is the serialized form of a newly constructed
                    // instance of that type.
                    string actionConfig = getActionConfigFromActionType(this["ActionType"]);

                    // Writes the generated text back into the property bag, so only the first read
                    // pays for building it. An empty result is also stored, and the next read will
                    // try again.
                    this["ActionConfig"] = actionConfig;

                    return actionConfig;
                }
                else
                {
                    return ((string)(tmp));
                }
            }
            set
            {
                this["ActionConfig"] = value;
            }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemDescriptionToolTipText")]
        public virtual string Description
        {
            get
            {
                Object tmp = this["Description"];
                if (tmp == null)
                {
                    return "";
                }
                else
                {
                    return ((string)(tmp));
                }
            }
            set
            {
                this["Description"] = value;
            }
        }

        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemEnabledToolTipText")]
        public virtual bool Enabled
        {
            get
            {
                // Null column reads as false, like all other boolean columns here.
                object tmp = this["Enabled"];
                if (tmp == null)
                {
                    return false;
                }
                else
                {
                    return (bool)(tmp);
                }
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                // A null column reads as an empty Guid instead of throwing; the value is generated
                // by the database on insert.
                object tmp = this["GUID"];
                if (tmp == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }
                else
                {
                    return (Guid)tmp;
                }
            }
            set
            {
                this["GUID"] = value;
            }
        }

        // DefaultValue is 1, while the validation range starts at 1. An unset column still reads
        // as Int32.MinValue, which falls outside that range.
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemLastModifiedByIDToolTipText"), Configurable(ConfigurableParams.Mandatory),
        NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailIsSet), ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object tmp = this["LastModifiedByID"];
                if (tmp == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)tmp;
                }
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemLastModifiedTimeToolTipText"), Configurable(ConfigurableParams.Mandatory),
        NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailIsSet),
        DynamicView(typeof(ActionItemTimeZoneView), DynamicViewColumnType.DateTransfer, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object tmp = this["LastModifiedTime"];
                if (tmp == null)
                {
                    // Missing timestamps read as the platform's minimum date rather than
                    // DateTime.MinValue.
                    return PlatformValues.MinDate;
                }
                else
                {
                    return (DateTime)tmp;
                }
            }
            set
            {
                // Values are converted to UTC before storing, to match the column's
                // DateTimeKind.Utc. A Local or Unspecified value is treated as local time and
                // shifted, and a value already of kind Utc is kept as is.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        // Declared non-nullable with an empty-string default; the getter still guards against a
        // null bag entry.
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemNameToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailIsSet)]
        public virtual string Name
        {
            get
            {
                Object tmp = this["Name"];
                if (tmp == null)
                {
                    return "";
                }
                else
                {
                    return ((string)(tmp));
                }
            }
            set
            {
                this["Name"] = value;
            }
        }

        // Non-nullable column with default 0, read back as false.
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object tmp = this["Protected"];
                if (tmp == null)
                {
                    return false;
                }
                else
                {
                    return (bool)(tmp);
                }
            }
            set
            {
                this["Protected"] = value;
            }
        }

        [PersistentProperty("Resettable", DbType.Boolean, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemResettableToolTipText"),
        UserSelectable(UserSelectableParams.Visible)]
        public virtual bool Resettable
        {
            get
            {
                object tmp = this["Resettable"];
                if (tmp == null)
                {
                    return false;
                }
                else
                {
                    return (bool)(tmp);
                }
            }
            set
            {
                this["Resettable"] = value;
            }
        }

        // Together with SourceType it identifies the source object that SourceObjectKey looks up.
        [PersistentProperty("SourceID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemSourceIDToolTipText"), Configurable(ConfigurableParams.Mandatory),
        ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int SourceID
        {
            get
            {
                object tmp = this["SourceID"];
                if (tmp == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)tmp;
                }
            }
            set
            {
                this["SourceID"] = value;
            }
        }

        // Free text column of up to 100 characters; a null column reads as an empty string.
        [PersistentProperty("PropertyName", DbType.String, Size = 100, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemPropertyNameToolTipText")]
        public virtual string PropertyName
        {
            get
            {
                Object tmp = this["PropertyName"];
                if (tmp == null)
                {
                    return "";
                }
                else
                {
                    return ((string)(tmp));
                }
            }
            set
            {
                this["PropertyName"] = value;
            }
        }

        // Free text column of up to 200 characters; a null column reads as an empty string.
        [PersistentProperty("PropertyValue", DbType.String, Size = 200, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemPropertyValueToolTipText")]
        public virtual string PropertyValue
        {
            get
            {
                Object tmp = this["PropertyValue"];
                if (tmp == null)
                {
                    return "";
                }
                else
                {
                    return ((string)(tmp));
                }
            }
            set
            {
                this["PropertyValue"] = value;
            }
        }

        // Null column reads as false, the same as the declared default.
        [PersistentProperty("DefaultRecord", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemDefaultRecordToolTipText")]
        public virtual bool DefaultRecord
        {
            get
            {
                object tmp = this["DefaultRecord"];
                if (tmp == null)
                {
                    return false;
                }
                else
                {
                    return (bool)(tmp);
                }
            }
            set
            {
                this["DefaultRecord"] = value;
            }
        }

        // Null column reads as false, the same as the declared default.
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTemplateToolTipText")]
        public virtual bool Template
        {
            get
            {
                object tmp = this["Template"];
                if (tmp == null)
                {
                    return false;
                }
                else
                {
                    return (bool)(tmp);
                }
            }
            set
            {
                this["Template"] = value;
            }
        }

        // Paired with TargetType as the key used by CascadeDelete and ObjectKeyTagProperties.
        [PersistentProperty("TargetID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTargetIDToolTipText"), Configurable(ConfigurableParams.Mandatory),
        ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int TargetID
        {
            get
            {
                object tmp = this["TargetID"];
                if (tmp == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)tmp;
                }
            }
            set
            {
                this["TargetID"] = value;
            }
        }

        // Stored as the type's full name string and resolved back into a Type through TypeManager
        // on each read.
        [PersistentProperty("TargetType", DbType.String, Size = 300, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTargetTypeToolTipText")]
        public virtual System.Type TargetType
        {
            get
            {
                object tmp = this["TargetType"];
                if (tmp == null)
                {
                    return null;
                }

                // A bag value that is not a string, for example one loaded in another form, reads
                // as no type instead of failing a cast.
                if (tmp.GetType() != typeof(string))
                {
                    return null;
                }

                return LanneDex.CrossFire.Common.Core.TypeManager.Instance[((string)(tmp))];
            }
            set
            {
                // Stores FullName so that TypeManager can resolve it later. Types without a full
                // name, such as generic type parameters, store null.
                if (value.FullName != null)
                {
                    this["TargetType"] = value.FullName;
                }
                else
                {
                    this["TargetType"] = null;
                }
            }
        }

        // DefaultValue is 0, which ScheduleObjectKey also uses for "no schedule", while the
        // validation range starts at 1.
        [PersistentProperty("ScheduleID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemScheduleIDToolTipText"), Configurable(ConfigurableParams.Mandatory),
        ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int ScheduleID
        {
            get
            {
                object tmp = this["ScheduleID"];
                if (tmp == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)tmp;
                }
            }
            set
            {
                this["ScheduleID"] = value;
            }
        }

        // Source counterpart of TargetType, stored as a type name string and edited through a
        // combo box.
        [PersistentProperty("SourceType", DbType.String, Size = 300, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemSourceTypeToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual System.Type SourceType
        {
            get
            {
                object tmp = this["SourceType"];
                if (tmp == null)
                {
                    return null;
                }

                // A value that is not a string reads as null rather than throwing.
                if (tmp.GetType() != typeof(string))
                {
                    return null;
                }

                return LanneDex.CrossFire.Common.Core.TypeManager.Instance[((string)(tmp))];
            }
            set
            {
                // The full name is what the getter passes back to TypeManager.
                if (value.FullName != null)
                {
                    this["SourceType"] = value.FullName;
                }
                else
                {
                    this["SourceType"] = null;
                }
            }
        }


        // Unlike SourceID and TargetID, validation allows the whole Int32 range, including the
        // unset sentinel.
        [PersistentProperty("OperatorID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemOperatorIDToolTipText"), Configurable(ConfigurableParams.Mandatory),
        ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int OperatorID
        {
            get
            {
                object tmp = this["OperatorID"];
                if (tmp == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (Int32)tmp;
                }
            }
            set
            {
                this["OperatorID"] = value;
            }
        }


        // Raw ID behind TimeZoneKey; Int32.MinValue means no time zone is assigned.
        [PersistentProperty("TimeZoneID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewTimeZoneIDToolTipText"), Configurable(ConfigurableParams.Mandatory),
        ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int TimeZoneID
        {
            get
            {
                object tmp = this["TimeZoneID"];
                if (tmp == null)
                {
                    return Int32.MinValue;
                }

                return (Int32)tmp;
            }
            set
            {
                this["TimeZoneID"] = value;
            }
        }

        // Raw ID behind TargetTimeZoneKey, which treats any value up to 0 as no time zone.
        [PersistentProperty("TargetTimeZoneID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewTargetTimeZoneIDToolTipText"), Configurable(ConfigurableParams.Mandatory),
        ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int TargetTimeZoneID
        {
            get
            {
                object tmp = this["TargetTimeZoneID"];
                if (tmp == null)
                {
                    return Int32.MinValue;
                }

                return (Int32)tmp;
            }
            set
            {
                this["TargetTimeZoneID"] = value;
            }
        }

        // Raw ID behind SourceTimeZoneKey, which treats any value up to 0 as no time zone.
        [PersistentProperty("SourceTimeZoneID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewSourceTimeZoneIDToolTipText"), Configurable(ConfigurableParams.Mandatory),
        ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int SourceTimeZoneID
        {
            get
            {
                object tmp = this["SourceTimeZoneID"];
                if (tmp == null)
                {
                    return Int32.MinValue;
                }

                return (Int32)tmp;
            }
            set
            {
                this["SourceTimeZoneID"] = value;
            }
        }

        // Stored flag with a false default that is shown as a check box and is only read and
        // written here. Nothing in this class computes it from the time-zone IDs.
        [PersistentProperty("TimeZoneMismatch", DbType.Boolean, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ActionItemTimeZoneView), "ActionItemTimeZoneViewTimeZoneMismatchToolTipText"), UserSelectable(UserSelectableParams.Visible),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool TimeZoneMismatch
        {
            get
            {
                object tmp = this["TimeZoneMismatch"];
                if (tmp == null)
                {
                    return false;
                }

                return (bool)(tmp);
            }
            set
            {
                this["TimeZoneMismatch"] = value;
            }
        }
        #endregion
    }
}
