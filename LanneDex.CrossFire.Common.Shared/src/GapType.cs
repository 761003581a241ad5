namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// How an editor separates a configurable property from the one before it.
    /// </summary>
    public enum GapType
    {
        DontShowTitle
    }
}
