using System;

namespace Ralvaria.Models.Attributes
{
    /// <summary>Marks a field that must hold a value before the record is saved.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class NotEmptyAttribute : Attribute
    {
    }
}
