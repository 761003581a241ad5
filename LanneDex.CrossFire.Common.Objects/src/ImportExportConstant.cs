namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Xml;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Shared names and settings for reading and writing import and export XML. Changing a value
    /// breaks compatibility with files that already exist.
    /// </summary>
    public static class ImportExportConstant
    {
        #region Partition Constants

        /// <summary>
        /// The tag value indicates current partition
        /// "$$Default$$"
        /// </summary>
        public const string PARTITION_DEFAULT = "$$Default$$";
        /// <summary>
        /// The tag value indicates global partition
        /// "$$Global$$"
        /// </summary>
        public const string PARTITION_GLOBAL = "$$Global$$";
        /// <summary>
        /// The tag value indicates current partition
        /// "[[$$Default$$]]"
        /// </summary>
        public const string PARTITION_DEFAULT_SYMBOL = "[[$$Default$$]]";
        #endregion

        #region XML TAGs

        /// <summary>
        /// Main XML Tag Name.
        /// ValueL "CrossFire"
        /// </summary>
        public const string TAG_MAIN = "CrossFire";
        /// <summary>
        /// XML Tag for each external object in XML.
        /// ValueL "ExternalObject"
        /// </summary>
        public const string TAG_OBJECT = "ExternalObject";
        /// <summary>
        /// XML Error Tag Name, Used to store any import errors.
        /// ValueL "ImportError"
        /// </summary>
        public const string TAG_ERROR = "ImportError";
        /// <summary>
        /// XML Tag Name for an error message.
        /// ValueL "ErrorMessage"
        /// </summary>
        public const string TAG_ERROR_MESSAGE = "ErrorMessage";
        /// <summary>
        /// XML Tag Name for a rejected record.
        /// ValueL "RejectedRecord"
        /// </summary>
        public const string TAG_REJECTED_RECORD = "RejectedRecord";

        /// <summary>
        /// Attribute name indicates Culture information on the exributing system. Used during data transformation.
        /// ValueL "culture-info"
        /// </summary>
        public const string ATTR_CULTURE = "culture-info";
        /// <summary>
        /// Attribute name indicates platform version information on the exributing system. Used during data transformation.
        /// ValueL "platform-version"
        /// </summary>
        public const string ATTR_PLATFORM_VER = "platform-version";
        /// <summary>
        /// Attribute name indicates product version information on the exributing system. Used during data transformation.
        /// ValueL "product-version"
        /// </summary>
        public const string ATTR_PRODUCT_VER = "product-version";
        /// <summary>
        /// Attribute name indicates the Import mode attirbute value.
        /// ValueL "ImportMode"
        /// </summary>
        public const string ATTR_IMPORT_MODE = "ImportMode";
        /// <summary>
        /// Attribute name indicates what are all the properties that we need to use to make sure a unique record.
        /// ValueL "MatchingFields"
        /// </summary>
        public const string ATTR_MATCHING_FIELDS = "MatchingFields";
        /// <summary>
        /// Attribute name for an error message.
        /// ValueL "ErrorMessage"
        /// </summary>
        public const string ATTR_ERROR_MESSAGE = "ErrorMessage";

        #endregion

        #region XML Values
        public static readonly string            VAL_DEF_IMPORT_MODE = ImportMode.Set.ToString();
        /// <summary>
        /// This separates multiple values, for example in the MatchingFields attribute.
        /// </summary>
        public static readonly string            VALUE_DELIMITER = "|";
        public static readonly string            PROP_GUID = "GUID";

        #endregion
        
        /// <summary>
        /// These are the default values for the OBJECTKEY property of ExternalDataObject. This needs to be used when serilizing/deserilizing Objects.
        /// Used to create new Object in the Export, & Import Cylese
        /// ValueL "DataFetchingOptions.IncludeContainer|DataFetchingOptions.IncludeAggregate"
        /// </summary>
        public const DataFetchingOptions DefaultExportFetchingOptions = DataFetchingOptions.IncludeContainer | DataFetchingOptions.IncludeAggregate;

        private static XmlWriterSettings _defaultWriterSettings;
        private static XmlReaderSettings _defaultReaderSettings;
        /// <summary>
        /// A clone is returned so that callers can change the settings without affecting the shared
        /// defaults.
        /// </summary>
        public static XmlWriterSettings DefaultXmlWriterSettings { get { return _defaultWriterSettings.Clone(); } }
        public static XmlReaderSettings DefaultXmlReaderSettings { get { return _defaultReaderSettings.Clone(); } }

        static ImportExportConstant()
        {
            // Initialize default Xml reader/Writer settings
            _defaultWriterSettings = new XmlWriterSettings();
            _defaultReaderSettings = new XmlReaderSettings();
            _defaultWriterSettings.Indent = true;
            // Readers created with these settings close the underlying stream or reader when they
            // are disposed.
            _defaultReaderSettings.CloseInput = true;
            _defaultReaderSettings.IgnoreComments = true;
            _defaultReaderSettings.IgnoreWhitespace = true;
        }
    }
}
