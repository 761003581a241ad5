/*
 * Downloads schedules to a DSR. It maps the generic add, modify, remove and list operations onto
 * the access control client's schedule calls, and handles adding or removing a day period as
 * custom operations. Each custom call turns the client's outcome into DownloadResult flags: Ok on
 * success, None when there is nothing to send, and Failed or Rejected according to ErrorHelper's
 * classification of a service fault.
 */
using System;
using System.ServiceModel;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ScheduleDownloader : AccessControlObjectDownloader<Schedule>
    {
        public ScheduleDownloader(Guid dsrGuid) : base(dsrGuid)
        { }

        public override Func<Schedule, DsrUUID, string> AddItemFunc
        {
            get
            {
                // Without a client, the Null counterparts are returned instead of client methods;
                // the same pattern holds for the other three members.
                return AccessControlClient == null ? NullAddItemFunc : AccessControlClient.addSchedule;
            }
        }

        public override Action<Schedule, DsrUUID> ModifyItemAction
        {
            get
            {
                return AccessControlClient == null ? NullModifyItemAction : AccessControlClient.modifySchedule;
            }
        }

        public override Action<string, DsrUUID> RemoveItemAction
        {
            get
            {
                return AccessControlClient == null ? NullRemoveItemAction : AccessControlClient.removeSchedule;
            }
        }

        public override Func<string[]> GetIdsFunc
        {
            get
            {
                return AccessControlClient == null ? NullGetIdsFunc : AccessControlClient.getScheduleIds;
            }
        }

        public override DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage)
        {
            // Only the two day period operations are handled here; any other operation returns
            // None.
            switch (downloadItem.Operation)
            {
                case OperationType.AddDayPeriodToSchedule:
                    return AddDayPeriodToSchedule(downloadItem);

                case OperationType.RemoveDayPeriodFromSchedule:
                    return RemoveDayPeriodFromSchedule(downloadItem);

                default:
                    return DownloadResult.None;
            }
        }

        private DownloadResult AddDayPeriodToSchedule(IDownloadItem downloadItem)
        {
            var schedule = (Schedule)downloadItem.AccessControlItem;
            try
            {
                // Only the first entry of dayPeriodIds is sent. An empty array makes no call and
                // returns None.
                if (schedule.dayPeriodIds.Length > 0)
                {
                    AccessControlClient.addDayPeriodToSchedule(schedule.id, schedule.dayPeriodIds[0], new DsrUUID());
                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, $"DayPeriod {schedule.dayPeriodIds[0]} added to {schedule.GetType().Name} {schedule.id}.");
                    }

                    return DownloadResult.Ok;
                }
                return DownloadResult.None;
            }
            catch (FaultException<DoorServiceRouterException> de)
            {
                ErrorHelper.LogError(de, OperationType.AddDayPeriodToSchedule, schedule.id, schedule.GetType());
                // A fault that ErrorHelper deems temporary returns Failed, and any other fault
                // returns Rejected.
                return ErrorHelper.IsTemporaryError(de) ? DownloadResult.Failed : DownloadResult.Rejected;
            }
            catch (Exception e)
            {
                // Non-fault exceptions, such as a null item or cast failure above, return whatever
                // LogErrorAndReturnFailed gives.
                return ErrorHelper.LogErrorAndReturnFailed(e);
            }
        }

        private DownloadResult RemoveDayPeriodFromSchedule(IDownloadItem downloadItem)
        {
            // A cast failure or a null dayPeriodIds throws inside the try and is caught by the
            // general handler below.
            var schedule = (Schedule)downloadItem.AccessControlItem;
            try
            {
                if (schedule.dayPeriodIds.Length > 0)
                {
                    AccessControlClient.removeDayPeriodFromSchedule(schedule.id, schedule.dayPeriodIds[0], new DsrUUID());
                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(this._dsrGuid, $"Day Period {schedule.dayPeriodIds[0]} removed from {schedule.GetType().Name} {schedule.id}.");
                    }

                    return DownloadResult.Ok;
                }
                return DownloadResult.None;
            }
            catch (FaultException<DoorServiceRouterException> de)
            {
                // A DSR that does not know the schedule makes the removal count as done, returning
                // Ok instead of an error.
                if (ErrorHelper.IsUnknownIdentityError(de, schedule.id, schedule.GetType()))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid, $"Could not delete Day Period {schedule.dayPeriodIds[0]} because of unknown identity.");
                    }

                    return DownloadResult.Ok;
                }

                ErrorHelper.LogError(de, OperationType.RemoveDayPeriodFromSchedule, schedule.id, schedule.GetType());
                // Same classification as for adding: temporary faults return Failed and all others
                // return Rejected.
                return ErrorHelper.IsTemporaryError(de) ? DownloadResult.Failed : DownloadResult.Rejected;
            }
            catch (Exception e)
            {
                return ErrorHelper.LogErrorAndReturnFailed(e);
            }
        }
    }
}
