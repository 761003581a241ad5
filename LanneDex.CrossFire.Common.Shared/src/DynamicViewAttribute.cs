using System;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// How a dynamic view shows a property's column: the column type, an optional format string
    /// and the kind in which date and time values are shown.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class DynamicViewAttribute : Attribute
    {
        private readonly DynamicViewColumnType _columnType;
        private readonly string _formatString;

        public DynamicViewAttribute(Type containerType, DynamicViewColumnType columnType)
            : this(containerType, columnType, null)
        {
        }

        public DynamicViewAttribute(Type containerType, DynamicViewColumnType columnType, string formatString)
        {
            _columnType = columnType;
            _formatString = formatString;
        }

        public DynamicViewColumnType ColumnType
        {
            get { return _columnType; }
        }

        public string FormatString
        {
            get { return _formatString; }
        }

        public DateTimeKind DateTimeKind { get; set; }
    }
}
