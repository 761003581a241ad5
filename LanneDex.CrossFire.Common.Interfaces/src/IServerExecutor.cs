namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// Carries out on the server a command that a client action hands over.
    /// </summary>
    public interface IServerExecutor
    {
        void Execute(IActionExecutor command);
    }
}
