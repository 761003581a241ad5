using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// This attribute class is used for marking a class as health proxy, linked to a proxy type and a method name
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class HealthProxy : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public HealthProxy(string proxyTypeFullName, string methodName) 
        {
            // Several of these may sit on one class, each pairing one proxy type name with one
            // method name.
            this.ProxyTypeFullName = proxyTypeFullName;
            this.MethodName = methodName;
        }

        /// <summary>
        /// ProxyTypeFullName
        /// </summary>
        public string ProxyTypeFullName { get; private set; }

        /// <summary>
        /// MethodName
        /// </summary>
        public string MethodName { get; private set; }
    }
}
