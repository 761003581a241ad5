using System;

namespace Ralvaria.Models.Attributes
{
    /// <summary>Longest text, in characters, that the field's column takes.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class MaxStringLengthAttribute : Attribute
    {
        public int max_length;
    }
}
