using System;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{ 
    /// <summary>
    /// Any resource that needs known types at serialization can implement this interface and register with 
    /// ServiceKnownTypesProvider
    /// </summary>
    public interface IKnownTypes
    {
        /// <summary>
        /// The types returned by this property get added to known types during serialization reflection.
        /// </summary>
        Type[] GetKnownTypes { get; }
    }
}
