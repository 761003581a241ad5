/*
 * Reads schedule and holiday data for the weekly forecaster through the ClientServerConnection
 * singleton. GetScheuleAndAssociatedHolidaysGroups returns a schedule together with every group
 * membership whose GroupType parameter is the Holiday type name. GetAllHolidays returns the
 * holiday collection as a list. Each returns null, or a null list, when a lookup does not produce
 * the expected object or collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    class ScheduleDataProvider : IScheduleDataProvider
    {
        public Tuple<ScheduleItem, List<GroupMember>> GetScheuleAndAssociatedHolidaysGroups(ObjectKey scheduleObjectKey)
        {
            var scheduleDataServiceObject = ClientServerConnection.Instance.FindObject(scheduleObjectKey) as DataServiceObject;
            // A missing key, or a result that is not a DataServiceObject, makes the whole result
            // null rather than a tuple.
            if (scheduleDataServiceObject == null)
                return null;
            var scheduleData = (ScheduleItem)scheduleDataServiceObject;

            var holidaysGroups = ClientServerConnection.Instance.FindCollection(typeof(GroupMember),
                "GroupType= ?", "LanneDex.CrossFire.Common.Objects.Holiday") as DataServiceCollection;

            // The group list inside the tuple is null, not empty, when the query gives no
            // DataServiceCollection. Cast throws if any entry is not a GroupMember.
            return new Tuple<ScheduleItem, List<GroupMember>>(scheduleData, holidaysGroups == null ? null : holidaysGroups.Cast<GroupMember>().ToList());
        }

        public List<Holiday> GetAllHolidays()
        {
            var holidays = ClientServerConnection.Instance.FindCollection(typeof(Holiday), string.Empty) as DataServiceCollection;

            if (holidays == null)
                return null;
            return holidays.Cast<Holiday>().ToList();
        }
    }
}
