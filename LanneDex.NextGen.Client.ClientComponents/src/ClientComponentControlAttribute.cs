using System;

namespace LanneDex.NextGen.Client.ClientComponents
{
    /// <summary>
    /// Describes a client component's edit control: whether it has validators of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ClientComponentControlAttribute : Attribute
    {
        public bool HasValidators { get; set; }
    }
}
