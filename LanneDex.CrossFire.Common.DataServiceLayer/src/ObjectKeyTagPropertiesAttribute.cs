using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// The Object Key tag Properties attribute is used to allow DataObjects
    /// to specifiy properties that are utilized to composite the object 
    /// instance key/ID.  This information can be used by deriving caches
    /// to create acess keys.
    /// </summary>
	[CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ObjectKeyTagPropertiesAttribute : Attribute
    {
        #region Internal Data Members
        private string[] _propertyNames;
        #endregion

        #region CTor/DTor
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="propertyNames">Names of the properties that make up the key.</param>
        public ObjectKeyTagPropertiesAttribute(params string[] propertyNames)
            : base()
        {
            // Null is refused so PropertyNames never returns null to caches building access keys;
            // an empty array is still accepted, and the array is kept as given, so changes made to
            // it by the caller show through PropertyNames.
            if (propertyNames == null)
            {
                throw new ArgumentNullException("propertyNames");
            }
            _propertyNames = propertyNames;
        }
        #endregion

        #region Exposed Data Accessors
        /// <summary>
        /// Return string array of property names that are composited 
        /// together to create the object's instance key/ID.
        /// </summary>
        public string[] PropertyNames
        {
            get
            {
                return _propertyNames;
            }
        }
        #endregion
    }
}
