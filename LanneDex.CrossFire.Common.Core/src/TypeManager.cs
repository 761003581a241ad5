using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// The program's type registry: loads the assemblies of the program's folder and finds their
    /// types by full name, implemented interface, base class and attribute.
    /// Assemblies already loaded in the AppDomain, and those loaded later, are registered too.
    /// </summary>
    public sealed class TypeManager : ITypeManager
    {
        private static readonly object _instanceLock = new object();
        private static TypeManager _instance;

        private readonly object _lock = new object();
        private readonly List<Assembly> _assemblies = new List<Assembly>();
        private readonly HashSet<string> _loadedFolders = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Type> _typesByName = new Dictionary<string, Type>(StringComparer.Ordinal);
        private Type[] _types = new Type[0];

        private TypeManager()
        {
            AppDomain.CurrentDomain.AssemblyLoad += (sender, args) => Register(args.LoadedAssembly);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Register(assembly);
            }
        }

        /// <summary>
        /// The one type manager of the AppDomain.
        /// </summary>
        public static TypeManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_instanceLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new TypeManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// The program's assemblies registered so far (framework assemblies from the GAC are left out).
        /// </summary>
        public static IEnumerable<Assembly> Assemblies
        {
            get
            {
                TypeManager tm = Instance;
                lock (tm._lock)
                {
                    return tm._assemblies.ToArray();
                }
            }
        }

        /// <summary>
        /// Finds a type by its full name (or assembly qualified name); null when no loaded assembly holds it.
        /// </summary>
        public Type this[string typeFullName]
        {
            get
            {
                if (string.IsNullOrEmpty(typeFullName))
                {
                    return null;
                }
                Type type;
                lock (_lock)
                {
                    if (_typesByName.TryGetValue(typeFullName, out type))
                    {
                        return type;
                    }
                }
                type = Type.GetType(typeFullName, false);
                if (type == null)
                {
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (assembly.IsDynamic)
                        {
                            continue;
                        }
                        type = assembly.GetType(typeFullName, false);
                        if (type != null)
                        {
                            break;
                        }
                    }
                }
                return type;
            }
        }

        #region Loading

        /// <summary>
        /// Loads the assemblies of the program's folder.
        /// </summary>
        public void LoadAllAssemblies()
        {
            LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// Loads every .dll and .exe of the folder (and of its sub folders when asked) that is a .NET assembly.
        /// Files that are no assembly, or that fail to load, are skipped. A folder is loaded once.
        /// </summary>
        public void LoadAllAssemblies(string folder, bool includeSubFolders)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            string key = Path.GetFullPath(folder) + "|" + includeSubFolders;
            lock (_lock)
            {
                if (!_loadedFolders.Add(key))
                {
                    return;
                }
            }
            SearchOption option = includeSubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            var files = Directory.GetFiles(folder, "*.dll", option).Concat(Directory.GetFiles(folder, "*.exe", option));
            foreach (string file in files)
            {
                LoadAssemblyFile(file);
            }
        }

        private void LoadAssemblyFile(string file)
        {
            try
            {
                AssemblyName name = AssemblyName.GetAssemblyName(file);
                Assembly assembly = AppDomain.CurrentDomain.GetAssemblies()
                    .FirstOrDefault(a => !a.IsDynamic && string.Equals(a.FullName, name.FullName, StringComparison.OrdinalIgnoreCase));
                if (assembly == null)
                {
                    assembly = Assembly.LoadFrom(file);
                }
                Register(assembly);
            }
            catch (BadImageFormatException)
            {
                // a native dll or no assembly
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "TypeManager: {0} not loaded: {1}", file, ex.Message));
            }
        }

        private void Register(Assembly assembly)
        {
            if (assembly == null || assembly.IsDynamic || assembly.GlobalAssemblyCache || assembly is System.Reflection.Emit.AssemblyBuilder)
            {
                return;
            }
            lock (_lock)
            {
                if (_assemblies.Contains(assembly))
                {
                    return;
                }
                _assemblies.Add(assembly);
            }
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }
            catch (Exception)
            {
                types = new Type[0];
            }
            lock (_lock)
            {
                foreach (Type type in types)
                {
                    if (type.FullName != null && !_typesByName.ContainsKey(type.FullName))
                    {
                        _typesByName.Add(type.FullName, type);
                    }
                }
                _types = _types.Concat(types).ToArray();
            }
        }

        /// <summary>
        /// The registered assembly of that simple or full name, or null.
        /// </summary>
        public Assembly FindLoadedAssembly(string assemblyName)
        {
            return Assemblies.FirstOrDefault(a => string.Equals(a.GetName().Name, assemblyName, StringComparison.OrdinalIgnoreCase)
                                                || string.Equals(a.FullName, assemblyName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// An assembly is authorized when it is signed with the key of this assembly, or when it
        /// is one of the program's registered assemblies.
        /// </summary>
        public static bool IsAssemblyAuthorized(Assembly assembly)
        {
            if (assembly == null)
            {
                return false;
            }
            byte[] ownKey = typeof(TypeManager).Assembly.GetName().GetPublicKey() ?? new byte[0];
            byte[] key = assembly.GetName().GetPublicKey() ?? new byte[0];
            if (ownKey.Length > 0 && ownKey.SequenceEqual(key))
            {
                return true;
            }
            return Assemblies.Contains(assembly);
        }

        #endregion

        #region Type searches

        /// <summary>
        /// Every type of the program's registered assemblies.
        /// </summary>
        public Type[] GetTypes()
        {
            lock (_lock)
            {
                return _types;
            }
        }

        /// <summary>
        /// Classes deriving (directly or not) from the base class, or implementing it when it is an interface.
        /// </summary>
        public Type[] FindTypesByBase(Type baseType)
        {
            if (baseType == null)
            {
                return new Type[0];
            }
            return Select(t => t != baseType && baseType.IsAssignableFrom(t));
        }

        public Type[] FindTypesByBase(string baseTypeFullName)
        {
            return FindTypesByBase(this[baseTypeFullName]);
        }

        public string[] FindTypesNamesByBase(string baseTypeFullName)
        {
            return FindTypesByBase(baseTypeFullName).Select(t => t.FullName).ToArray();
        }

        /// <summary>
        /// The classes and structs that implement the interface and can be created: abstract classes,
        /// open generic types and interfaces deriving from it are left out.
        /// </summary>
        public Type[] FindTypesByInterface(Type interfaceType)
        {
            if (interfaceType == null || !interfaceType.IsInterface)
            {
                return new Type[0];
            }
            return Select(t => !t.IsInterface && !t.IsAbstract && !t.ContainsGenericParameters && interfaceType.IsAssignableFrom(t));
        }

        public Type[] FindTypesByInterface(string interfaceTypeFullName)
        {
            return FindTypesByInterface(this[interfaceTypeFullName]);
        }

        /// <summary>
        /// Non abstract classes with a public constructor that are, derive from or implement the type.
        /// </summary>
        public Type[] FindConstructableDerivations(Type baseType)
        {
            if (baseType == null)
            {
                return new Type[0];
            }
            return Select(t => baseType.IsAssignableFrom(t) && t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters
                               && t.GetConstructors(BindingFlags.Public | BindingFlags.Instance).Length > 0);
        }

        public Type[] FindTypesByAttribute(Type attributeType)
        {
            return FindTypesByAttribute(attributeType, false);
        }

        /// <summary>
        /// Types that carry the attribute (searching the base classes too when inherit is true).
        /// </summary>
        public Type[] FindTypesByAttribute(Type attributeType, bool inherit)
        {
            if (attributeType == null)
            {
                return new Type[0];
            }
            return Select(t => t.IsDefined(attributeType, inherit));
        }

        /// <summary>
        /// The registered types for which the test holds; a type that cannot be inspected (one whose
        /// dependencies the runtime cannot load) is left out.
        /// </summary>
        private Type[] Select(Func<Type, bool> test)
        {
            return GetTypes().Where(t =>
            {
                try
                {
                    return test(t);
                }
                catch (Exception)
                {
                    return false;
                }
            }).ToArray();
        }

        /// <summary>
        /// Full names of all types deriving from the named type, not counting the type itself.
        /// </summary>
        public string[] DeriviationListForType(string typeFullName)
        {
            return FindTypesNamesByBase(typeFullName);
        }

        public string[] FindDerivationTree(string typeFullName, bool limitToBaseClasses, bool limitToDerivedClasses, bool includeSpecifiedType = false)
        {
            Type type = this[typeFullName];
            var result = new List<string>();
            if (type == null)
            {
                return result.ToArray();
            }
            if (includeSpecifiedType)
            {
                result.Add(type.FullName);
            }
            if (!limitToDerivedClasses)
            {
                for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
                {
                    result.Add(baseType.FullName);
                }
            }
            if (!limitToBaseClasses)
            {
                AddDerived(type, result);
            }
            return result.ToArray();
        }

        private void AddDerived(Type type, List<string> result)
        {
            foreach (Type derived in Select(t => t.BaseType == type))
            {
                result.Add(derived.FullName);
                AddDerived(derived, result);
            }
        }

        /// <summary>
        /// Static and instance fields of the given field type declared by the types of the assembly.
        /// </summary>
        public FieldInfo[] FieldsInTypes(Type fieldType, Assembly assembly)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }
            var fields = new List<FieldInfo>();
            foreach (Type type in types)
            {
                try
                {
                    fields.AddRange(type.GetFields(flags).Where(f => fieldType.IsAssignableFrom(f.FieldType)));
                }
                catch (Exception)
                {
                    // a type whose fields cannot be read is skipped
                }
            }
            return fields.ToArray();
        }

        /// <summary>
        /// For each public property of the named type: the first of its attributes whose type name
        /// (full or short) is in the filter, or null when it has none of them.
        /// </summary>
        public Dictionary<string, object> ObjectPropertyTypeLayout(string type, string[] attributeFilter, bool inherit)
        {
            Type objectType = this[type];
            if (objectType == null)
            {
                return null;
            }
            var layout = new Dictionary<string, object>();
            foreach (PropertyInfo property in objectType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                if (layout.ContainsKey(property.Name))
                {
                    continue;
                }
                object match = null;
                foreach (object attribute in property.GetCustomAttributes(inherit))
                {
                    Type attributeType = attribute.GetType();
                    if (attributeFilter == null || attributeFilter.Any(f => f == attributeType.FullName || f == attributeType.Name))
                    {
                        match = attribute;
                        break;
                    }
                }
                layout.Add(property.Name, match);
            }
            return layout;
        }

        #endregion

        #region Type descriptions

        public TypeDescription FindTypeDescriptionForType(string typeFullName, CultureInfo culture)
        {
            return FindTypeDescriptionForType(typeFullName, culture, null);
        }

        public TypeDescription FindTypeDescriptionForType(string typeFullName, CultureInfo culture, string propertyAttributeFilter)
        {
            Type type = this[typeFullName];
            return type == null ? null : new TypeDescription(type, culture, propertyAttributeFilter);
        }

        public TypeDescription[] FindTypeDescriptionForTypesByInterface(string interfaceTypeFullName, CultureInfo culture)
        {
            return FindTypeDescriptionForTypesByInterface(interfaceTypeFullName, culture, null, null);
        }

        public TypeDescription[] FindTypeDescriptionForTypesByInterface(string interfaceTypeFullName, CultureInfo culture, string typeAttributeFilter)
        {
            return FindTypeDescriptionForTypesByInterface(interfaceTypeFullName, culture, typeAttributeFilter, null);
        }

        public TypeDescription[] FindTypeDescriptionForTypesByInterface(string interfaceTypeFullName, CultureInfo culture, string typeAttributeFilter, string propertyAttributeFilter)
        {
            return Describe(FindTypesByInterface(interfaceTypeFullName), culture, typeAttributeFilter, propertyAttributeFilter);
        }

        public TypeDescription[] FindTypeDescriptionsForTypesByBase(string baseTypeFullName, CultureInfo culture)
        {
            return FindTypeDescriptionsForTypesByBase(baseTypeFullName, culture, null, null);
        }

        public TypeDescription[] FindTypeDescriptionsForTypesByBase(string baseTypeFullName, CultureInfo culture, string typeAttributeFilter)
        {
            return FindTypeDescriptionsForTypesByBase(baseTypeFullName, culture, typeAttributeFilter, null);
        }

        public TypeDescription[] FindTypeDescriptionsForTypesByBase(string baseTypeFullName, CultureInfo culture, string typeAttributeFilter, string propertyAttributeFilter)
        {
            return Describe(FindTypesByBase(baseTypeFullName), culture, typeAttributeFilter, propertyAttributeFilter);
        }

        private TypeDescription[] Describe(Type[] types, CultureInfo culture, string typeAttributeFilter, string propertyAttributeFilter)
        {
            return types.Where(t => string.IsNullOrEmpty(typeAttributeFilter) || TypeDescription.HasAttributeNamed(t, typeAttributeFilter))
                        .Select(t => new TypeDescription(t, culture, propertyAttributeFilter))
                        .ToArray();
        }

        #endregion

        #region Translations

        /// <summary>
        /// Translates the keys from the resources at the location: the full name of a type (its
        /// assembly's resources) or the base name of a resource file of a registered assembly.
        /// A key that is not found gives an empty string.
        /// </summary>
        public string[] GetTranslationsForKeys(string[] keys, string resourceLocation, CultureInfo culture)
        {
            if (keys == null)
            {
                return new string[0];
            }
            ResourceManager manager = null;
            Type type = this[resourceLocation];
            if (type != null)
            {
                manager = CoreUtilities.GetResourceManager(type);
            }
            else if (!string.IsNullOrEmpty(resourceLocation))
            {
                Assembly assembly = Assemblies.FirstOrDefault(a => SafeResourceNames(a).Contains(resourceLocation + ".resources"));
                if (assembly != null)
                {
                    manager = new ResourceManager(resourceLocation, assembly);
                }
            }
            return keys.Select(k => (manager == null ? null : TryGetString(manager, k, culture)) ?? string.Empty).ToArray();
        }

        /// <summary>
        /// Looks the key up in the resources of every registered assembly, this assembly first;
        /// the key itself when none holds it.
        /// </summary>
        public static string GetTranslationFromMasterList(string key, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            var assemblies = new[] { typeof(TypeManager).Assembly }.Concat(Assemblies.Where(a => a != typeof(TypeManager).Assembly));
            foreach (Assembly assembly in assemblies)
            {
                foreach (string resource in SafeResourceNames(assembly).Where(r => r.EndsWith(".resources", StringComparison.Ordinal)))
                {
                    var manager = new ResourceManager(resource.Substring(0, resource.Length - ".resources".Length), assembly);
                    string value = TryGetString(manager, key, culture);
                    if (value != null)
                    {
                        return value;
                    }
                }
            }
            return key;
        }

        public Dictionary<string, Dictionary<object, string>> GetTranslationForPropertyValueEnum(string declaringTypeFullName, CultureInfo culture)
        {
            var result = new Dictionary<string, Dictionary<object, string>>();
            Type type = this[declaringTypeFullName];
            if (type == null)
            {
                return result;
            }
            foreach (PropertyInfo property in type.GetProperties().Where(p => p.PropertyType.IsEnum))
            {
                if (result.ContainsKey(property.Name))
                {
                    continue;
                }
                var values = new Dictionary<object, string>();
                foreach (object value in Enum.GetValues(property.PropertyType))
                {
                    if (!values.ContainsKey(value))
                    {
                        string name = Enum.GetName(property.PropertyType, value);
                        string translation = CoreUtilities.GetTranslatedEnumValue(property.PropertyType, name, culture);
                        values.Add(value, string.IsNullOrEmpty(translation) ? name : translation);
                    }
                }
                result.Add(property.Name, values);
            }
            return result;
        }

        internal static string TryGetString(ResourceManager manager, string key, CultureInfo culture)
        {
            try
            {
                return manager.GetString(key, culture ?? CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        private static string[] SafeResourceNames(Assembly assembly)
        {
            try
            {
                return assembly.GetManifestResourceNames();
            }
            catch (Exception)
            {
                return new string[0];
            }
        }

        #endregion
    }
}
