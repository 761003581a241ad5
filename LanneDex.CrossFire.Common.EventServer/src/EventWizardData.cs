namespace LanneDex.CrossFire.Common.EventServer
{
    using System;
    using System.ComponentModel;
    using System.Configuration;

    /// <summary>
    /// Wizard mapping configuration section
    /// </summary>
    public class EventWizardData : ConfigurationSection
    {
        /// <summary>
        /// Name of the configuration section this class is registered under; the section element in
        /// the config file must use the same name or the section cannot be loaded.
        /// </summary>
        public const string SectionName = "EventWizardData";

        /// <summary>
        /// Property name for keyword mapping
        /// </summary>
        private const string EventWizardKeywordMappingCollectionName = "EventWizardKeywordMapping";

        /// <summary>
        /// Property name for alert mapping
        /// </summary>
        private const string EventWizardAlertMappingCollectionName = "EventWizardAlertMapping";

        /// <summary>
        /// Property name for action list mapping
        /// </summary>
        private const string EventWizardActionListCollectionName = "EventWizardActionList";
        
        /// <summary>
        /// Gets keyword mappings
        /// </summary>
        [ConfigurationProperty(EventWizardKeywordMappingCollectionName)]
        [ConfigurationCollection(typeof(EventWizardKeywordMappingCollection), AddItemName = "add")]
        public EventWizardKeywordMappingCollection EventWizardKeywordMapping
        {
            get
            {
                // The configuration system creates the collection on first read, so this returns
                // an empty collection, not null, when the element is absent from the file.
                return (EventWizardKeywordMappingCollection)this[EventWizardKeywordMappingCollectionName];
            }
        }

        /// <summary>
        /// Gets alert mapping
        /// </summary>
        [ConfigurationProperty(EventWizardAlertMappingCollectionName)]
        [ConfigurationCollection(typeof(EventWizardAlertMappingCollection), AddItemName = "add")]
        public EventWizardAlertMappingCollection EventWizardAlertMapping
        {
            get
            {
                return (EventWizardAlertMappingCollection)this[EventWizardAlertMappingCollectionName];
            }
        }

        /// <summary>
        /// Gets action list mapping
        /// </summary>
        [ConfigurationProperty(EventWizardActionListCollectionName)]
        [ConfigurationCollection(typeof(EventWizardActionListCollection), AddItemName = "add")]
        public EventWizardActionListCollection EventWizardActionList
        {
            get
            {
                return (EventWizardActionListCollection)this[EventWizardActionListCollectionName];
            }
        }
    }

    /// <summary>
    /// Keyword mapping collection
    /// </summary>
    public class EventWizardKeywordMappingCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Creates a new element
        /// </summary>
        /// <returns>The new element</returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new EventWizardKeywordMappingElement();
        }

        /// <summary>
        /// Gets the element key
        /// </summary>
        /// <param name="element">The element</param>
        /// <returns>The element key</returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // The key joins keyword and alert property with an underscore, so one keyword may
            // appear once per alert property. A second entry with the same pair is treated by the
            // collection as a duplicate key rather than a new element. Example: keyword "Fire"
            // with property "State" gives key "Fire_State".
            return string.Format("{0}_{1}", ((EventWizardKeywordMappingElement)element).Keyword, ((EventWizardKeywordMappingElement)element).AlertProperty);
        }
    }

    /// <summary>
    /// Keyword mapping element
    /// </summary>
    public class EventWizardKeywordMappingElement : ConfigurationElement
    {
        /// <summary>
        /// Gets or sets category
        /// </summary>
        [ConfigurationProperty("keywordcategory", IsRequired = true)]
        public string KeywordCategory
        {
            // KeywordCategory is not part of the element key, so two entries that differ only in
            // category still count as duplicates.
            get { return (string)this["keywordcategory"]; }
            set { this["keywordcategory"] = value; }
        }

        /// <summary>
        /// Gets or sets keyword
        /// </summary>
        [ConfigurationProperty("keyword", IsRequired = true)]
        public string Keyword
        {
            get { return (string)this["keyword"]; }
            set { this["keyword"] = value; }
        }

        /// <summary>
        /// Gets or sets alert type
        /// </summary>
        [ConfigurationProperty("alerttype", IsRequired = true)]
        public string AlertType
        {
            get { return (string)this["alerttype"]; }
            set { this["alerttype"] = value; }
        }

        /// <summary>
        /// Gets or sets alert property
        /// </summary>
        [ConfigurationProperty("alertproperty", IsRequired = true)]
        public string AlertProperty
        {
            get { return (string)this["alertproperty"]; }
            set { this["alertproperty"] = value; }
        }

        /// <summary>
        /// Gets or sets alert value
        /// </summary>
        [ConfigurationProperty("alertvalue", IsRequired = true)]
        public string AlertValue
        {
            get { return (string)this["alertvalue"]; }
            set { this["alertvalue"] = value; }
        }
    }

    /// <summary>
    /// Alert mapping collection
    /// </summary>
    public class EventWizardAlertMappingCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Creates a new element
        /// </summary>
        /// <returns>The new element</returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new EventWizardAlertMappingElement();
        }

        /// <summary>
        /// Gets the element key
        /// </summary>
        /// <param name="element">The element</param>
        /// <returns>The element key</returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // Keyed on alert property alone, so each alert property may have only one entry; alert
            // type plays no part in uniqueness.
            return ((EventWizardAlertMappingElement)element).AlertProperty;
        }
    }

    /// <summary>
    /// Alert mapping element
    /// </summary>
    public class EventWizardAlertMappingElement : ConfigurationElement
    {
        /// <summary>
        /// Gets or sets alert type
        /// </summary>
        [ConfigurationProperty("alerttype", IsRequired = true)]
        public string AlertType
        {
            get { return (string)this["alerttype"]; }
            set { this["alerttype"] = value; }
        }

        /// <summary>
        /// Gets or sets alert property
        /// </summary>
        [ConfigurationProperty("alertproperty", IsRequired = true)]
        public string AlertProperty
        {
            get { return (string)this["alertproperty"]; }
            set { this["alertproperty"] = value; }
        }

        /// <summary>
        /// Gets or sets action lists
        /// </summary>
        [ConfigurationProperty("actionlist", IsRequired = true)]
        public string ActionList
        {
            get { return (string)this["actionlist"]; }
            set { this["actionlist"] = value; }
        }

    }

    /// <summary>
    /// Action list collection
    /// </summary>
    public class EventWizardActionListCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Creates a new element
        /// </summary>
        /// <returns>The new element</returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new EventWizardActionListElement();
        }

        /// <summary>
        /// Gets the element key
        /// </summary>
        /// <param name="element">The element</param>
        /// <returns>The element key</returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // Keyed on the action list name, which lets the alert mapping's actionlist value refer
            // to one entry here.
            return ((EventWizardActionListElement)element).ActionList;
        }
    }

    /// <summary>
    /// Action list element
    /// </summary>
    public class EventWizardActionListElement : ConfigurationElement
    {
        /// <summary>
        /// Gets or sets action list type
        /// </summary>
        [ConfigurationProperty("actionlist", IsRequired = true)]
        public string ActionList
        {
            get { return (string)this["actionlist"];  }
            set { this["actionlist"] = value; }
        }

        /// <summary>
        /// Gets or sets comma deliminated action names
        /// </summary>
        [ConfigurationProperty("actions")]
        [TypeConverter(typeof(CommaDelimitedStringCollectionConverter))]
        public CommaDelimitedStringCollection Actions
        {
            // No setter: the collection is created by the configuration system and changed in
            // place. The converter splits the "actions" attribute on commas. The attribute is
            // optional, so with no attribute the collection is empty rather than missing.
            get { return (CommaDelimitedStringCollection)this["actions"]; }
        }
    }
}
