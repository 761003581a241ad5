/*
 * Presents a table of user defined fields as a reflection Type, so code that walks types,
 * properties and attributes can treat it like a persistent class. The constructor fixes the
 * extended type and the table name. AddKeyProperties and AddProperty then fill one property list,
 * which the property lookups, GetMembers and InvokeMember all read. Identity, assembly, module,
 * namespace, interfaces and attribute flags come from the extended type, while constructors,
 * methods, fields, events and nested types report none. The only custom attribute it reports is
 * the PersistentClassAttribute built from the table name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// The table of user defined fields (UDFs) of a persistent type, seen as a type of its own: it derives
    /// from the extended type, is stored in its own table (its PersistentClassAttribute), and holds the key
    /// properties of the extended type plus one UDFPropertyInfo per field definition. UDFExtendedType adds
    /// it to the extended type's derivation list, so the engine stores the fields as a derived table.
    /// </summary>
    public class UDFType : Type
    {
        /// <summary>Property type of an enumerated UDF: its values are stored as strings.</summary>
        public enum UDFEnumMarker
        {
        }

        private readonly Type _extendedType;
        private readonly string _tableName;
        private readonly PersistentClassAttribute _classAttribute;
        /// <summary>
        /// Kept in the order added, so the key properties come first only when AddKeyProperties
        /// runs before any AddProperty.
        /// </summary>
        private readonly List<PropertyInfo> _properties = new List<PropertyInfo>();

        public UDFType(Type extendedType, string tableName)
        {
            _extendedType = extendedType;
            _tableName = tableName;
            // Built once, so every attribute query below hands out this same instance.
            _classAttribute = new PersistentClassAttribute(tableName);
        }

        /// <summary>Name of the table holding the user defined fields.</summary>
        public string TableName
        {
            get { return _tableName; }
        }

        /// <summary>Adds the primary key properties of the extended type, so each UDF row is keyed as its owner.</summary>
        public void AddKeyProperties()
        {
            // Reads the extended type's public instance properties. Passing inherit true also
            // finds the attribute when it is declared on an overridden base property.
            foreach (PropertyInfo pi in _extendedType.GetProperties())
            {
                PersistentPropertyAttribute key = Attribute.GetCustomAttribute(pi, typeof(PersistentPropertyAttribute), true) as PersistentPropertyAttribute;
                if (key == null || !key.PrimaryKey)
                {
                    continue;
                }
                // The key copies the property's name, CLR type, database type and source column,
                // and always passes UdfFieldType.Integer, whatever the property's type.
                UDFPropertyInfo keyProperty = new UDFPropertyInfo(pi.Name, this, pi.PropertyType, key.DbType, UdfFieldType.Integer, key.SourceColumn);
                // Indexing [0] needs the new property to report at least one
                // PersistentPropertyAttribute. The flags are set on the attribute object it
                // returned.
                PersistentPropertyAttribute keyAttribute = (PersistentPropertyAttribute)keyProperty.GetCustomAttributes(typeof(PersistentPropertyAttribute), false)[0];
                keyAttribute.PrimaryKey = true;
                keyAttribute.IsIndex = true;
                _properties.Add(keyProperty);
            }
        }

        /// <summary>Adds the property of one field definition; it is stored in this type's table.</summary>
        public UDFPropertyInfo AddProperty(CoreUdfFieldDef fieldDef)
        {
            UDFPropertyInfo property = new UDFPropertyInfo(fieldDef, this);
            _properties.Add(property);
            return property;
        }

        public override bool Equals(object o)
        {
            // A non-Type argument becomes null, and the Type overload returns false for null
            // because null is not a UDFType.
            return ReferenceEquals(this, o) || Equals(o as Type);
        }

        public override bool Equals(Type t)
        {
            // Two instances for the same extended type and table name are equal in any letter
            // case. No ordinary Type ever equals a UDFType.
            return t is UDFType && string.Equals(FullName, t.FullName, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Uses the same case-insensitive comparer as Equals, so "Ns.Door+DoorUdf" and
            // "Ns.Door+DOORUDF" get the same hash.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(FullName);
        }

        public override string Name
        {
            get { return _tableName; }
        }

        public override string Namespace
        {
            get { return _extendedType.Namespace; }
        }

        public override string FullName
        {
            // Nested-type style: extended type "Ns.Door" with table "DoorUdf" gives
            // "Ns.Door+DoorUdf".
            get { return _extendedType.FullName + "+" + _tableName; }
        }

        public override string AssemblyQualifiedName
        {
            get { return FullName + ", " + Assembly.FullName; }
        }

        public override Assembly Assembly
        {
            get { return _extendedType.Assembly; }
        }

        public override Module Module
        {
            get { return _extendedType.Module; }
        }

        public override Type BaseType
        {
            // Walking BaseType from here reaches the extended type first, then its own bases.
            get { return _extendedType; }
        }

        public override Type UnderlyingSystemType
        {
            // There is no runtime type behind this one, so it stands as its own underlying type.
            get { return this; }
        }

        public override Guid GUID
        {
            get { return Guid.Empty; }
        }

        public override bool IsSubclassOf(Type c)
        {
            // True for the extended type and each of its bases, but false for this type itself, as
            // with real types.
            return c != null && (c == _extendedType || _extendedType.IsSubclassOf(c));
        }

        public override bool IsAssignableFrom(Type c)
        {
            // Holds only for an equal UDFType, not for the extended type or any other Type.
            return Equals(c);
        }

        protected override TypeAttributes GetAttributeFlagsImpl()
        {
            return _extendedType.Attributes;
        }

        protected override ConstructorInfo GetConstructorImpl(BindingFlags bindingAttr, Binder binder, CallingConventions callConvention, Type[] types, ParameterModifier[] modifiers)
        {
            return null;
        }

        public override ConstructorInfo[] GetConstructors(BindingFlags bindingAttr)
        {
            return new ConstructorInfo[0];
        }

        public override Type GetElementType()
        {
            return null;
        }

        public override EventInfo GetEvent(string name, BindingFlags bindingAttr)
        {
            return null;
        }

        public override EventInfo[] GetEvents(BindingFlags bindingAttr)
        {
            return new EventInfo[0];
        }

        public override FieldInfo GetField(string name, BindingFlags bindingAttr)
        {
            return null;
        }

        public override FieldInfo[] GetFields(BindingFlags bindingAttr)
        {
            return new FieldInfo[0];
        }

        public override Type GetInterface(string name, bool ignoreCase)
        {
            return _extendedType.GetInterface(name, ignoreCase);
        }

        public override Type[] GetInterfaces()
        {
            return _extendedType.GetInterfaces();
        }

        public override MemberInfo[] GetMembers(BindingFlags bindingAttr)
        {
            // Ignores bindingAttr and returns only the properties, as a new array on each call.
            return _properties.ToArray();
        }

        protected override MethodInfo GetMethodImpl(string name, BindingFlags bindingAttr, Binder binder, CallingConventions callConvention, Type[] types, ParameterModifier[] modifiers)
        {
            return null;
        }

        public override MethodInfo[] GetMethods(BindingFlags bindingAttr)
        {
            return new MethodInfo[0];
        }

        public override Type GetNestedType(string name, BindingFlags bindingAttr)
        {
            return null;
        }

        public override Type[] GetNestedTypes(BindingFlags bindingAttr)
        {
            return new Type[0];
        }

        public override PropertyInfo[] GetProperties(BindingFlags bindingAttr)
        {
            // Ignores bindingAttr, so static or non-public filters get the same list.
            return _properties.ToArray();
        }

        protected override PropertyInfo GetPropertyImpl(string name, BindingFlags bindingAttr, Binder binder, Type returnType, Type[] types, ParameterModifier[] modifiers)
        {
            // Matches the name in any case and ignores the binding flags, return type and index
            // types. The first match wins, and the result is null when there is none.
            return _properties.FirstOrDefault(p => p.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase));
        }

        protected override bool HasElementTypeImpl()
        {
            return false;
        }

        public override object InvokeMember(string name, BindingFlags invokeAttr, Binder binder, object target, object[] args, ParameterModifier[] modifiers, CultureInfo culture, string[] namedParameters)
        {
            // Goes through GetPropertyImpl, so it uses the same case-insensitive match.
            PropertyInfo property = GetProperty(name);
            if (property == null)
            {
                throw new MissingMemberException(FullName, name);
            }
            // Either set flag means an assignment of the last argument: args { 5 } sets 5 and
            // returns null. Any other call is a read.
            if ((invokeAttr & (BindingFlags.SetProperty | BindingFlags.SetField)) != 0)
            {
                property.SetValue(target, args[args.Length - 1], null);
                return null;
            }
            return property.GetValue(target, null);
        }

        protected override bool IsArrayImpl()
        {
            return false;
        }

        protected override bool IsByRefImpl()
        {
            return false;
        }

        protected override bool IsCOMObjectImpl()
        {
            return false;
        }

        protected override bool IsPointerImpl()
        {
            return false;
        }

        protected override bool IsPrimitiveImpl()
        {
            return false;
        }

        // Arrays typed by attribute type, as Attribute.GetCustomAttribute(s) casts them to Attribute[].
        public override object[] GetCustomAttributes(bool inherit)
        {
            return new Attribute[] { _classAttribute };
        }

        public override object[] GetCustomAttributes(Type attributeType, bool inherit)
        {
            // The array's element type is the requested attribute type, because
            // Attribute.GetCustomAttribute(s) casts the result. Asking for
            // PersistentClassAttribute or Attribute gives one element, and any other type gives an
            // empty array.
            object[] attributes = (object[])Array.CreateInstance(attributeType, attributeType.IsInstanceOfType(_classAttribute) ? 1 : 0);
            if (attributes.Length > 0)
            {
                attributes[0] = _classAttribute;
            }
            return attributes;
        }

        public override bool IsDefined(Type attributeType, bool inherit)
        {
            // Ignores inherit. True for PersistentClassAttribute's type and for any type it
            // derives from.
            return attributeType.IsInstanceOfType(_classAttribute);
        }
    }
}
