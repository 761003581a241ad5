/*
 * Plain field holders: one holds a holiday's start and end date-times with its group ids, the
 * other links a target object id to a group id.
 */
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Collections.Generic;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    public class HolidayCustomDataStructure
    {
        internal DateTime StartDateTime;
        internal DateTime EndDateTime;

        internal List<int> Groups;
    }

    public class HolidayAndGroupRelation
    {
        internal int TargetObjectID;
        internal int GroupID;
    }
}
