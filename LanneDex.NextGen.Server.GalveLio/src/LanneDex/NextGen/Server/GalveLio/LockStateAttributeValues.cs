/*
 * Three lock states: normal, passage and lockdown.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public enum LockStateAttributeValues
    {
        NORMAL,
        PASSAGE,
        LOCKDOWN
    }
}
