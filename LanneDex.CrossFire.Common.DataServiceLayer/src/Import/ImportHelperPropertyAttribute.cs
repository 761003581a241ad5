/*
 * Abstract base for class attributes, repeatable and inherited by derived classes, that each name
 * one helper property and leave to subclasses how a string value is written to a target object.
 */
using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer.Import
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public abstract class ImportHelperPropertyAttribute : Attribute
    {
        private string _propertyName;
        private bool _isHidden;

        /// <summary>
        /// Delegates with isHidden set to false.
        /// </summary>
        public ImportHelperPropertyAttribute(string helperPropertyName) : this(helperPropertyName, false) { }

        public ImportHelperPropertyAttribute(string helperPropertyName, bool isHidden)
        {
            _propertyName = helperPropertyName;
            _isHidden = isHidden;
        }
        public string PropertyName
        {
            get { return _propertyName; }
        }

        public bool IsHidden
        {
            get { return _isHidden; }
        }

        /// <summary>
        /// Returns string unless a subclass overrides it to report another type.
        /// </summary>
        public virtual Type PropertyType
        {
            get { return typeof(string); }
        }

        public abstract void AssignValue(IImportContext context, IDataServiceObject targetObject, string value);
    }
}
