namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// The tree a hardware tree view shows: each tree extender names the one it adds its types to.
    /// </summary>
    public enum HardwareTreeType
    {
        Hardware,
        Video,
        BiDirectional,
        Folder,
        FullTree
    }
}
