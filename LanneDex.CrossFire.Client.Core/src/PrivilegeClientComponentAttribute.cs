using System;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Attribute class for controll inclusion of privileges in client.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class PrivilegeClientComponentAttribute : Attribute
    {
        /// <summary>
        /// Declared with Inherited = false, so unlike ClientComponentAttribute it is not reported
        /// for subclasses of a marked class; each class must carry it itself.
        /// </summary>
        private bool _include;

        /// <summary>
        /// Initializes a new instance of the PrivilegeClientComponentAttribute class.
        /// </summary>
        /// <param name="include">if set to <c>true</c> - include privileges in client.</param>
        public PrivilegeClientComponentAttribute(bool include)
        {
            _include = include;
        }

        /// <summary>
        /// Gets a value indicating whether include.
        /// </summary>
        public bool Include
        {
            get
            {
                return _include;
            }
        }
    }
}
