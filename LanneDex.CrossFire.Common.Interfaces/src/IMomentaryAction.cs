namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action that triggers a one-off operation rather than holding a state.
    /// </summary>
    public interface IMomentaryAction : IActionExecutor
    {
    }
}
