using System;

namespace Ralvaria.Models.Attributes
{
    /// <summary>Marks a field whose value must be unique in its table.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class NotDuplicateAttribute : Attribute
    {
    }
}
