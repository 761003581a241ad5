using System;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Marks a view control that an application layout may hold in one of its panes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ForLayoutUseAttribute : Attribute
    {
    }
}
