namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// Priority of a queued e-mail.
    /// </summary>
    public enum EmailMessagePriority
    {
        Normal
    }
}
