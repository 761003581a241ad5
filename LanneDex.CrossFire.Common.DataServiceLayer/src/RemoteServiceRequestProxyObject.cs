using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// This attribute class is used for marking a class as remote request proxy object
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RemoteServiceRequestProxyObject : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RemoteServiceRequestProxyObject(string methodName)
        {
            // The name is stored unchecked; null is accepted.
            this.MethodName = methodName;
        }

        /// <summary>
        /// MethodName
        /// </summary>
        public string MethodName { get; private set; }
    }
}
