namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;

    /// <summary>
    /// Marks a property whose value must be one of its listed values: its combo box then takes no typed text
    /// (a drop-down list).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ClosedEnumerationAttribute : Attribute
    {
    }
}
