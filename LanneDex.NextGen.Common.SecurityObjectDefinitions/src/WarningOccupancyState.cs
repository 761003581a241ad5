/*
 * Occupancy warning states without data-contract attributes; None is 0 and WarningLevelReached is
 * 1.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    public enum WarningOccupancyState
    {
        None,
        WarningLevelReached
    };
}
