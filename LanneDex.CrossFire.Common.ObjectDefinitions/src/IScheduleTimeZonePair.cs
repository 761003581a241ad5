/*
 * Declares a COM-visible, importable record linking a schedule to a time zone, with each side held
 * both as an integer ID and as an ObjectKey, plus active, audit and partition fields.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("1D383CAE-1685-443F-894A-6AD49C54F40C")]
    public interface IScheduleTimeZonePair : IObject, IDataServiceObject, IImportable
    {
        int ScheduleID { get; set; }

        bool Active { get; set; }

        /// <summary>
        /// TimeZoneName and ScheduleName have only getters, so they are read through the pair and
        /// never assigned on it.
        /// </summary>
        string TimeZoneName { get; }

        string ScheduleName { get; }

        int TimeZoneID { get; set; }

        ITimeZone TimeZone { get; }

        ObjectKey TimeZoneKey { get; set; }

        ObjectKey ScheduleKey { get; set; }

        int LastModifiedByID { get; set; }

        DateTime LastModifiedTime { get; set; }

        int PartitionID { get; set; }

        ObjectKey PartitionKey { get; set; }
    }
}
