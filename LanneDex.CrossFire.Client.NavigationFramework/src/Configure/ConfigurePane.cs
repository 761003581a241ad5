/*
 * Builds the Configuration pane's list of object types. On first read, SupportedTypes scans the
 * types implementing IClientComponent, keeps the object type of each loaded component whose
 * category level starts with Configuration, sorts the list and caches it. ActiveType falls back to
 * the first type of that list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework.Properties;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.NavigationFramework.Configure
{
    /// <summary>
    /// The Configuration pane, which the navigation bar selects first: it lists the object types of the loaded
    /// client components whose category is Configuration.
    /// </summary>
    public class ConfigurePane : INavigationPane
    {
        private const string ConfigurationCategory = "Configuration";

        private List<Type> _supportedTypes;
        private Type _activeType;

        public string PaneName
        {
            get { return Resources.ConfigurePaneName; }
        }

        public Image PaneIcon
        {
            get
            {
                // Nothing is cached, so every read converts the icon resource to a new Image.
                IconConverter ic = new IconConverter();
                return ic.ConvertTo(Resources.Configure, typeof(Image)) as Image;
            }
        }

        public bool QuickFind
        {
            get { return true; }
        }

        public bool SearchBuilder
        {
            get { return false; }
        }

        /// <summary>
        /// Starts on the first supported type.
        /// </summary>
        public Type ActiveType
        {
            get
            {
                // Reading SupportedTypes fills _supportedTypes before it is indexed. With no
                // supported types, the result stays null. Setting null later makes the next read
                // pick the first type again.
                if (_activeType == null && SupportedTypes.Count > 0)
                {
                    _activeType = _supportedTypes[0];
                }
                return _activeType;
            }
            set { _activeType = value; }
        }

        /// <summary>
        /// The object types of the loaded client components whose category level starts with Configuration,
        /// found once, sorted by their translated names.
        /// </summary>
        public ICollection<Type> SupportedTypes
        {
            get
            {
                // The list is built only once, so components that appear after the first read are
                // not added.
                if (_supportedTypes == null)
                {
                    _supportedTypes = new List<Type>();
                    foreach (Type componentType in TypeManager.Instance.FindTypesByInterface(typeof(IClientComponent)))
                    {
                        if (!ClientComponentsManager.DoesClientComponentTypeExist(componentType))
                        {
                            continue;
                        }
                        object[] attributes = componentType.GetCustomAttributes(typeof(ClientComponentAttribute), true);
                        // Only the first ClientComponentAttribute is used, including one inherited
                        // from a base type.
                        ClientComponentAttribute attribute = attributes.Length > 0 ? attributes[0] as ClientComponentAttribute : null;
                        if (attribute == null || attribute.ObjectType == null || attribute.CategoryLevel == null)
                        {
                            continue;
                        }
                        // Only the first '|' segment counts: "Configuration|Video" matches,
                        // "Video|Configuration" does not. An object type named by several
                        // components is added once.
                        if (attribute.CategoryLevel.Split('|')[0] == ConfigurationCategory && !_supportedTypes.Contains(attribute.ObjectType))
                        {
                            _supportedTypes.Add(attribute.ObjectType);
                        }
                    }
                    // Types are ordered by their translated names under the current culture, not
                    // by type name.
                    _supportedTypes.Sort((x, y) => string.Compare(CoreUtilities.GetTranslatedNameFromType(x), CoreUtilities.GetTranslatedNameFromType(y), StringComparison.CurrentCulture));
                }
                return _supportedTypes;
            }
        }
    }
}
