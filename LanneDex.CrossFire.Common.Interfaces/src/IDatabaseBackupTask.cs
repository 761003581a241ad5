namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// Marks the action that backs up the databases.
    /// </summary>
    public interface IDatabaseBackupTask
    {
    }
}
