namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// An item of a custom options pane's group.
    /// </summary>
    public interface ICustomOptionsAndToolsItem : INavigationItem
    {
        bool ItemEnabled { get; }
    }
}
