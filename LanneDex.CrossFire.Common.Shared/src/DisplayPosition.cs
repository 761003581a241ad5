namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Where an editor lays a configurable property out.
    /// </summary>
    public enum DisplayPosition
    {
        OwnRowLeft
    }
}
