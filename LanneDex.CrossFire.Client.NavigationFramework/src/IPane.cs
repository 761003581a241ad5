using System.Drawing;

namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// A pane of the navigation bar: the bar finds every type implementing this interface, creates it and shows
    /// it as a group with this name and icon.
    /// </summary>
    public interface IPane
    {
        string PaneName { get; }

        Image PaneIcon { get; }
    }
}
