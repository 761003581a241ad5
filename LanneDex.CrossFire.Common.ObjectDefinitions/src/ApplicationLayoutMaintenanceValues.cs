/*
 * Integer-backed choices 0 to 2 for how maintenance content appears in a layout.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public enum ApplicationLayoutMaintenanceValues
    {
        HideMaintenance = 0,
        ShowMaintenanceOnly = 1,
        ShowAll = 2,
    }
}
