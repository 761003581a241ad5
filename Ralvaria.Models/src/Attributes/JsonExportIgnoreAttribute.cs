using System;

namespace Ralvaria.Models.Attributes
{
    /// <summary>Marks a settings property that the JSON settings export leaves out.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class JsonExportIgnoreAttribute : Attribute
    {
    }
}
