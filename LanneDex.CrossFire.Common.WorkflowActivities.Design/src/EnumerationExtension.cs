/*
 * Markup extension that turns an enum type into an array of name and value pairs for XAML. The
 * constructor rejects a null or non-enum type, and ProvideValue builds a new array on every call.
 */
using System;
using System.Linq;
using System.Windows.Markup;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    #region EnumerationExtension

    public class EnumerationExtension : MarkupExtension
    {
        #region Fields
        private Type _enumType;
        #endregion


        public EnumerationExtension(Type enumType)
        {
            if (enumType == null) { throw new ArgumentNullException("enumType"); }

            this.EnumType = enumType;
        }

        public Type EnumType
        {
            get { return _enumType; }
            private set
            {
                if (_enumType != value)
                {
                    // The check looks through Nullable<T> to its underlying type, so a nullable
                    // enum passes, but the type is stored exactly as given.
                    var enumType = Nullable.GetUnderlyingType(value) ?? value;

                    if (enumType.IsEnum == false) { throw new ArgumentException("Type must be an Enum."); }

                    _enumType = value;
                }
            }
        }

        #region EnumerationMember

        public class EnumerationMember
        {
            public string Name { get; set; }
            public object Value { get; set; }
        }
        #endregion

        #region Methods
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Example: for TraceLevel the array holds entries such as Name "Off" with Value
            // TraceLevel.Off, in the order Enum.GetValues returns them.
            return Enum.GetValues(this.EnumType)
                .Cast<object>()
                .Select(enumValue => new EnumerationMember { Value = enumValue, Name = Enum.GetName(this.EnumType, enumValue) })
                .ToArray();
        }
        #endregion
    }
    #endregion
}
