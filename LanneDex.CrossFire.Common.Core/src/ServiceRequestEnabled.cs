namespace LanneDex.CrossFire.Common.Core
{
    using System;

    /// <summary>
    /// This attribute can be used to mark a type (class/interface) as having authorization for executing the
    /// attached methods from a ServiceRequest. A method on any class marked with this attribute is considered accessible from a ServiceRequest.
    /// A class not marked with this attribute is not accessible from a ServiceRequest at all. Methods marked with the attribute but residing
    /// in a class also marked with the attribute will be accessible only to those operations 
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public sealed class ServiceRequestEnabled : Attribute
    {
        /// <summary>
        /// Callers default to All when no value is set.
        /// </summary>
        private CallerTypes _authorization = CallerTypes.All;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiceRequestEnabled()
        {
        }

        /// <summary>
        /// A list of authorized callers of this method.
        /// </summary>
        public CallerTypes AuthorizedCallers
        {
            get
            {
                // None is turned into All on read, so this getter never returns None, and setting
                // None reads back as All.
                if (_authorization == CallerTypes.None)
                    _authorization = CallerTypes.All;

                return _authorization;
            }
            set
            {
                _authorization = value;
            }
        }
    }
}
