using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// One value a property can take, with the name shown for it (the editors offer the names).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public sealed class EnumerationItemAttribute : Attribute
    {
        private readonly string _name;
        private readonly object _enumValue;

        public EnumerationItemAttribute(string name, object enumValue)
        {
            _name = name;
            _enumValue = enumValue;
        }

        /// <summary>
        /// A value whose name is the translation of resourceId in the resources of type's part (068's list
        /// controls name each member of an enum property "EnumType_Member").
        /// </summary>
        public EnumerationItemAttribute(Type type, string resourceId, object enumValue)
            : this(LanneDex.CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(type, resourceId), enumValue)
        {
        }

        public string Name
        {
            get { return _name; }
        }

        public object EnumValue
        {
            get { return _enumValue; }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
