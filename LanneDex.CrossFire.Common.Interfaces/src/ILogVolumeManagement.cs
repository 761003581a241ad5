namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// A server action that manages the volumes of one log type, named by its message type's
    /// full name.
    /// </summary>
    public interface ILogVolumeManagement : IServerAction
    {
        string LogType { get; set; }
    }
}
