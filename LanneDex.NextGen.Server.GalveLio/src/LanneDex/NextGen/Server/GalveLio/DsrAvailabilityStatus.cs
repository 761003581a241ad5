/*
 * Dsr state passed to IDownloader.DsrAvailabilityChanged.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public enum DsrAvailabilityStatus
    {
        Disabled,
        Enabled,
        Deleted,
        Created
    }
}
