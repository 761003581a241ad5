using System;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Attribute that is used to signal to the CrossFire Client Interface Layer that if
    /// there are requests to normal CrossFire services that those requests should be handled
    /// by an specific interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, Inherited = true, AllowMultiple = false)]
    public sealed class RestrictServiceRequestToInterface : Attribute
    {
        /// <summary>
        /// A marker with no state, so only its presence matters. It is inherited by subclasses and
        /// allowed once per class or assembly.
        /// </summary>
        public RestrictServiceRequestToInterface()
        {
        }
    }
}
