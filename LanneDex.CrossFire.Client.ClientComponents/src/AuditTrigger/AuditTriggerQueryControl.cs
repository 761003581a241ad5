namespace LanneDex.CrossFire.Client.ClientComponents.AuditTrigger
{
    /// <summary>
    /// The audit trigger's simple query: the criteria of a message type query expression, as the
    /// journal trigger's assistant shows them.
    /// </summary>
    public class AuditTriggerQueryControl : Logs.JournalQueryAssistantControl
    {
    }
}
