namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action that runs on the server rather than in a client.
    /// </summary>
    public interface IServerAction : IActionExecutor
    {
    }
}
