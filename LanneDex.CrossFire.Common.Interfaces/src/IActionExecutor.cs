namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action that an action item holds and runs. ConfigurationType names the client class
    /// (an IActionConfiguration) that edits it.
    /// </summary>
    public interface IActionExecutor
    {
        string ConfigurationType { get; set; }

        void Execute();
    }
}
