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
