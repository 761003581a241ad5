using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// This attribute defines the maximum page size allowed for the client query request
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class MaxPageSize : Attribute
    {
        /// <summary>
        /// Applies when the attribute is built with the parameterless constructor; the other
        /// constructor overwrites it with any value, zero or negative included.
        /// </summary>
        private int _maxSize = 500;

        /// <summary>
        /// Constructor
        /// </summary>
        public MaxPageSize()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MaxPageSize(int pageSize)
        {
            // The value is stored as given, with no range check.
            _maxSize = pageSize;
        }
        /// <summary>
        /// size
        /// </summary>
        public int Size
        {
            get { return _maxSize; }
        }
    }
}
