namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    using System;
    using System.Linq;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Attribute class that allows tagging of properties with information that the wholeset 
    /// does not support.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public abstract class ImportHelperPropertyAttribute : Attribute
    {
        /// <summary>
        /// Name of the helper property.
        /// </summary>
        private string _propertyName;

        /// <summary>
        /// Flag specifying that the helper should/should not be shown in the "Import" tab.
        /// </summary>
        private bool _isHidden = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportHelperPropertyAttribute"/> class.
        /// </summary>
        /// <param name="helperPropertyName">Name of the helper property.</param>
        public ImportHelperPropertyAttribute(string helperPropertyName)
            : this(helperPropertyName, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportHelperPropertyAttribute"/> class.
        /// </summary>
        /// <param name="helperPropertyName">Name of the helper property.</param>
        public ImportHelperPropertyAttribute(string helperPropertyName, bool isHidden)
        {
            // Stored as given. A null or empty name is not rejected here.
            this._propertyName = helperPropertyName;
            // The one-argument constructor passes false, so a helper is shown on the "Import" tab
            // unless hiding is asked for.
            this._isHidden = isHidden;
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            // AllowMultiple is true, so one class may carry several helpers, each with its own
            // name.
            get { return _propertyName; }
        }

        /// <summary>
        /// Gets if this import helper should be hidden from the "Import" tab.
        /// </summary>
        /// <value>if <c>true</c> then hidden; otherwise shown.</value>
        public bool IsHidden
        {
            get { return _isHidden; }
        }

        /// <summary>
        /// Type of the helper's value: string unless a derived attribute overrides it. AssignValue
        /// still receives the value as a string, so an override changes only this reported type.
        /// </summary>
        public virtual Type PropertyType
        {
            get { return typeof(string); }
        }


        #region Public Methods


        /// <summary>
        /// Determines whether the target object can accept a value and assigns it in a correct manner.
        /// </summary>
        /// <param name="targetObject">The target object.</param>
        /// <param name="value">The value.</param>
        public abstract void AssignValue(IImportContext context, IDataServiceObject targetObject, string value);

        #endregion
    }
}
