namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages
{
    /// <summary>
    /// Pre Load Data Message
    /// </summary>
    public class PreLoadDataMessage : MessageBase
    {
    }
}
