namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Marks a countable licence object (ICountableLicenseObject) as a wireless IP lock: the
    /// licence counts it under Wireless_IP_Locks.
    /// </summary>
    public interface ICountableLicenseWirelessLocks
    {
    }
}
