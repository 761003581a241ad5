namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Marks a countable licence object (ICountableLicenseObject) as an offline lock: the licence
    /// counts it under Offline_Locks.
    /// </summary>
    public interface ICountableLicenseOfflineLocks
    {
    }
}
