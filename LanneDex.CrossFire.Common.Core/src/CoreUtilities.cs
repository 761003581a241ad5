using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Media.Imaging;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Translation helpers: a type's texts live in the resources of its assembly
    /// ("&lt;namespace&gt;.Properties.Resources"), keyed by the type name, the property name, or
    /// "&lt;EnumType&gt;_&lt;Member&gt;" for enum values. Registered <see cref="IResourceManagerExtension"/>s
    /// are asked first for the types they support.
    /// </summary>
    public static class CoreUtilities
    {
        private const string ResourcesSuffix = ".Properties.Resources";
        private const string ResourceSuffix = ".Properties.Resource";

        private static readonly Dictionary<Type, ResourceManager> _managers = new Dictionary<Type, ResourceManager>();
        private static readonly Dictionary<Type, IResourceManagerExtension> _extensions = new Dictionary<Type, IResourceManagerExtension>();
        private static readonly Dictionary<Type, HashSet<string>> _supportedTypes = new Dictionary<Type, HashSet<string>>();

        static CoreUtilities()
        {
            TypeDescriptor.Refreshed += OnTypeDescriptorRefreshed;
        }

        /// <summary>
        /// The resource manager of the type's assembly: the resources of the type's namespace, or of
        /// the nearest parent namespace, or of the assembly's name, or the assembly's only
        /// Properties resources. Null when there are none.
        /// </summary>
        public static ResourceManager GetResourceManager(Type type)
        {
            if (type == null)
            {
                return null;
            }
            lock (_managers)
            {
                ResourceManager manager;
                if (_managers.TryGetValue(type, out manager))
                {
                    return manager;
                }
                string[] names;
                try
                {
                    names = type.Assembly.GetManifestResourceNames();
                }
                catch (Exception)
                {
                    names = new string[0];
                }
                var candidates = new List<string>();
                for (string ns = type.Namespace; !string.IsNullOrEmpty(ns); ns = ns.Contains('.') ? ns.Substring(0, ns.LastIndexOf('.')) : null)
                {
                    candidates.Add(ns + ResourcesSuffix);
                    candidates.Add(ns + ResourceSuffix);
                }
                candidates.Add(type.Assembly.GetName().Name + ResourcesSuffix);
                string[] propertiesResources = names.Where(n => n.EndsWith(ResourcesSuffix + ".resources", StringComparison.Ordinal)).ToArray();
                string baseName = candidates.FirstOrDefault(c => names.Contains(c + ".resources"))
                                  ?? (propertiesResources.Length == 1 ? propertiesResources[0].Substring(0, propertiesResources[0].Length - ".resources".Length) : null);
                manager = baseName == null ? null : new ResourceManager(baseName, type.Assembly);
                _managers[type] = manager;
                return manager;
            }
        }

        /// <summary>
        /// The text of the resource id; the id itself when the resources do not hold it.
        /// </summary>
        public static string GetTranslatedStringFromResourceId(ResourceManager resourceManager, string resourceId)
        {
            if (resourceManager == null || string.IsNullOrEmpty(resourceId))
            {
                return resourceId;
            }
            return TypeManager.TryGetString(resourceManager, resourceId, CultureInfo.CurrentUICulture) ?? resourceId;
        }

        public static string GetTranslatedStringFromResourceId(Type type, string resourceId)
        {
            return GetTranslatedStringFromResourceId(type, resourceId, CultureInfo.CurrentUICulture);
        }

        public static string GetTranslatedStringFromResourceId(Type type, string resourceId, CultureInfo culture)
        {
            bool found;
            return GetTranslatedStringFromResourceId(type, resourceId, culture, out found);
        }

        /// <summary>
        /// The text of the resource id for the type, from an extension supporting the type or from the
        /// type's resources; the id itself, with found false, when neither holds it.
        /// </summary>
        public static string GetTranslatedStringFromResourceId(Type type, string resourceId, CultureInfo culture, out bool found)
        {
            string translation = FromExtensions(type, resourceId, culture) ?? FromResources(type, resourceId, culture);
            found = translation != null;
            return translation ?? resourceId;
        }

        /// <summary>
        /// As GetTranslatedStringFromResourceId, from the type's own resources only.
        /// </summary>
        public static string GetTranslatedStringFromResourceIdNoExtension(Type type, string resourceId)
        {
            return FromResources(type, resourceId, CultureInfo.CurrentUICulture) ?? resourceId;
        }

        public static bool TranslatedNameExists(Type type, string resourceId, CultureInfo culture)
        {
            bool found;
            GetTranslatedStringFromResourceId(type, resourceId, culture, out found);
            return found;
        }

        /// <summary>
        /// The translated name of the type (its resource keyed by the type name), else the type name.
        /// </summary>
        public static string GetTranslatedNameFromType(Type type)
        {
            return GetTranslatedNameFromType(type, CultureInfo.CurrentUICulture);
        }

        public static string GetTranslatedNameFromType(Type type, CultureInfo culture)
        {
            if (type == null)
            {
                return null;
            }
            return GetTranslatedStringFromResourceId(type, type.Name, culture);
        }

        /// <summary>
        /// The translated name of the property, looked up along the type's base classes, else the property name.
        /// </summary>
        public static string GetTranslatedPropertyName(Type type, string propertyName)
        {
            for (Type current = type; current != null && current != typeof(object); current = current.BaseType)
            {
                bool found;
                string translation = GetTranslatedStringFromResourceId(current, propertyName, CultureInfo.CurrentUICulture, out found);
                if (found)
                {
                    return translation;
                }
            }
            return propertyName;
        }

        /// <summary>
        /// The translation of an enum member (resource "&lt;EnumType&gt;_&lt;member&gt;"); null when there is none.
        /// </summary>
        public static string GetTranslatedEnumValue(Type enumType, string memberName)
        {
            return GetTranslatedEnumValue(enumType, memberName, CultureInfo.CurrentUICulture);
        }

        public static string GetTranslatedEnumValue(Type enumType, string memberName, CultureInfo culture)
        {
            if (enumType == null || string.IsNullOrEmpty(memberName))
            {
                return null;
            }
            bool found;
            string translation = GetTranslatedStringFromResourceId(enumType, enumType.Name + "_" + memberName, culture, out found);
            return found ? translation : null;
        }

        /// <summary>
        /// Translates a token naming a member of the type: a property name, else an enum member of
        /// the type, else a resource id of the type.
        /// </summary>
        public static string GetTranslatedObject(Type type, string token)
        {
            if (type == null || string.IsNullOrEmpty(token))
            {
                return token;
            }
            if (type.GetProperty(token) != null)
            {
                return GetTranslatedPropertyName(type, token);
            }
            if (type.IsEnum)
            {
                return GetTranslatedEnumValue(type, token) ?? token;
            }
            return GetTranslatedStringFromResourceId(type, token);
        }

        /// <summary>
        /// An image from its encoded bytes (as stored for a portrait); null when there are none.
        /// </summary>
        public static BitmapImage LoadImage(byte[] imageData)
        {
            if (imageData == null || imageData.Length == 0)
            {
                return null;
            }
            var image = new BitmapImage();
            using (var stream = new MemoryStream(imageData))
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            image.Freeze();
            return image;
        }

        /// <summary>
        /// The type names an extension supports, asked once and kept until the type descriptions
        /// are refreshed (as when user defined fields change).
        /// </summary>
        private static HashSet<string> SupportedTypes(Type extensionType, IResourceManagerExtension extension)
        {
            lock (_supportedTypes)
            {
                HashSet<string> names;
                if (!_supportedTypes.TryGetValue(extensionType, out names))
                {
                    IEnumerable<string> supported = extension.SupportedTypes;
                    if (supported == null)
                    {
                        return null;
                    }
                    names = new HashSet<string>(supported);
                    _supportedTypes[extensionType] = names;
                }
                return names;
            }
        }

        private static void OnTypeDescriptorRefreshed(RefreshEventArgs e)
        {
            lock (_supportedTypes)
            {
                _supportedTypes.Clear();
            }
        }

        private static string FromResources(Type type, string resourceId, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(resourceId))
            {
                return null;
            }
            ResourceManager manager = GetResourceManager(type);
            return manager == null ? null : TypeManager.TryGetString(manager, resourceId, culture);
        }

        private static string FromExtensions(Type type, string resourceId, CultureInfo culture)
        {
            if (type == null || string.IsNullOrEmpty(resourceId))
            {
                return null;
            }
            foreach (Type extensionType in TypeManager.Instance.FindTypesByInterface(typeof(IResourceManagerExtension)))
            {
                try
                {
                    IResourceManagerExtension extension;
                    lock (_extensions)
                    {
                        if (!_extensions.TryGetValue(extensionType, out extension))
                        {
                            if (extensionType.IsAbstract || extensionType.GetConstructor(Type.EmptyTypes) == null)
                            {
                                continue;
                            }
                            extension = (IResourceManagerExtension)Activator.CreateInstance(extensionType);
                            _extensions[extensionType] = extension;
                        }
                    }
                    HashSet<string> names = SupportedTypes(extensionType, extension);
                    if (names == null)
                    {
                        continue;
                    }
                    bool supports = false;
                    for (Type current = type; current != null && !supports; current = current.BaseType)
                    {
                        supports = names.Contains(current.FullName);
                    }
                    if (supports)
                    {
                        string translation = extension.GetTranslatedStringFromResourceId(type, resourceId, culture ?? CultureInfo.CurrentUICulture);
                        if (translation != null)
                        {
                            return translation;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // an extension that cannot answer now (no connection yet) is asked again next time
                    System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1}", extensionType.FullName, ex.Message));
                }
            }
            return null;
        }
    }
}
