using System;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// An entry of the Options and Tools group: the bar finds every type implementing this interface and lists
    /// those to Show, for operators allowed to read their client component type where one is named.
    /// </summary>
    public interface IOptionsAndToolsItem : INavigationItem
    {
        bool Show { get; }

        Type ClientComponentType { get; }
    }
}
