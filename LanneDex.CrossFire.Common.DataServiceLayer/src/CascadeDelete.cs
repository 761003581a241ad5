using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// This attribute is for marking block / black list targets for cascade delete
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CascadeDelete : Attribute
    {
        /// <summary>
        /// TargetTypeProperty
        /// </summary>
        public string TargetTypeProperty { get; private set; }

        /// <summary>
        /// TargetUniqueProperty
        /// </summary>
        public string TargetUniqueProperty { get; private set; }

        /// <summary>
        /// StaticTargetType
        /// </summary>
        public Type StaticTargetType { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public CascadeDelete(string targetUniqueProperty, Type staticTargetType, bool isGuid)
        {
            // This form names a fixed target type, so TargetTypeProperty stays null.
            this.TargetUniqueProperty = targetUniqueProperty;
            this.StaticTargetType = staticTargetType;
            this.IsGuid = isGuid;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CascadeDelete(string targetUniqueProperty, string targetTypeProperty, bool isGuid)
        {
            // This form reads the target type from a property, so StaticTargetType stays null;
            // exactly one of the two is set per instance.
            this.TargetUniqueProperty = targetUniqueProperty;
            this.TargetTypeProperty = targetTypeProperty;
            this.IsGuid = isGuid;
        }

        /// <summary>
        /// If target uses guid as unique property
        /// </summary>
        public bool IsGuid { get; private set; }

        /// <summary>
        /// Properties that do not cascade delete as multiple properties link to the object type
        /// </summary>
        public string[] RemovableProperties { get; set; }
    }
}
