namespace LanneDex.CrossFire.Common.Core
{
    using System;    
    
    /// <summary>
    /// Layer Attribute, used to mark a WCF service as a ServiceRequest provider.
    /// It applies to any class or an interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class RemoteServiceRequestProviderAttribute : Attribute 
    {
        /// <summary>
        /// Sets the Layer attribute.
        /// </summary>
        public RemoteServiceRequestProviderAttribute()
        {            
        }

        public RemoteServiceRequestProviderAttribute(string componentIdentifier)
        {
            // The text must parse as a Guid, or FormatException is thrown when the attribute is
            // instantiated.
            this.ComponentIdentifier = new Guid(componentIdentifier);
        }

        public Guid ComponentIdentifier
        {
            // The parameterless constructor leaves this at the default Guid.
            get;
            private set;
        }
    }
}
