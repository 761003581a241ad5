using System;

namespace Ralvaria.Models.Attributes
{
    /// <summary>
    /// Marks a field that synchronization neither compares nor copies; useInSDK keeps it in the
    /// records handed to the SDK all the same.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class FieldNotSynchronized : Attribute
    {
        public bool useInSDK;
    }
}
