/*
 * Resync progress: none, required, or resyncing underway.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public enum ResyncStatus
    {
        None,
        Required,
        Resyncing
    }
}
