namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages
{
    /// <summary>
    /// Controller State Changed Message
    /// </summary>
    public class ControllerStateChangedMessage : MessageBase
    {
    }
}
