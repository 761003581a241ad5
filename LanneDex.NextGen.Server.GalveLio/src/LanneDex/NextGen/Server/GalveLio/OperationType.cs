/*
 * The operation an IDownloadItem carries: basic add, modify and delete, then changes to
 * authorizations and schedules, device commands and access-point actions.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public enum OperationType
    {
        Add,
        Modify,
        Delete,
        DeleteUserCascading,
        AddUsersToAuthorization,
        RemoveUsersFromAuthorization,
        AddAccessPointsToAuthorization,
        RemoveAccessPointsFromAuthorization,
        SetNewScheduleInAuthorization,
        SetAuthorizationType,
        AddDayPeriodToSchedule,
        RemoveDayPeriodFromSchedule,
        DeviceSpecificCommand,
        /// <summary>
        /// Access-point operations cover removal, state changes such as enable, lock or momentary
        /// unlock, and provisioning and endpoint settings.
        /// </summary>
        RemoveAccessPoint,
        ConfirmAccessPoint,
        EnableAccessPoint,
        DisableAccessPoint,
        LockAccessPoint,
        UnlockAccessPoint,
        MomentaryUnlockAccessPoint,
        ReloadAccessPointProvisioningData,
        SetAccessPointEndPointParams,
        ClearAll,
        ListAllAccessPoints,
        AddAllMissingAccessPoints
    }
}
