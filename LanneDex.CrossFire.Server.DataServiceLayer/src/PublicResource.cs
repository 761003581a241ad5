namespace LanneDex.CrossFire.Common.DataServiceLayer.Properties
{
    /// <summary>
    /// Names the data service layer publishes for configuration: the diagnostics switch that turns on the
    /// check of synchronized databases after a backup is restored.
    /// </summary>
    public static class PublicResource
    {
        public static string SYNC_DB_RESTORE_CHECK
        {
            get { return "SyncDBRestoreCheck"; }
        }
    }
}
