using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Turns the input method editor off in a property's edit control.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class DisableImeAttribute : Attribute
    {
    }
}
