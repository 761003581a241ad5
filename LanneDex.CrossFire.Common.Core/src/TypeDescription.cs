namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Description of a type for the type manager's callers: its full name, its translated name and
    /// the descriptions of its public properties (those carrying the filter attribute, when one is given).
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    public class TypeDescription
    {
        [DataMember]
        private string _typeFullName;
        [DataMember]
        private string _translatedName;
        [DataMember]
        private PropertyDescription[] _properties;

        public TypeDescription()
        {
        }

        public TypeDescription(Type type, CultureInfo culture, string propertyAttributeFilter)
        {
            _typeFullName = type.FullName;
            _translatedName = CoreUtilities.GetTranslatedStringFromResourceId(type, type.Name, culture);
            _properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => string.IsNullOrEmpty(propertyAttributeFilter) || HasAttributeNamed(p, propertyAttributeFilter))
                .Select(p => new PropertyDescription(p,
                    string.IsNullOrEmpty(propertyAttributeFilter)
                        ? null
                        : p.GetCustomAttributes(true).Where(a => IsNamed(a.GetType(), propertyAttributeFilter)).ToArray(),
                    culture))
                .OrderBy(p => p.PropertyName, StringComparer.Ordinal)
                .ToArray();
        }

        public string TypeFullName
        {
            get { return _typeFullName; }
            set { _typeFullName = value; }
        }

        public string TranslatedName
        {
            get { return _translatedName; }
            set { _translatedName = value; }
        }

        public PropertyDescription[] Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        /// <summary>
        /// True when the member carries an attribute of that full or short name (with or without the "Attribute" suffix).
        /// </summary>
        internal static bool HasAttributeNamed(MemberInfo member, string attributeName)
        {
            return member.GetCustomAttributes(true).Any(a => IsNamed(a.GetType(), attributeName));
        }

        private static bool IsNamed(Type attributeType, string name)
        {
            return attributeType.FullName == name || attributeType.Name == name || attributeType.Name == name + "Attribute";
        }

        public override string ToString()
        {
            return _translatedName ?? _typeFullName;
        }
    }
}
