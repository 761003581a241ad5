using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Marks a persistent field that synchronization leaves out; useInSDK tells whether the SDK still uses it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class FieldNotSynchronizedAttribute : Attribute
    {
        public bool useInSDK { get; set; }
    }
}
