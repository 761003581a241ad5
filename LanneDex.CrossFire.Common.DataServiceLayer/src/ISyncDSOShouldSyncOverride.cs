/*
 * A single parameterless method that returns whether the implementing object should sync.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public interface ISyncDSOShouldSyncOverride
    {
        bool DSOShouldSync();
    }
}
