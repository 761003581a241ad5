namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// The mouse button a click on a map object was made with, as the objects' MouseClick takes it (1 left, 2 right).
    /// </summary>
    public enum MapsMouseButtonType : short
    {
        Left = 1,
        Right = 2
    }
}
