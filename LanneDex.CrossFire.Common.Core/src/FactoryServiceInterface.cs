namespace LanneDex.CrossFire.Common.Core
{
    using System;    

    /// <summary>
    /// Layer Attribute, used to mark a WCF service as a ServiceRequest provider.
    /// It only applies to interfaces.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class FactoryServiceInterface : Attribute 
    { 
        /// <summary>
        /// Sets the Layer attribute.
        /// </summary>
        public FactoryServiceInterface(string serviceTypeFullName, string factoryMethod)
        {
            // Both names are stored as given, with no check that the type or method exists. This
            // attribute applies only to interfaces.
            this.ServiceName = serviceTypeFullName;
            this.FactoryMethod = factoryMethod;
        }

        public string ServiceName
        {
            get;
            set;
        }

        public String FactoryMethod
        {
            get;
            set;
        }
    }
}
