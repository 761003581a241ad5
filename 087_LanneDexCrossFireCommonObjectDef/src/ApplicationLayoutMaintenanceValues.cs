namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Zero hides maintenance, so a default value shows no maintenance layouts.
    /// </summary>
    public enum ApplicationLayoutMaintenanceValues
    {
        HideMaintenance = 0,
        ShowMaintenanceOnly = 1,
        ShowAll = 2,
        // names 088's layouts and object filters give them
        Both = ShowAll,
        NoView = HideMaintenance,
        OnlyMaintenance = ShowMaintenanceOnly,
        OnlyOperational = HideMaintenance,
    }
}
