using System;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Marks an EventArgs class whose notifications are sent ahead of the others;
    /// EventArgsExtensions.IsPriority looks for it, on base classes too.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class PriorityNotification : Attribute
    {
    }
}
