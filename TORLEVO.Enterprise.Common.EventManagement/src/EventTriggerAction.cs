/*
 * Declares three plain data holders whose only behaviour is their auto-properties: one for trigger
 * details, one for action editor settings, and one grouping a list of trigger holders under an
 * object type string.
 */
using System;
using System.Collections.Generic;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    /// <summary>
    /// This class is used to easiliy pass the Trigger Information.
    /// </summary>
    public class TriggerInfo
    {
        private List<string> _triggersList = new List<string>();

        public TriggerInfo()
        {
        }

        public string Property { get; set; }
        public string ClassTypeString { get; set; }
        /// <summary>
        /// ClassType and ClassTypeString are set independently; nothing here keeps them consistent.
        /// </summary>
        public Type ClassType { get; set; }
        public Type PropertyType { get; set; }
        /// <summary>
        /// Values and Actions have no initializer, so they stay null until a caller assigns a list.
        /// </summary>
        public List<string> Values { get; set; }
        public List<string> Actions { get; set; }
        public bool CanSelectSchedule { get; set; }
        public bool CanSelectTimeZone { get; set; }
    }

    /// <summary>
    /// This class is used to easiliy pass the Action Information.
    /// </summary>
    public class ActionInfo
    {
        private List<string> _actionsList = new List<string>();

        public ActionInfo()
        {
        }

        public string DisplayResourceString { get; set; }
        public EditConntrol EditControl { get; set; }
        public string EnumInfo { get; set; }
        public string CustomEditor { get; set; }
        public string SourceObjectIDPropertyName { get; set; }
        public string TargetObjectType { get; set; }
        public string DestinationPropertyName { get; set; }
        public string ConfigurationType { get; set; }
        /// <summary>
        /// This PropertyType is a TypeCode, unlike TriggerInfo's Type-valued property of the same
        /// name.
        /// </summary>
        public TypeCode PropertyType { get; set; }
        public string PropertyName { get; set; }
        /// <summary>
        /// MinValue and MaxValue default to zero, and the class itself does not check that MinValue
        /// is at most MaxValue.
        /// </summary>
        public Int64 MinValue { get; set; }
        public Int64 MaxValue { get; set; }
        public string ToolTipText { get; set; }
        public bool UseDropDown { get; set; }
        public bool CreateButton { get; set; }
        public bool AcceptReturn { get; set; }
        public bool readOnly { get; set; }
        public bool Disable { get; set; }
        public bool Picker { get; set; }
    }

    public class ObjectInfoHolder
    {
        public ObjectInfoHolder()
        {

        }
        public string ObjectType { get; set; }
        /// <summary>
        /// Null until assigned; each entry is a TriggerInfo holder as declared above.
        /// </summary>
        public List<TriggerInfo> TriggerInfo { get; set; }
    }
}
