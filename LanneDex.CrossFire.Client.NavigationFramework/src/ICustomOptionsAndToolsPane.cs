using System.Collections.Generic;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// A navigation pane shown as an options group of its own, cloned from Options and Tools, listing its items.
    /// </summary>
    public interface ICustomOptionsAndToolsPane : INavigationPane
    {
        bool PaneEnabled { get; }

        IEnumerable<ICustomOptionsAndToolsItem> PaneItems { get; }
    }
}
