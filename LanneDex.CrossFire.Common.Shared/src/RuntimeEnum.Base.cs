/*
 * Base for enum-like values identified by a name string, compared by concrete type plus name and
 * serialized through the name field. A value starts as "Undefined" and its name can be set only
 * once. CreateConstant relies on this after building an instance through a non-public constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Shared")]
    [TypeConverter(typeof(RuntimeEnumTypeConverter))]
    public abstract class RuntimeEnum : IExpressionValue
    {
        [DataMember]
        private string _name;

        public abstract IEnumerable<RuntimeEnum> GetValues();

        public abstract string GetTranslatedName(CultureInfo cuture);

        public static bool IsRuntimeEnum(Type type)
        {
            return type.IsSubclassOf(typeof(RuntimeEnum));
        }

        public static RuntimeEnum CreateConstant(Type enumType, string value)
        {
            // Passing true lets Activator reach the protected parameterless constructor, so the
            // instance starts as "Undefined" and the Name setter below accepts the value.
            var runtimeEnum = Activator.CreateInstance(enumType, true) as RuntimeEnum;

            runtimeEnum.Name = value;

            return runtimeEnum;
        }

        public virtual Type GetEnumType()
        {
            return GetType();
        }

        protected RuntimeEnum() : this("Undefined")
        { 
        }

        public RuntimeEnum(string name)
        {
            _name = name;
        }

        [XmlText]
        public string Name
        {
            get { return _name; }
            set
            {
                // Assignment only takes effect while the name is still "Undefined"; later writes
                // are silently ignored, so setting "A" then "B" leaves "A".
                if (IsUndefined)
                    _name = value;
            }
        }

        public string TranslatedName
        {
            get { return GetTranslatedName(CultureInfo.CurrentCulture); }
        }

        public bool IsUndefined
        {
            get { return _name == "Undefined"; }
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            var isEqual = false;

            if (obj is RuntimeEnum)
            {
                // Values of different subclasses that share a name are not equal.
                isEqual = ((obj.GetType() == GetType()) && (((RuntimeEnum)obj).Name == Name));
            }

            return isEqual;
        }

        public override int GetHashCode()
        {
            // Mixes the type's full name with Name so the hash agrees with Equals.
            return (GetType().FullName + Name).GetHashCode();
        }

        public static bool operator ==(RuntimeEnum obj1, RuntimeEnum obj2)
        {
            // Casting to object avoids recursing into this operator; two nulls compare equal, one
            // null does not.
            return (((object)obj1 == null) && ((object)obj2 == null) ||
                (((object)obj1 != null) && ((object)obj2 != null) && (obj1.GetType() == obj2.GetType()) && (obj1.Name == obj2.Name)));
        }

        public static bool operator !=(RuntimeEnum obj1, RuntimeEnum obj2)
        {
            return !(obj1 == obj2);
        }
    }
}
