namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action that describes its configuration as text for cause and effect displays.
    /// </summary>
    public interface IActionConfigDetails
    {
        string ParseDetails { get; }
    }
}
