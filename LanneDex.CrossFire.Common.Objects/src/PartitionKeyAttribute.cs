using System;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Marks the property that holds the key of the partition an object belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class PartitionKeyAttribute : Attribute
    {
    }
}
