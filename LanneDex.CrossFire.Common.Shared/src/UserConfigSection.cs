/*
 * Binds a configuration section that holds two required control elements, an optional
 * multi-version element and an optional list of dynamic views. Each view carries a key and its own
 * list of keyed columns. The getters for both lists create and store an empty collection when none
 * is present, so callers always get an object to read or add to. Both collection classes share one
 * pattern: an indexer that returns null when the index is out of range, GetNewElement to create
 * and add an element in one call, and typed enumeration built on that indexer.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace LanneDex.CrossFire.Common.Shared
{
    public class UserConfigControlSection : ConfigurationSection
    {
        /// <summary>
        /// Being required, a missing elementOne or elementTwo makes the section fail to load with a
        /// configuration error rather than yielding null.
        /// </summary>
        [ConfigurationProperty("elementOne", IsRequired = true)]
        public UserConfigControlElement elementOne
        {
            get { return (UserConfigControlElement)this["elementOne"]; }
            set { this["elementOne"] = value; }
        }

        [ConfigurationProperty("elementTwo", IsRequired = true)]
        public UserConfigControlElement elementTwo
        {
            get { return (UserConfigControlElement)this["elementTwo"]; }
            set { this["elementTwo"] = value; }
        }

        [ConfigurationProperty("multiVersionSupport", IsRequired = false)]
        public UserConfigMultiVersionControlElement multiVersionSupport
        {
            get { return (UserConfigMultiVersionControlElement)this["multiVersionSupport"]; }
            set { this["multiVersionSupport"] = value; }
        }

        [ConfigurationProperty("DynamicViews", IsRequired = false)]
        public DynamicViewCollection DynamicViews
        {
            get
            {
                // The "as" cast yields null when the property is absent or of another type.
                var view = this["DynamicViews"] as DynamicViewCollection;
                if (view == null)
                {
                    view = new DynamicViewCollection();
                    // Storing the new collection makes later reads return this same instance, so
                    // elements added through it stay with the section.
                    this["DynamicViews"] = view;
                }
                return view;
            }
            set { this["DynamicViews"] = value; }
        }

    }

    [ConfigurationCollection(typeof(DynamicViewConfig), AddItemName = "DynamicView")]
    public class DynamicViewCollection : ConfigurationElementCollection, IEnumerable<DynamicViewConfig>
    {
        #region Overrides

        public new DynamicViewConfig this[int index]
        {
            get
            {
                // Out-of-range reads return null instead of throwing: with Count 2, index 2 gives
                // null, while index 1 reaches BaseGet.
                if (Count == 0 || Count <= index) return null;
                return BaseGet(index) as DynamicViewConfig;
            }
        }

        public ConfigurationElement GetNewElement()
        {
            // Creates and adds the element in one step; the caller fills in the returned element
            // afterwards.
            var catEntry = (DynamicViewConfig)CreateNewElement();

            this.BaseAdd(catEntry);
            return catEntry;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new DynamicViewConfig();
        }

        /// <summary>
        /// The collection identifies elements by their Key; anything other than a DynamicViewConfig
        /// gets a null key.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            var associationElement = element as DynamicViewConfig;
            if (associationElement != null)
                return associationElement.Key;
            return null;
        }

        #endregion

        #region IEnumerable<DynamicViewConfig>

        IEnumerator<DynamicViewConfig> IEnumerable<DynamicViewConfig>.GetEnumerator()
        {
            // Count is read once when enumeration starts, and each item goes through the
            // bounds-checked indexer.
            return Enumerable.Range(0, Count).Select(i => this[i]).GetEnumerator();
        }
        #endregion
    }

    public class DynamicViewConfig : ConfigurationElement
    {
        /// <summary>
        /// Marked as the key, this value is what GetElementKey uses to tell views apart within
        /// DynamicViewCollection.
        /// </summary>
        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return this["key"] as string; }
            set { this["key"] = value; }
        }
        [ConfigurationProperty("DynamicViewColumns", IsRequired = false)]
        public DynamicViewColumnsCollection DynamicViewColumns
        {
            get
            {
                // Same create-on-read rule as DynamicViews: an absent column list is replaced with
                // a stored empty collection.
                var view = this["DynamicViewColumns"] as DynamicViewColumnsCollection;
                if (view == null)
                {
                    view = new DynamicViewColumnsCollection();
                    this["DynamicViewColumns"] = view;
                }
                return view;
            }
            set { this["DynamicViewColumns"] = value; }
        }
    }

    [ConfigurationCollection(typeof(DynamicViewColumn), AddItemName = "DynamicViewColumn")]
    public class DynamicViewColumnsCollection : ConfigurationElementCollection, IEnumerable<DynamicViewColumn>
    {
        #region Overrides

        /// <summary>
        /// Mirrors the DynamicViewCollection indexer: an index at or past Count returns null.
        /// </summary>
        public new DynamicViewColumn this[int index]
        {
            get
            {
                if (Count == 0 || Count <= index) return null;
                return BaseGet(index) as DynamicViewColumn;
            }
        }

        public ConfigurationElement GetNewElement()
        {
            // Mirrors DynamicViewCollection.GetNewElement: the column is added as soon as it is
            // created.
            var catEntry = (DynamicViewColumn)CreateNewElement();

            this.BaseAdd(catEntry);
            return catEntry;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new DynamicViewColumn();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Columns are keyed by DynamicViewColumn.Key; any other element type yields a null
            // key.
            var associationElement = element as DynamicViewColumn;
            if (associationElement != null)
                return associationElement.Key;
            return null;
        }

        #endregion

        #region IEnumerable<DynamicViewColumn>

        IEnumerator<DynamicViewColumn> IEnumerable<DynamicViewColumn>.GetEnumerator()
        {
            // Count is read once at the start of enumeration, and each item passes through the
            // bounds-checked indexer.
            return Enumerable.Range(0, Count).Select(i => this[i]).GetEnumerator();
        }
        #endregion
    }


}
