namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// Runs a workstation action in the client.
    /// </summary>
    public interface IWorkstationActionHandler
    {
        void Execute(IWorkstationAction action);
    }
}
