/*
 * Connects the generic access control downloader to the day-period operations of the access
 * control client for the DSR given by the constructor's Guid. Each property returns the client's
 * add, modify, remove or list-ids method. When no client is set, it returns the matching Null
 * member instead. The client is checked again on every read, so the returned delegate follows the
 * client's current state.
 */
using DayPeriod = LanneDex.NextGen.Server.GalveLio.AccessControlService.DayPeriod;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DayPeriodDownloader : AccessControlObjectDownloader<DayPeriod>
    {
        public DayPeriodDownloader(Guid dsrGuid)
            : base(dsrGuid)
        {
        }

        public override Func<DayPeriod, DsrUUID, string> AddItemFunc
        {
            get { return AccessControlClient == null ? NullAddItemFunc : AccessControlClient.addDayPeriod; }
        }

        public override Action<DayPeriod, DsrUUID> ModifyItemAction
        {
            get { return AccessControlClient == null ? NullModifyItemAction : AccessControlClient.modifyDayPeriod; }
        }

        public override Action<string, DsrUUID> RemoveItemAction
        {
            get { return AccessControlClient == null ? NullRemoveItemAction : AccessControlClient.removeDayPeriod; }
        }

        public override Func<string[]> GetIdsFunc
        {
            get { return AccessControlClient == null ? NullGetIdsFunc : AccessControlClient.getDayPeriodIds; }
        }
    }
}
