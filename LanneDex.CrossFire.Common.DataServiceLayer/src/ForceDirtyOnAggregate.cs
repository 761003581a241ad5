using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Attribute used to specify that a collection object class should
    /// notify its dirty flag when any elements from the collection  
    /// send their dirty flag notification. 
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ForceDirtyOnAggregate : Attribute
    {
        /// <summary>
        /// Simple Ctor - public to allow all inheritance
        /// </summary>
        public ForceDirtyOnAggregate()
        {
        }
    }
}
