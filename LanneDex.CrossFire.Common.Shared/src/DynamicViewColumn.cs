/*
 * Holds one saved column of a dynamic view as a configuration element. All six attributes are kept
 * and returned as text, so whoever reads a value such as the width or editable must parse it.
 */
using System.Configuration;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// One column of a saved dynamic view in the user configuration file.
    /// </summary>
    public class DynamicViewColumn : ConfigurationElement
    {
        /// <summary>
        /// The key identifies the column element and is required, so reading the file fails when a
        /// column element lacks it.
        /// </summary>
        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            // The as cast gives null, not an empty string, when the attribute is absent, because
            // no default value is declared.
            get { return this["key"] as string; }
            set { this["key"] = value; }
        }

        [ConfigurationProperty("liveValue")]
        public string LiveValue
        {
            get { return this["liveValue"] as string; }
            set { this["liveValue"] = value; }
        }

        [ConfigurationProperty("editable")]
        public string Editable
        {
            get { return this["editable"] as string; }
            set { this["editable"] = value; }
        }

        [ConfigurationProperty("type")]
        public string Type
        {
            get { return this["type"] as string; }
            set { this["type"] = value; }
        }

        [ConfigurationProperty("width")]
        public string Width
        {
            get { return this["width"] as string; }
            set { this["width"] = value; }
        }

        [ConfigurationProperty("title")]
        public string Title
        {
            get { return this["title"] as string; }
            set { this["title"] = value; }
        }
    }
}
