namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Marks the service that records the audit trail of the objects it persists (the DataServiceEngine).
    /// </summary>
    public interface IAuditServiceProvider
    {
    }
}
