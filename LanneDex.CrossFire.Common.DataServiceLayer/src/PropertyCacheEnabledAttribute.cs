using System;
using System.Data;
using System.Linq;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// This attribute is intended to be applied to properties of persistent objects
    /// This attribute specifies weather the property should cache its value during the 
    /// lifetime of the object
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class PropertyCacheEnabledAttribute : Attribute
    {
        private bool _enabled;
        private string[] _requiredProperties;
        private bool _delayEvaluate;
        private bool _auditChange;

        /// <summary>
        /// Converetd to or from Client and Server Datetime
        /// </summary>       
        private DataSetDateTime _dateTimeKind = DataSetDateTime.UnspecifiedLocal;

        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyCacheEnabledAttribute()
        {
            // Every constructor chains here, so a property carrying this attribute always reports
            // caching as enabled.
            _enabled = true;
        }

        /// <summary>
        /// Attribute to indicate whether a caching property is enabled for caching on demand.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
        }

        /// <summary>
        ///  Set of properties required for caching a property.
        /// </summary>
        public string[] RequiredProperties
        {
            // Stays null when no required-property list was given, so callers must check for null
            // rather than for an empty array.
            get { return _requiredProperties; }
        }
        /// <summary>
        /// Indicate whether the property will be lazy evaluated.
        /// </summary>
        public bool DelayEvaluate
        {
            get { return _delayEvaluate; }
        }

        /// <summary>
        /// Change if value changed
        /// </summary>
        public bool AuditChange
        {
            get { return _auditChange; }
            // Settable only as a named argument in the attribute usage, since no constructor takes
            // it.
            set { _auditChange = value; }
        }

            /// <summary>
        /// Converetd to or from Client and Server Datetime
        /// </summary>       
        public DataSetDateTime DataSetDateTime
        {
            get { return _dateTimeKind; }
            set { _dateTimeKind = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyCacheEnabledAttribute(string requiredPersistentProperties, bool delayEvaluate)
            : this(requiredPersistentProperties)
        {
            _delayEvaluate = delayEvaluate;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public PropertyCacheEnabledAttribute(string requiredPersistentProperties)
            : this()
        {
            // A null or empty list leaves RequiredProperties null instead of an empty array.
            if (!string.IsNullOrEmpty(requiredPersistentProperties))
            {
                // "A, B" yields "A" and "B" after trimming; a trailing comma leaves an empty
                // entry, which is kept.
                _requiredProperties = requiredPersistentProperties.Split(new char[] { ',' });
                for (int i = 0; i < _requiredProperties.Length; ++i)
                {
                    _requiredProperties[i] = _requiredProperties[i].Trim();
                }
            }
        }
    }
}
