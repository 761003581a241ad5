namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Marks the message types that are written to the journal (as opposed to the audit log).
    /// </summary>
    public interface IJournalMessage
    {
    }
}
