namespace LanneDex.CrossFire.Common.Interfaces
{
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// An event action that a workstation carries out through a client handler.
    /// </summary>
    public interface IWorkstationAction
    {
        /// <summary>
        /// Whether the workstation workstationKey is to run the action, given the workstation
        /// that the event context names (null when none).
        /// </summary>
        bool IsTargeted(ObjectKey workstationKey, ObjectKey targetWorkstationKey);

        /// <summary>
        /// Full name of the IWorkstationActionHandler type that runs the action in the client.
        /// </summary>
        string GetClientHandlerType();
    }
}
