using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// A value of a user-defined enumeration field. Each enumeration field gets a type of its own,
    /// made at run time in one dynamic assembly and named UdfRuntimeEnum followed by the field
    /// definition's ObjectID (the name the persistence layer maps to a string column); its values
    /// are the field's UdfEnumValue names, translated by their labels.
    /// </summary>
    public class UdfRuntimeEnum : RuntimeEnum
    {
        private const string TypeNamePrefix = "UdfRuntimeEnum";

        private static readonly object _lock = new object();
        private static AssemblyBuilder _assembly;
        private static ModuleBuilder _module;
        private static readonly Dictionary<int, Type> _types = new Dictionary<int, Type>();

        private readonly UdfEnumValue _value;

        public UdfRuntimeEnum()
        {
        }

        public UdfRuntimeEnum(string name) : base(name)
        {
        }

        public UdfRuntimeEnum(UdfEnumValue value) : base(value.Name)
        {
            _value = value;
        }

        /// <summary>
        /// The full name of the type of the enumeration field with the given definition ID.
        /// </summary>
        public static string GetTypeName(int fieldDefId)
        {
            return typeof(UdfRuntimeEnum).Namespace + "." + TypeNamePrefix + fieldDefId.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The dynamic assembly that holds the enumeration fields' types.
        /// </summary>
        public static Assembly GetRuntimeAssembly()
        {
            lock (_lock)
            {
                EnsureModule();
                return _assembly;
            }
        }

        /// <summary>
        /// Makes the type of each enumeration field that has none yet.
        /// </summary>
        public static void RegisterEnumerationTypes()
        {
            IDataServiceCollection fields = ClientServerConnection.Instance.FindCollection(typeof(UdfFieldDef), "FieldType = ?", new object[] { (int)UdfFieldType.Enumerated }) as IDataServiceCollection;
            if (fields == null)
            {
                return;
            }
            foreach (UdfFieldDef field in fields)
            {
                RegisterEnumerationType(field.ObjectID);
            }
            fields.Dispose();
        }

        private static Type RegisterEnumerationType(int fieldDefId)
        {
            lock (_lock)
            {
                Type type;
                if (!_types.TryGetValue(fieldDefId, out type))
                {
                    EnsureModule();
                    TypeBuilder builder = _module.DefineType(GetTypeName(fieldDefId), TypeAttributes.Public | TypeAttributes.Class, typeof(UdfRuntimeEnum));
                    builder.DefineDefaultConstructor(MethodAttributes.Public);
                    type = builder.CreateType();
                    _types[fieldDefId] = type;
                }
                return type;
            }
        }

        private static void EnsureModule()
        {
            if (_assembly == null)
            {
                _assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(typeof(UdfRuntimeEnum).Namespace + "." + TypeNamePrefix), AssemblyBuilderAccess.Run);
                _module = _assembly.DefineDynamicModule(typeof(UdfRuntimeEnum).Namespace + "." + TypeNamePrefix);
            }
        }

        /// <summary>
        /// The definition ID of the field this type stands for, read from the type's name
        /// (Int32.MinValue for the base type itself).
        /// </summary>
        private int FieldDefId
        {
            get
            {
                if (_value != null)
                {
                    return _value.FieldID;
                }
                string suffix = GetType().Name.Substring(TypeNamePrefix.Length);
                int id;
                return int.TryParse(suffix, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? id : Int32.MinValue;
            }
        }

        public override IEnumerable<RuntimeEnum> GetValues()
        {
            return UdfEnumValueCache.GetValues(FieldDefId)
                .Select(value => RuntimeEnum.CreateConstant(GetType(), value.Name));
        }

        /// <summary>
        /// The value's label in the culture, or an empty string when it has none there (callers
        /// then try the parent culture).
        /// </summary>
        public override string GetTranslatedName(CultureInfo culture)
        {
            UdfEnumValue value = _value ?? UdfEnumValueCache.GetValues(FieldDefId).FirstOrDefault(candidate => candidate.Name == Name);
            if (value == null || culture == null)
            {
                return string.Empty;
            }
            return value.TransLateableLabels.GetLabel(culture.Name);
        }
    }
}
